/*
 * Opens the ticket list and ticket windows on a per-test database and checks what they read and
 * write, both in the database and in the ticket file folders. The constructor builds the database
 * from rows and makes its folder the working directory, and Dispose restores the previous one, so
 * each test's saved files stay in its own folder. Tests open the list with openList, open a ticket
 * from its grid with openTicket and call private handlers by name through Ui. Results are checked
 * in grids, control texts, recorded messages and direct queries.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static FieldServiceTool.Tests.TestDatabase;

namespace FieldServiceTool.Tests
{
    /// <summary>
    /// The ticket windows from the ticket list: new ticket, open ticket, ticket files, advanced
    /// comments. Each test has its own database and working folder (the T: share's folder).
    /// </summary>
    public class TicketWindowTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor body changes the working folder; xUnit builds a new
        /// instance for each test, so each test restores its own value.
        /// </summary>
        readonly string m_previousFolder = Directory.GetCurrentDirectory();

        // SOLA 33333333 was on boiler 1 and is now on the newer boiler 3.
        static readonly string rows =
            "INSERT INTO PersonLookup (PersonelleID, UserName, RealName) VALUES (1, '" + Environment.UserName + "', 'Ann'), (2, 'bob', 'Bob');" +
            "INSERT INTO Boiler_Controllers VALUES (1, 'Nuro'), (2, 'Sola');" +
            "INSERT INTO Data_Unit_Info VALUES (1, 'SN-100', NULL, 1), (2, 'SN-200', NULL, 2), (3, 'SN-300', NULL, 1);" +
            "INSERT INTO Data_Unit_Nuro_Serials VALUES (1, NULL, '11111111'), (1, NULL, '33333333'), (3, NULL, '33333333');" +
            "INSERT INTO Field_Service_Tickets VALUES (1, 1, 'Mill', 'No heat', 'bob', 0, '2024-01-02 10:00:00', NULL), " +
            "(2, 2, 'Dock', 'Leak', 'bob', 1, '2024-03-04 10:00:00', '2024-03-05 11:00:00');" +
            "INSERT INTO Field_Service_Ticket_Personelle_Activity VALUES (1, 2, 1);" +
            "INSERT INTO Field_Service_Ticket_Secondary_Issues VALUES (1, 1, 'Checked fuse', '2024-01-03 10:00:00', 1, 'bob'), (2, 1, 'Old note', '2024-01-03 11:00:00', 0, 'bob');" +
            "INSERT INTO Field_Service_Ticket_Common_Secondary_Issues VALUES ('Replaced igniter', 1);";

        public TicketWindowTests()
        {
            // Person 1 carries the current user name, so actions taken as the current user show as
            // Ann; boilers 1 and 3 are Nuro, boiler 2 Sola; ticket 1 is open on SN-100 with Bob
            // active and one active comment, ticket 2 is resolved on SN-200.
            Directory.SetCurrentDirectory(newDatabase(rows));
        }

        public void Dispose()
        {
            // Without this, later tests in the process would run inside a finished test's folder.
            Directory.SetCurrentDirectory(m_previousFolder);
        }

        static FieldServiceTrackerTool openTicket(FieldServiceTrackerToolMain main, int ticketID)
        {
            DataGridView grid = Ui.Get<DataGridView>(main, "TicketGridView");
            // Matches the ID in cell 0, which must box an int, and selects cell 1 of that row;
            // First throws if the ticket is not listed.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells[0].Value == ticketID).Cells[1];
            Ui.Call(main, "OpenIncidentButton_Click", main, EventArgs.Empty);
            // Takes the last open ticket window as the one just opened, which holds only while no
            // other FieldServiceTrackerTool opens afterwards.
            return Application.OpenForms.OfType<FieldServiceTrackerTool>().Last();
        }

        static FieldServiceTrackerToolMain openList()
        {
            FieldServiceTrackerToolMain main = new FieldServiceTrackerToolMain();
            main.Show();
            return main;
        }

        static string[] column(DataGridView grid, int index)
        {
            // Sorted text of one column, so assertions do not depend on row order;
            // Convert.ToString turns a null cell into an empty string.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[index].Value)).OrderBy(s => s).ToArray();
        }

        static string text(Control form, string control)
        {
            return Ui.Get<Control>(form, control).Text;
        }

        [Fact]
        public void SubmittedTicketAppearsInTheListAndAnUnknownSerialIsRefused()
        {
            Ui.Run(() =>
            {
                FieldServiceTrackerToolMain main = openList();
                Ui.Call(main, "newTicketButton_Click", main, EventArgs.Empty);
                SubmitNewTicket form = Ui.OpenForm<SubmitNewTicket>();
                Button submit = Ui.Get<Button>(form, "SubmitButton");
                Ui.Get<TextBox>(form, "SerialNumberBox").Text = "SN-999";
                // A serial alone leaves Submit disabled; it enables once the primary issue has
                // text too.
                Assert.False(submit.Enabled);
                Ui.Get<TextBox>(form, "PrimaryIssueBox").Text = "No flame";
                Assert.True(submit.Enabled);

                submit.PerformClick();
                // SN-999 has no Data_Unit_Info row, so the insert fails; the message names
                // BoilerSerialIndex and the form stays open.
                Assert.StartsWith("Error with Creating Ticket", Ui.Messages.Single());
                Assert.Contains("BoilerSerialIndex", Ui.Messages.Single());
                Assert.False(form.IsDisposed);

                Ui.Get<TextBox>(form, "SerialNumberBox").Text = "SN-200";
                Ui.Get<TextBox>(form, "SiteBox").Text = "Quay";
                submit.PerformClick();
                Assert.True(form.IsDisposed);
                // Two tickets already exist, so the new one gets ID 3.
                DataGridViewRow row = Ui.Get<DataGridView>(main, "TicketGridView").Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells[0].Value == 3);
                // Cells 1 to 5 and 7 hold serial, site, the controller looked up through SN-200's
                // row (Sola), issue, resolved flag and an empty resolved date; cell 6, the
                // creation time, is checked separately.
                Assert.Equal(new[] { "SN-200", "Quay", "Sola", "No flame", "False", "" }, new[] { 1, 2, 3, 4, 5, 7 }.Select(i => Convert.ToString(row.Cells[i].Value)));
                Assert.InRange((DateTime)row.Cells[6].Value, DateTime.Now.AddMinutes(-1), DateTime.Now);
                Assert.Equal(Environment.UserName, query("SELECT IssueUploader FROM Field_Service_Tickets WHERE TicketID = 3"));
                Assert.Single(Ui.Messages);
            });
        }

        [Fact]
        public void LookupFillsTheTicketAndItsButtonsAndShowsParametersOnlyForANuro()
        {
            Ui.Run(() =>
            {
                FieldServiceTrackerToolMain main = openList();
                FieldServiceTrackerTool ticket = openTicket(main, 1);
                // Ticket 1 is unresolved, so the button offers to resolve it and the resolved date
                // is blank.
                Assert.Equal(new[] { "SN-100", "Site: Mill", "Contact: bob", "No heat", "Resolve Ticket", "" },
                    new[] { "SerialNumberBoilerText", "SiteTextBox", "OriginalContactTextBox", "PrimaryIssueTextbox", "ResolveButton", "DateResolvedTextBox" }.Select(c => text(ticket, c)));
                // Only the date part of the culture's DateTime text is compared.
                Assert.Equal("Created: " + new DateTime(2024, 1, 2).ToString().Split(' ')[0], text(ticket, "DateSubmittedTextBox"));
                Assert.Equal(new[] { "Bob" }, column(Ui.Get<DataGridView>(ticket, "PersonDataGridView"), 0));
                // Only active comments appear, so the inactive Old note is left out.
                Assert.Equal(new[] { "Checked fuse" }, column(Ui.Get<DataGridView>(ticket, "secondaryIssuesGrid"), 0));
                // The current user (Ann) is not active on the ticket, so only Make Active is
                // enabled.
                Assert.True(Ui.Get<Button>(ticket, "MakeActiveButton").Enabled);
                Assert.False(Ui.Get<Button>(ticket, "MakeInActivebutton").Enabled);
                // groupBox2 shows for the Nuro boiler SN-100 and is hidden for the Sola ticket
                // below.
                Assert.True(Ui.Get<GroupBox>(ticket, "groupBox2").Visible);

                FieldServiceTrackerTool sola = openTicket(main, 2);
                Assert.False(Ui.Get<GroupBox>(sola, "groupBox2").Visible);
                Assert.Equal("Reopen Ticket", text(sola, "ResolveButton"));
                Assert.Equal("Resolved: " + new DateTime(2024, 3, 5).ToString().Split(' ')[0], text(sola, "DateResolvedTextBox"));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void ResolveReopenMakeActiveInactiveAndQuickAdd()
        {
            Ui.Run(() =>
            {
                FieldServiceTrackerTool ticket = openTicket(openList(), 1);
                // Each click flips the Resolved column and the button text; two clicks return
                // ticket 1 to unresolved with a blank date.
                Ui.Call(ticket, "ResolveButton_Click", ticket, EventArgs.Empty);
                Assert.Equal("True", query("SELECT Resolved FROM Field_Service_Tickets WHERE TicketID = 1"));
                Assert.Equal("Reopen Ticket", text(ticket, "ResolveButton"));
                Assert.StartsWith("Resolved: ", text(ticket, "DateResolvedTextBox"));
                Ui.Call(ticket, "ResolveButton_Click", ticket, EventArgs.Empty);
                Assert.Equal("False", query("SELECT Resolved FROM Field_Service_Tickets WHERE TicketID = 1"));
                Assert.Equal(new[] { "Resolve Ticket", "" }, new[] { text(ticket, "ResolveButton"), text(ticket, "DateResolvedTextBox") });

                DataGridView persons = Ui.Get<DataGridView>(ticket, "PersonDataGridView");
                // Adds the current user, shown as Ann, to the active persons and swaps which
                // button is enabled; Make Inactive removes them again.
                Ui.Call(ticket, "MakeActiveButton_Click", ticket, EventArgs.Empty);
                Assert.Equal(new[] { "Ann", "Bob" }, column(persons, 0));
                Assert.False(Ui.Get<Button>(ticket, "MakeActiveButton").Enabled);
                Assert.True(Ui.Get<Button>(ticket, "MakeInActivebutton").Enabled);
                Ui.Call(ticket, "MakeInActivebutton_Click", ticket, EventArgs.Empty);
                Assert.Equal(new[] { "Bob" }, column(persons, 0));

                // Index 1 selects Replaced igniter, the one common comment, which
                // secondaryAddButton adds to the ticket.
                Ui.Get<ComboBox>(ticket, "CommonIssuesBox").SelectedIndex = 1;
                Ui.Get<Button>(ticket, "secondaryAddButton").PerformClick();
                Assert.Equal(new[] { "Checked fuse", "Replaced igniter" }, column(Ui.Get<DataGridView>(ticket, "secondaryIssuesGrid"), 0));
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void SaveFileRoutesEachKindRefusesAnotherBoilersSolaAndTakesADroppedFile()
        {
            // A relative path, so the source files also live in the test's own folder.
            string source = Directory.CreateDirectory("source").FullName;
            foreach (string name in new[] { "pic.jpg", "LOG11111111.errors", "P11111111.pkparams", "P33333333.pkparams", "LOG33333333.errors", "P.pkparams", "L.errors", "Dropped.txt" })
                File.WriteAllText(Path.Combine(source, name), name);
            Ui.Run(() =>
            {
                FieldServiceTrackerTool ticket = openTicket(openList(), 1);
                // Names too short to hold a serial are refused like a wrong serial.
                foreach (string name in new[] { "pic.jpg", "LOG11111111.errors", "P11111111.pkparams", "P33333333.pkparams", "LOG33333333.errors", "P.pkparams", "L.errors" })
                    Ui.Call(ticket, "SaveFile", Path.Combine(source, name), name);
                string parameterRefused = "Failed to add parameter file, Sola Serial does not fit boiler for ticket, please check and try again.";
                string errorRefused = "Failed to add Error file, Sola Serial does not fit boiler for ticket, please check and try again.";
                // Four refusals in call order: P33333333 and LOG33333333, whose serial now belongs
                // to boiler 3, then P.pkparams and L.errors; pic.jpg and the 11111111 files are
                // accepted without a message.
                Assert.Equal(new[] { parameterRefused, errorRefused, parameterRefused, errorRefused }, Ui.Messages);
                string boilerFolder = @"T:\FieldServiceTicketFiles\SN-100";
                // An accepted parameter file goes directly into the folder named after the boiler
                // serial.
                Assert.Equal(new[] { "P11111111.pkparams" }, Directory.GetFiles(boilerFolder).Select(Path.GetFileName));
                // Error files and other files go into a subfolder named after ticket 1.
                Assert.Equal(new[] { "LOG11111111.errors", "pic.jpg" }, Directory.GetFiles(Path.Combine(boilerFolder, "1")).Select(Path.GetFileName).OrderBy(s => s));
                // Checking a SOLA serial leaves the common comments for Quick Add as they were.
                Assert.Contains("Replaced igniter", Ui.Get<ComboBox>(ticket, "CommonIssuesBox").Items.Cast<string>());

                // The drop goes through the overlay that the drag shows over the ticket window.
                DragEventArgs drag = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Path.Combine(source, "Dropped.txt") }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                // Entering a drag shows the overlay over the ticket window's bounds; the drop
                // itself goes to the overlay's OnDragDrop.
                Ui.Call(ticket, "FSTT_DragEnter", ticket, drag);
                Overlay overlay = Ui.Get<Overlay>(ticket, "dragdropOverlay");
                Assert.True(overlay.Visible);
                Assert.Equal(ticket.Bounds, overlay.Bounds);
                // Ui.Answers supplies dialog results in order: Yes to the drop's first prompt, No
                // to the second.
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Answers.Enqueue(DialogResult.No);
                Ui.Call(overlay, "OnDragDrop", drag);
                Assert.False(overlay.Visible);
                // Dropped.txt joins the ticket's files, while the parameter list still holds only
                // the accepted parameter file.
                Assert.Equal(new[] { "Dropped.txt", "LOG11111111.errors", "pic.jpg" }, Ui.Get<ComboBox>(ticket, "FileComboBox").Items.Cast<string>().OrderBy(s => s));
                Assert.Equal(new[] { "P11111111.pkparams" }, Ui.Get<ComboBox>(ticket, "ParameterComboBox").Items.Cast<string>());
            });
        }

        [Fact]
        public void AdvancedWindowTogglesACommentAddsOneAndSuggestsItOnce()
        {
            Ui.Run(() =>
            {
                FieldServiceTrackerTool ticket = openTicket(openList(), 1);
                // Opens the advanced comments window, which lists comments active or not, with the
                // text in column 1.
                Ui.Call(ticket, "button1_Click", ticket, EventArgs.Empty);
                FieldServiceTrackerToolSecondaryAdvanced advanced = Ui.OpenForm<FieldServiceTrackerToolSecondaryAdvanced>();
                DataGridView grid = Ui.Get<DataGridView>(advanced, "secondaryIssuesGrid");
                Button modify = Ui.Get<Button>(advanced, "modifyCommentBtn");
                Action<string> select = comment => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == comment).Cells[1];

                select("Old note");
                // The modify button's text follows the selected comment's state: Old note is
                // inactive, so it offers to activate.
                Assert.Equal("Activate Comment", modify.Text);
                modify.PerformClick();
                Assert.Equal("True", query("SELECT Active FROM Field_Service_Ticket_Secondary_Issues WHERE secondaryIssueID = 2"));
                // Once active, Old note also appears in the ticket window's grid.
                Assert.Equal(new[] { "Checked fuse", "Old note" }, column(Ui.Get<DataGridView>(ticket, "secondaryIssuesGrid"), 0));
                select("Old note");
                Assert.Equal("Disable Comment", modify.Text);
                modify.PerformClick();
                Assert.Equal("False", query("SELECT Active FROM Field_Service_Ticket_Secondary_Issues WHERE secondaryIssueID = 2"));

                Ui.Get<TextBox>(advanced, "CustomIssueBox").Text = "Fan noisy";
                Ui.Get<Button>(advanced, "CustomAddBtn").PerformClick();
                // The custom comment is added to the ticket and listed with the other two.
                Assert.Equal(new[] { "Checked fuse", "Fan noisy", "Old note" }, column(grid, 1));

                // A second suggestion of the same text fails on the unique key, without a message.
                select("Fan noisy");
                Ui.Get<Button>(advanced, "SuggestCommentBtn").PerformClick();
                Ui.Get<Button>(advanced, "SuggestCommentBtn").PerformClick();
                Assert.Equal("1", query("SELECT count(*) FROM Field_Service_Ticket_Suggested_Text WHERE IssueText = 'Fan noisy'"));
                Assert.Empty(Ui.Messages);
            });
        }
    }
}
