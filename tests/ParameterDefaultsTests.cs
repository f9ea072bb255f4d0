/*
 * Checks that PKParameterReader picks defaults from Nuro_Parameters and compares them correctly,
 * driving it through its private members. Each test builds a fresh database from the defaults
 * rows. Inside Ui.Run it then extracts version V2.28 files and compares them by model or by
 * serial, or views a serial's defaults with no file. When a serial pattern covers boilers of two
 * models, the reader opens a SerialModelSelect picker, which a timer answers from inside its modal
 * loop. The last test breaks the database location and checks the error entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FieldServiceTool.Tests
{
    /// <summary>
    /// The parameter reader's defaults from Nuro_Parameters: comparison by model and by serial, and
    /// a serial's defaults with no file, each test on its own database. Run inside stubs/corpnet.
    /// </summary>
    public class ParameterDefaultsTests
    {
        // FT-1 has two revisions (the newer comes first), FT-2 one; serials S-1 and S-2 match S*.
        const string defaults =
            "INSERT INTO Boiler_Models VALUES (1, 'FT-1'), (2, 'FT-2');" +
            "INSERT INTO Data_Unit_Info VALUES (1, 'S-1', 1, NULL), (2, 'S-2', 2, NULL);" +
            "INSERT INTO Nuro_Parameters (NuroParametersIndex, BoilerModelIndex, RevisionDate, CH_Setpoint, CH_Hysteresis, CH_Enable, Ignition_Source) VALUES " +
            "(1, 1, '2023-01-01 00:00:00', 170, 50, 1, 1), (2, 1, '2024-01-01 00:00:00', 180, 55, 0, 2), (3, 2, '2024-02-01 00:00:00', 160, 100, 1, 1);";

        /// <summary>
        /// A reader with version V2.28 extracted into AppPath and chosen: CH Setpoint 180,
        /// CH Hysteresis 6.0, CH Enable Enabled, Ignition Source Hot Surface.
        /// </summary>
        static PKParameterReader readerWithVersion()
        {
            PKParameterReader reader = new PKParameterReader();
            // Clears earlier extracted version folders before V2.28 is written, so that the list
            // populateFolderVersion fills holds V2.28 as its first entry, which index 0 then
            // selects.
            Ui.Call(reader, "deleteFolders");
            string folder = Path.Combine(UserSettings.AppPath, "V2.28");
            Directory.CreateDirectory(folder);
            // Each paramFile triple is a parameter name, a number passed as is, and a raw value;
            // the raw 60 for CH_Hysteresis is what the reader shows as 6.
            File.WriteAllBytes(Path.Combine(folder, "ParameterCopyGroupCentralHeat.param"),
                PKParameterReaderTests.paramFile("CH_Setpoint", 3, 180, "CH_Hysteresis", 3, 60, "CH_Enable", 4, 1));
            File.WriteAllBytes(Path.Combine(folder, "ParameterCopyGroupBurner.param"), PKParameterReaderTests.paramFile("Ignition_Source", 4, 2));
            Ui.Call(reader, "populateFolderVersion");
            Ui.Get<ComboBox>(reader, "versionComboBox").SelectedIndex = 0;
            return reader;
        }

        /// <summary>Value, Default Value and MatchesDefault of each row, by parameter name.</summary>
        static Dictionary<string, string[]> rows(DataTable table)
        {
            // ToDictionary throws on a repeated parameter name, and each cast throws if a column
            // holds anything but a string, so a malformed table fails the test here.
            return table.Rows.Cast<DataRow>().ToDictionary(r => (string)r["Parameter"],
                r => new[] { (string)r["Param Value"], (string)r["Default Value"], (string)r["MatchesDefault"] });
        }

        [Fact]
        public void ComparingByModelFillsDefaultValueAndMatchesDefaultFromTheNewestRevision()
        {
            TestDatabase.newDatabase(defaults);
            Ui.Run(() =>
            {
                PKParameterReader reader = readerWithVersion();
                ComboBox models = Ui.Get<ComboBox>(reader, "ModelBox");
                // The placeholder comes first, then both models; selecting by text below depends
                // on these exact strings.
                Assert.Equal(new object[] { "Please Select A Model", "FT-1", "FT-2" }, models.Items.Cast<object>());
                models.SelectedItem = "FT-1";
                Ui.Get<RadioButton>(reader, "ModelRadioBtn").Checked = true;
                // With ModelRadioBtn checked, the extract compares against FT-1's newest revision,
                // row 2 (setpoint 180, hysteresis 55, enable 0, ignition 2), not the older row 1.
                Ui.Call(reader, "ExtractButton_Click", null, EventArgs.Empty);

                // The extract leaves a detailed viewer open, whose table holds each file value,
                // default and match flag.
                Dictionary<string, string[]> shown = rows(Ui.Get<DataTable>(Ui.OpenForm<PKParameterReaderDetailedViewer>(), "m_parameterTable"));
                Assert.Equal(new[] { "180", "180", "True" }, shown["CH Setpoint"]);
                // The file's 6 differs from the stored 55, which is shown as 5.5, so the flag is
                // False; formatting 5.5 with ToString keeps the expected text right in the current
                // culture.
                Assert.Equal(new[] { "6", (5.5).ToString(), "False" }, shown["CH Hysteresis"]);
                Assert.Equal(new[] { "Enabled", "Disabled", "False" }, shown["CH Enable"]);
                Assert.Equal(new[] { "Hot Surface", "Hot Surface", "True" }, shown["Ignition Source"]);
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void ASerialOfTwoModelsAsksWhichBoilerAndCancelFallsBackToTheModel()
        {
            TestDatabase.newDatabase(defaults);
            Ui.Run(() =>
            {
                PKParameterReader reader = readerWithVersion();
                Ui.Get<ComboBox>(reader, "ModelBox").SelectedItem = "FT-1";
                // S* matches S-1 (model FT-1) and S-2 (model FT-2), and those two models for one
                // pattern are what bring up the picker.
                Ui.Get<TextBox>(reader, "SerialBox").Text = "S*";
                Ui.Get<RadioButton>(reader, "SerialRadioBtn").Checked = true;

                // Answers each picker once: the row of the serial in answer and OK, or Cancel.
                string answer = "S-2";
                List<string> listed = new List<string>();
                SerialModelSelect answered = null;
                // The picker is modal, so ExtractButton_Click does not return until it closes; a
                // WinForms timer still ticks inside the modal loop and can answer it.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    SerialModelSelect select = Ui.OpenForm<SerialModelSelect>();
                    // A tick may come before the picker is shown or again before it has closed;
                    // skipping a null, already answered or hidden form answers each picker once.
                    if (select == null || select == answered || !select.Visible)
                        return;
                    answered = select;
                    DataGridView grid = Ui.Get<DataGridView>(select, "serialGridView");
                    // Records the offered rows, serial then model, to check which boilers were
                    // listed.
                    listed.Add(string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value)));
                    if (answer == null)
                    {
                        Ui.Get<Button>(select, "cancelButton").PerformClick();
                        return;
                    }
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == answer).Cells[0];
                    Ui.Get<Button>(select, "okButton").PerformClick();
                };
                timer.Start();

                Ui.Call(reader, "ExtractButton_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "S-2 FT-2,S-1 FT-1" }, listed);
                // Choosing S-2 compares against FT-2's only row, whose setpoint 160 differs from
                // the file's 180.
                Assert.Equal(new[] { "180", "160", "False" }, rows(Ui.Get<DataTable>(reader, "dt"))["CH Setpoint"]);

                // Cancel: the model chosen in ModelBox is compared instead.
                answer = null;
                Ui.Call(reader, "ExtractButton_Click", null, EventArgs.Empty);
                timer.Stop();
                // Still one entry per extract, so Cancel did not reopen the picker.
                Assert.Equal(2, listed.Count);
                // Cancel switches the reader to model comparison, so FT-1's newest setpoint 180
                // matches.
                Assert.True(Ui.Get<RadioButton>(reader, "ModelRadioBtn").Checked);
                Assert.Equal(new[] { "180", "180", "True" }, rows(Ui.Get<DataTable>(reader, "dt"))["CH Setpoint"]);
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void ViewDefaultParametersBySerialWithNoFileReachesTheViewer()
        {
            TestDatabase.newDatabase(defaults);
            Ui.Run(() =>
            {
                PKParameterReader reader = new PKParameterReader();
                Ui.Get<RadioButton>(reader, "SerialRadioBtn").Checked = true;
                Ui.Get<TextBox>(reader, "SerialBox").Text = "S-1";
                // No version is extracted here; viewing by serial S-1 looks up its model FT-1 and
                // shows that model's newest defaults with no file to compare.
                Ui.Call(reader, "viewParametersButton_Click", null, EventArgs.Empty);

                PKParameterReaderDetailedViewer viewer = Ui.OpenForm<PKParameterReaderDetailedViewer>();
                Assert.Equal(new[] { "Central Heat", "Burner" }, Ui.Get<FlowLayoutPanel>(viewer, "groupPanel").Controls.Cast<Control>().Select(c => c.Text));
                Dictionary<string, string[]> shown = rows(Ui.Get<DataTable>(viewer, "m_parameterTable"));
                Assert.Equal("180", shown["CH Setpoint"][0]);
                Assert.Equal((5.5).ToString(), shown["CH Hysteresis"][0]);
                // The stored enable 0 of FT-1's newer revision, not the older row's 1.
                Assert.Equal("Disabled", shown["CH Enable"][0]);
                Assert.Equal("Hot Surface", shown["Ignition Source"][0]);
                Assert.Empty(Ui.Messages);

                // No serial and no model selected (a looked-up model not in the list): nothing to view.
                Ui.Get<ComboBox>(reader, "ModelBox").SelectedIndex = -1;
                Ui.Get<TextBox>(reader, "SerialBox").Text = "";
                Assert.False(Ui.Get<Button>(reader, "viewParametersButton").Enabled);
            });
        }

        [Fact]
        public void ADatabaseThatCannotBeOpenedLeavesTheModelBoxItsErrorEntry()
        {
            // The database's folder does not exist, so the connection cannot open.
            string folder = TestDatabase.newDatabase("");
            // Replaces the folder newDatabase just set with a path below it that does not exist.
            Environment.SetEnvironmentVariable("FST_DATABASE_DIR", Path.Combine(folder, "missing"));
            try
            {
                Ui.Run(() =>
                {
                    PKParameterReader reader = new PKParameterReader();
                    // The failed load leaves ModelBox holding only the error text, with no
                    // placeholder, and raises that same text as a message.
                    Assert.Equal(new object[] { "Boiller Models Error: 1E" }, Ui.Get<ComboBox>(reader, "ModelBox").Items.Cast<object>());
                    Assert.Equal(new[] { "Boiller Models Error: 1E" }, Ui.Messages);
                });
            }
            finally
            {
                // Restores the real folder even when an assertion fails, so code run afterwards in
                // this process does not keep the missing path.
                Environment.SetEnvironmentVariable("FST_DATABASE_DIR", folder);
            }
        }
    }
}
