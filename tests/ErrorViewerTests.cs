/*
 * Builds error-log files byte by byte, packs them into a gzip-compressed tar named .errors, and
 * checks how ErrorViewer unpacks and lists them. errorBytes and entry lay out one E_ file.
 * errorsFile writes a set of them under ErrorLog/<category>, optionally in archive/, and tars the
 * folder. showViewer sets errorFile before Show, and the lists are filled by the time Show
 * returns. Rows are compared as "name|number|local time" strings, so expected times go through the
 * same local conversion the viewer applies.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace FieldServiceTool.Tests
{
    public class ErrorViewerTests
    {
        /// <summary>
        /// Subtracting this UTC origin from a UTC time gives the millisecond count stored in the
        /// file.
        /// </summary>
        static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// An E_ file as ErrorViewer.addErrorRow reads it: the big-endian error number at byte 36; in the
        /// newer layout 5 bytes, the csv version and 24 bytes, in the older one 23 bytes; entries (a
        /// big-endian byte count and UTF-16BE text) up to one starting "Relay D"; 5 bytes; the time
        /// (big-endian milliseconds since 1970); 23 bytes; the error name; a further entry.
        /// </summary>
        static byte[] errorBytes(int number, DateTime utc, string name, bool older = false, byte csvVersion = 0)
        {
            // Adds 36 zero bytes, then the number as two big-endian bytes. For example, 201
            // becomes 0x00, 0xC9, and anything above 65535 loses its high bits.
            List<byte> b = new List<byte>(new byte[36]) { (byte)(number >> 8), (byte)number };
            // The newer layout is 5 zero bytes, the csv version byte and 24 zero bytes, 30 in all.
            // The older layout is 23 zero bytes with no version.
            b.AddRange(older ? new byte[23] : new byte[5].Concat(new byte[] { csvVersion }).Concat(new byte[24]));
            entry(b, "Ignition Trial");
            // This entry starts with "Relay D", so it ends the leading run of entries before the
            // time block.
            entry(b, "Relay Drive On");
            b.AddRange(new byte[5]);
            // BitConverter gives host byte order, and Reverse yields big-endian on a little-endian
            // host. The ulong cast drops fractions of a millisecond.
            b.AddRange(BitConverter.GetBytes((ulong)(utc - epoch).TotalMilliseconds).Reverse());
            b.AddRange(new byte[23]);
            entry(b, name);
            entry(b, "Supply 60 C");
            return b.ToArray();
        }

        static void entry(List<byte> b, string text)
        {
            byte[] bytes = Encoding.BigEndianUnicode.GetBytes(text);
            // The prefix counts bytes, not characters: "Power Up" is 8 characters and so 16 bytes,
            // and the four-byte count is reversed to big-endian.
            b.AddRange(BitConverter.GetBytes(bytes.Length).Reverse());
            b.AddRange(bytes);
        }

        /// <summary>
        /// Writes the files (paths under ErrorLog) in a temp folder and tars them into a .errors file;
        /// puts the repository's stubs/ on PATH, as stubs/start does, for unpackTgz.bat.
        /// </summary>
        static string errorsFile(Dictionary<string, byte[]> files)
        {
            // A random folder name keeps each call's files apart from other calls.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            foreach (KeyValuePair<string, byte[]> file in files)
            {
                string path = Path.Combine(dir, "ErrorLog", file.Key);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, file.Value);
            }
            // The tar runs inside the folder, so archive paths start at ErrorLog. WaitForExit
            // ensures the file exists before it is returned.
            Process tar = Process.Start(new ProcessStartInfo("tar", "czf log.errors ErrorLog") { WorkingDirectory = dir, UseShellExecute = false });
            tar.WaitForExit();
            // Goes four levels up from the output folder to the repository root. The StartsWith
            // check keeps repeated calls from prepending stubs again and again.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(stubs))
                Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            return Path.Combine(dir, "log.errors");
        }

        static ErrorViewer showViewer(string path)
        {
            ErrorViewer viewer = new ErrorViewer();
            viewer.errorFile = path;
            viewer.Show();
            return viewer;
        }

        static string[] rows(ErrorViewer viewer, string grid)
        {
            return Ui.Get<DataGridView>(viewer, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value + "|" + r.Cells[2].Value).ToArray();
        }

        static string row(string name, int number, DateTime utc)
        {
            // Formats the time with the current culture, the same way the viewer's date cell is
            // expected to render it.
            return name + "|" + number + "|" + utc.ToLocalTime();
        }

        [Fact]
        public void ErrorsFileFillsTheThreeListsNewestFirstWithArchives()
        {
            DateTime d1 = new DateTime(2023, 3, 1, 8, 0, 0, DateTimeKind.Utc);
            string path = errorsFile(new Dictionary<string, byte[]>
            {
                { "Lockouts/E_1", errorBytes(101, d1, "Flame Failure") },
                { "Lockouts/E_2", errorBytes(102, d1.AddDays(2), "Ignition Failure") },
                { "Lockouts/archive/E_3", errorBytes(103, d1.AddMonths(-4), "Low Water") },
                { "Holds/E_4", errorBytes(201, d1.AddHours(1), "Flue Temperature") },
                { "Holds/archive/E_5", errorBytes(202, d1.AddHours(5), "Low Gas Pressure") },
                { "Events/archive/E_6", errorBytes(301, d1, "Power Up") },
            });
            Ui.Run(() =>
            {
                ErrorViewer viewer = showViewer(path);
                // Archived lockouts join the same list as current ones, all ordered newest first:
                // E_2, then E_1, then the months-older archived E_3.
                Assert.Equal(new[] { row("Ignition Failure", 102, d1.AddDays(2)), row("Flame Failure", 101, d1), row("Low Water", 103, d1.AddMonths(-4)) }, rows(viewer, "lockoutView"));
                // The archived hold E_5 is newer than E_4, so it is listed first, which shows that
                // archived files are not ranked lower.
                Assert.Equal(new[] { row("Low Gas Pressure", 202, d1.AddHours(5)), row("Flue Temperature", 201, d1.AddHours(1)) }, rows(viewer, "holdView"));
                // A category with files only in archive/ still fills its list.
                Assert.Equal(new[] { row("Power Up", 301, d1) }, rows(viewer, "eventView"));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void OlderLayoutIsReadDamagedFileLeavesItsRowAndNewerCsvVersionWarns()
        {
            DateTime d1 = new DateTime(2022, 7, 4, 12, 30, 0, DateTimeKind.Utc);
            string path = errorsFile(new Dictionary<string, byte[]>
            {
                { "Lockouts/E_1", errorBytes(105, d1, "Air Flow", older: true) },
                { "Events/E_2", errorBytes(302, d1, "Reset").Take(40).ToArray() },
                { "Events/archive/E_3", errorBytes(303, d1.AddDays(-1), "Power Up", csvVersion: 1) },
            });
            Ui.Run(() =>
            {
                ErrorViewer viewer = showViewer(path);
                Assert.Equal(new[] { row("Air Flow", 105, d1) }, rows(viewer, "lockoutView"));
                // The rows are sorted here because the test does not fix where the damaged row
                // falls.
                Assert.Equal(new[] { "|302|", row("Power Up", 303, d1.AddDays(-1)) }, rows(viewer, "eventView").OrderBy(r => r));
                Assert.Contains("not up to date", Assert.Single(Ui.Messages));
            });
        }

        [Fact]
        public void ViewErrorShowsTheEntriesOfTheSelectedFile()
        {
            DateTime d1 = new DateTime(2024, 1, 15, 6, 0, 0, DateTimeKind.Utc);
            string path = errorsFile(new Dictionary<string, byte[]>
            {
                { "Holds/E_1", errorBytes(201, d1, "Flue Temperature") },
                { "Holds/E_2", errorBytes(204, d1.AddDays(1), "Return Temperature", older: true) },
            });
            Ui.Run(() =>
            {
                ErrorViewer viewer = showViewer(path);
                DataGridView holdView = Ui.Get<DataGridView>(viewer, "holdView");
                // Rows[1] is E_1, because the later E_2 is listed first.
                holdView.CurrentCell = holdView.Rows[1].Cells[0];
                Ui.Call(viewer, "errorButton_Click", null, EventArgs.Empty);
                ErrorViewDetail detail = Ui.OpenForm<ErrorViewDetail>();
                Assert.Equal("Flue Temperature", Ui.Get<TextBox>(detail, "nameBox").Text);
                Assert.Equal("201", Ui.Get<TextBox>(detail, "numberBox").Text);
                Assert.Equal(d1.ToLocalTime().ToString(), Ui.Get<TextBox>(detail, "dateBox").Text);
                // entryList holds every length-prefixed entry in file order, the error name's
                // entry included.
                Assert.Equal(new[] { "Ignition Trial", "Relay Drive On", "Flue Temperature", "Supply 60 C" }, Ui.Get<ListBox>(detail, "entryList").Items.Cast<string>());

                holdView.CurrentCell = holdView.Rows[0].Cells[0];
                Ui.Call(viewer, "holdView_CellMouseDoubleClick", null, null);
                // Last() picks the detail form opened by this second call, not the first one.
                detail = Application.OpenForms.OfType<ErrorViewDetail>().Last();
                Assert.Equal("Return Temperature", Ui.Get<TextBox>(detail, "nameBox").Text);
                // The older layout yields the same four entries.
                Assert.Equal(4, Ui.Get<ListBox>(detail, "entryList").Items.Count);
            });
        }
    }
}
