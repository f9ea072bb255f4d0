/*
 * Checks PKParameterReader's grouping of parameters from PKParams.ini, its extraction of binary
 * .param files from version folders under UserSettings.AppPath into the table dt, and its opening
 * of nested 7z .pkparams archives. paramFile writes the binary records and sevenZip builds
 * archives with the 7za tool. Direct tests run deleteFolders, create version folders, call
 * populateFolderVersion to fill the version combo, select a version, then call
 * ExtractButton_Click. Opened archives are checked through the info viewer, the reader's version
 * list and the detailed viewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace FieldServiceTool.Tests
{
    public class PKParameterReaderTests
    {
        [Fact]
        public void SubgroupListsFollowDisplayOrderWithMinus999Last()
        {
            Ui.Run(() =>
            {
                PKParameterReader reader = new PKParameterReader();
                // PKParams.ini lists this subgroup with orders 2, -999, 1, 3.
                var setpoints = Ui.Get<Dictionary<string, List<ParameterReaderBoilerParameter>>>(reader, "subGroupDictionaryFromIni")["Central HeatSetpoints"];
                // The entries come out in display orders 1, 2 and 3, and the -999 entry is placed
                // last.
                Assert.Equal(new[] { "CH Enable", "CH Setpoint", "CH Hysteresis", "CH Sensor Type" }, setpoints.Select(p => p.getName()));
                Assert.Equal(new[] { "Central Heat", "Burner" }, Ui.Get<List<string>>(reader, "groupButtons"));
            });
        }

        [Fact]
        public void ExtractedParamFileGivesPlainTenthsAndListValuesAndCopyGroupAndMimicsOnlyInRange()
        {
            Ui.Run(() =>
            {
                PKParameterReader reader = new PKParameterReader();
                // Removes version folders left by earlier tests, so the combo lists only the two
                // made here.
                Ui.Call(reader, "deleteFolders");
                foreach (string version in new[] { "V2.10", "V2.28" })
                {
                    string folder = Path.Combine(UserSettings.AppPath, version);
                    Directory.CreateDirectory(folder);
                    // CH_Setpoint is type 3 with 180, CH_Hysteresis is type 3 with 55, CH_Enable
                    // is type 4 with 1, and CH_Pump_Overrun is type 3 with 300.
                    File.WriteAllBytes(Path.Combine(folder, "ParameterCopyGroupCentralHeat.param"), paramFile(
                        "CH_Setpoint", 3, 180, "CH_Hysteresis", 3, 55, "CH_Enable", 4, 1, "CH_Pump_Overrun", 3, 300));
                    // A numbered copy is passed over.
                    File.WriteAllBytes(Path.Combine(folder, "ParameterCopyGroupCentralHeat1.param"), paramFile("CH_Setpoint", 3, 999));
                }
                Ui.Call(reader, "populateFolderVersion");
                ComboBox versions = Ui.Get<ComboBox>(reader, "versionComboBox");
                DataTable dt = Ui.Get<DataTable>(reader, "dt");

                versions.SelectedIndex = versions.Items.IndexOf("V2.28");
                Ui.Call(reader, "ExtractButton_Click", null, EventArgs.Empty);
                Dictionary<string, DataRow> rows = dt.Rows.Cast<DataRow>().ToDictionary(r => (string)r["Parameter"]);
                // CH Setpoint's 180 is shown as is. CH Hysteresis's 55 is shown as 5.5, although
                // both are type 3, so the reader's definitions decide which values are tenths. The
                // expected text uses the current culture's decimal separator.
                Assert.Equal("180", rows["CH Setpoint"]["Param Value"]);
                Assert.Equal((5.5).ToString(), rows["CH Hysteresis"]["Param Value"]);
                // The type 4 value 1 is shown as its list text rather than as a number.
                Assert.Equal("Enabled", rows["CH Enable"]["Param Value"]);
                // CopyGroup is the part of the file name after "ParameterCopyGroup". Group and
                // SubGroup come from the ini.
                Assert.Equal("CentralHeat", rows["CH Enable"]["CopyGroup"]);
                Assert.Equal("Central Heat", rows["CH Enable"]["Group"]);
                Assert.Equal("Setpoints", rows["CH Enable"]["SubGroup"]);
                Assert.Equal("300", rows["System Pump Overrun Time"]["Param Value"]);
                Assert.Equal("CentralHeat", rows["System Pump Overrun Time"]["CopyGroup"]);

                versions.SelectedIndex = versions.Items.IndexOf("V2.10");
                Ui.Call(reader, "ExtractButton_Click", null, EventArgs.Empty);
                List<string> names = dt.Rows.Cast<DataRow>().Select(r => (string)r["Parameter"]).ToList();
                Assert.Contains("CH Pump Overrun Time", names);
                Assert.DoesNotContain("System Pump Overrun Time", names);
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void OpenedPkparamsFileReachesTheInfoAndParameterViewers()
        {
            // Deleting the fixed working folder first keeps archives from a previous run out of
            // the new one.
            string work = Path.Combine(Path.GetTempPath(), "PKParameterReaderTest");
            if (Directory.Exists(work))
                Directory.Delete(work, true);
            string inner = Path.Combine(work, "inner");
            Directory.CreateDirectory(Path.Combine(inner, "V2.28"));
            // The info file is key=value lines, and its second line becomes row 1 of the info
            // table checked at 468.
            File.WriteAllText(Path.Combine(inner, "About.infolist"), "NUROSerial=12345678901234567\nNUROSoftwareVersion=V02.60.05\n");
            // Central Heat has no value at all, and Burner none in Modulation.
            File.WriteAllBytes(Path.Combine(inner, "V2.28", "ParameterCopyGroupBurner.param"), paramFile("Ignition_Source", 4, 2));
            // The inner archive holds the info file and the V2.28 folder. It is renamed without an
            // extension before it goes into the outer .pkparams.
            sevenZip(inner, "a -t7z ../Unit.7z About.infolist V2.28");
            // An old V1.00 folder in the outer archive is removed through cmd.exe.
            Directory.CreateDirectory(Path.Combine(work, "V1.00"));
            File.WriteAllBytes(Path.Combine(work, "V1.00", "ParameterCopyGroupOld.param"), paramFile("CH_Setpoint", 3, 1));
            File.Move(Path.Combine(work, "Unit.7z"), Path.Combine(work, "Unit"));
            sevenZip(work, "a -t7z Unit.pkparams Unit V1.00");

            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            // Puts the repository's stubs folder ahead of the existing PATH entries.
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Ui.Run(() =>
            {
                new MainMenu(Path.Combine(work, "Unit.pkparams")).Show();
                // The detailed viewer is awaited. Once it exists, the info viewer and the reader
                // are queried as open forms too.
                Assert.True(Ui.WaitFor(() => Ui.OpenForm<PKParameterReaderDetailedViewer>() != null));

                DataTable info = (DataTable)Ui.Get<DataGridView>(Ui.OpenForm<PKParameterSystemInfoViewer>(), "infoGridView").DataSource;
                Assert.Equal("V02.60.05", info.Rows[1]["Value"]);
                ComboBox versions = Ui.Get<ComboBox>(Ui.OpenForm<PKParameterReader>(), "versionComboBox");
                // Only V2.28 is offered, so the outer archive's V1.00 folder is not listed.
                Assert.Equal(new object[] { "V2.28" }, versions.Items.Cast<object>());

                PKParameterReaderDetailedViewer viewer = Ui.OpenForm<PKParameterReaderDetailedViewer>();
                Assert.StartsWith("File: Unit.pkparams ", Ui.Get<Label>(viewer, "infoLabel").Text);
                // Only groups that hold a value get a button, so Central Heat has none.
                Assert.Equal(new[] { "Burner" }, Ui.Get<FlowLayoutPanel>(viewer, "groupPanel").Controls.Cast<Control>().Select(c => c.Text));
                ((Button)Ui.Get<FlowLayoutPanel>(viewer, "groupPanel").Controls[0]).PerformClick();
                // Burner shows only Ignition, because Modulation holds no value.
                Assert.Equal(new[] { "Ignition" }, Ui.Get<FlowLayoutPanel>(viewer, "subGroupPanel").Controls.Cast<Control>().Select(c => c.Text));
                DataView shown = (DataView)Ui.Get<DataGridView>(viewer, "parameterGridView").DataSource;
                // The list value 2 stored for Ignition_Source is shown as "Hot Surface".
                Assert.Equal("Hot Surface", shown.Cast<DataRowView>().Single()["Param Value"]);
            });
        }

        [Fact]
        public void AWhollyEmptyGroupBeforeAnEmptySubgroupLeavesEachGroupItsOwnSubgroups()
        {
            Ui.Run(() =>
            {
                PKParameterReader reader = new PKParameterReader();
                Ui.Call(reader, "deleteFolders");
                // Central Heat has no value at all, and Burner none in Modulation.
                string folder = Path.Combine(UserSettings.AppPath, "V2.28");
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, "ParameterCopyGroupBurner.param"), paramFile("Ignition_Source", 4, 2));
                Ui.Call(reader, "populateFolderVersion");
                // Only one version folder exists, so index 0 selects it.
                Ui.Get<ComboBox>(reader, "versionComboBox").SelectedIndex = 0;
                Ui.Call(reader, "ExtractButton_Click", null, EventArgs.Empty);

                // Extraction opens the detailed viewer, which is read from the open forms.
                PKParameterReaderDetailedViewer viewer = Ui.OpenForm<PKParameterReaderDetailedViewer>();
                FlowLayoutPanel groups = Ui.Get<FlowLayoutPanel>(viewer, "groupPanel");
                Assert.Equal(new[] { "Burner" }, groups.Controls.Cast<Control>().Select(c => c.Text));
                ((Button)groups.Controls[0]).PerformClick();
                Assert.Equal(new[] { "Ignition" }, Ui.Get<FlowLayoutPanel>(viewer, "subGroupPanel").Controls.Cast<Control>().Select(c => c.Text));
            });
        }

        [Fact]
        public void AFileWithNoVersionFolderBlocksExtractionInsteadOfFailing()
        {
            string work = Path.Combine(Path.GetTempPath(), "PKParameterReaderEmptyTest");
            if (Directory.Exists(work))
                Directory.Delete(work, true);
            Directory.CreateDirectory(work);
            File.WriteAllText(Path.Combine(work, "notes.txt"), "");
            // The archive holds only a text file, with no version folder for the reader to find.
            sevenZip(work, "a -t7z inner.7z notes.txt");
            File.Move(Path.Combine(work, "inner.7z"), Path.Combine(work, "Empty"));
            sevenZip(work, "a -t7z Empty.pkparams Empty");
            Ui.Run(() =>
            {
                // As a ticket's View Parameter Set opens it.
                PKParameterReader reader = new PKParameterReader();
                reader.openParameterFile(Path.Combine(work, "Empty.pkparams"));
                // With no version folder, "File Corrupted" is the only item, the extract button is
                // disabled, a message is shown first, and no detailed viewer opens.
                Assert.Equal(new object[] { "File Corrupted" }, Ui.Get<ComboBox>(reader, "versionComboBox").Items.Cast<object>());
                Assert.False(Ui.Get<Button>(reader, "ExtractButton").Enabled);
                Assert.StartsWith("No Viable Files", Ui.Messages[0]);
                Assert.Null(Ui.OpenForm<PKParameterReaderDetailedViewer>());
            });
        }

        /// <summary>
        /// A .param file as parseParameterFiles walks it: four header bytes, then per record a type
        /// in three bytes, the name's length in bytes in four, the name in UTF-16 big-endian and, for
        /// types 3 and 4, the value in four big-endian bytes. Takes name, type, value triples.
        /// </summary>
        internal static byte[] paramFile(params object[] records)
        {
            // The fourth header byte is the record count, records.Length / 3. For example, four
            // triples give 0, 0, 0, 4, and more than 255 records would wrap.
            List<byte> bytes = new List<byte> { 0, 0, 0, (byte)(records.Length / 3) };
            for (int i = 0; i < records.Length; i += 3)
            {
                byte[] name = Encoding.BigEndianUnicode.GetBytes((string)records[i]);
                // The type goes in the third of three bytes and the name's byte length in the last
                // of four, so a name can be at most 255 bytes, that is 127 characters.
                bytes.AddRange(new byte[] { 0, 0, (byte)(int)records[i + 1], 0, 0, 0, (byte)name.Length });
                bytes.AddRange(name);
                // A value is written for every record, whatever its type.
                bytes.AddRange(BitConverter.GetBytes((int)records[i + 2]).Reverse());
            }
            return bytes.ToArray();
        }

        static void sevenZip(string folder, string args)
        {
            Process process = Process.Start(new ProcessStartInfo("7za", args) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before WaitForExit, so a full output pipe cannot
            // block the process. The exit code must be 0.
            process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }
    }
}
