/*
 * Tests the ticket tracker's main form, the suggested-comment editor and the login and override
 * logic, each test against a freshly seeded database. Each test passes SQL inserts to newDatabase,
 * then runs form code inside Ui.Run. It reads controls by name with Ui.Get, invokes private
 * handlers with Ui.Call and checks the message boxes collected in Ui.Messages. The shared people
 * and tickets scripts are concatenated as each test needs. Results are checked both in grid cells
 * and by querying the tables directly with query.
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
    /// The ticket list, the suggested comment editor and the log-in through the SQL Server stand-in,
    /// each test on its own database. Run inside stubs/corpnet, so isSqlAccessAllowed passes.
    /// </summary>
    public class DatabaseJobsTests
    {
        /// <summary>
        /// Person 1's user name is the current account, so a form that looks up the running user
        /// finds this admin row with email enabled. Persons 2 and 3 are a poweruser and a plain
        /// user with email off.
        /// </summary>
        static readonly string people =
            "INSERT INTO PersonLookup (PersonelleID, UserName, RealName, Password, UserType, EnableEmail) VALUES " +
            "(1, '" + Environment.UserName + "', 'Ann', 'pw1', 'admin', 1), (2, 'bob', 'Bob', 'pw2', 'poweruser', 0), (3, 'cy', 'Cy', 'pw3', 'user', 0);";

        /// <summary>
        /// Unit SN-100 uses controller 1 and SN-200 uses controller 2. Tickets 1 and 2 are on
        /// SN-100 and ticket 3 is on SN-200, and only ticket 2 is resolved. DateOpen rises with
        /// TicketID, so newest-first order is 3, 2, 1.
        /// </summary>
        const string tickets =
            "INSERT INTO Boiler_Controllers VALUES (1, 'Nuro'), (2, 'Sola');" +
            "INSERT INTO Data_Unit_Info VALUES (1, 'SN-100', NULL, 1), (2, 'SN-200', NULL, 2);" +
            "INSERT INTO Field_Service_Tickets (TicketID, BoilerSerialIndex, Site, Resolved, DateOpen) VALUES " +
            "(1, 1, 'Mill', 0, '2024-01-02 10:00:00'), (2, 1, 'Farm', 1, '2024-02-03 10:00:00'), (3, 2, 'Dock', 0, '2024-03-04 10:00:00');";

        /// <summary>
        /// Convert.ToString turns a DBNull or null cell into an empty string, which is why unfilled
        /// columns are compared with "".
        /// </summary>
        static string[] cells(DataGridView grid, int row)
        {
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        [Fact]
        public void TicketListShowsJoinedRowsWithActivePersonsAndRefreshKeepsSortAndSelection()
        {
            // Ticket 1 gets persons 1 and 2 flagged 1 and person 3 flagged 0. Ticket 3 gets person
            // 3 flagged 1. The assertions below show that only rows flagged 1 appear as active
            // users.
            newDatabase(people + tickets + "INSERT INTO Field_Service_Ticket_Personelle_Activity VALUES (1, 1, 1), (1, 2, 1), (1, 3, 0), (3, 3, 1);");
            Ui.Run(() =>
            {
                FieldServiceTrackerToolMain main = new FieldServiceTrackerToolMain();
                main.Show();
                DataGridView grid = Ui.Get<DataGridView>(main, "TicketGridView");
                // Ticket 1's two active persons give two "Active User" columns after the eight
                // fixed ones.
                Assert.Equal(new[] { "TicketID", "BoilerSerialNumber", "Site", "BoilerControllerText", "PrimaryIssue", "Resolved", "DateOpen", "DateClosed", "Active User: 1", "Active User: 2" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray());
                // Newest ticket first.
                Assert.Equal(new[] { "3", "SN-200", "Dock", "Sola", "", "False", new DateTime(2024, 3, 4, 10, 0, 0).ToString(), "", "Cy", "" }, cells(grid, 0));
                // Row 2 is ticket 1, the oldest. Take(4) compares the ID, serial, site and
                // controller, and Skip(8) compares the two active-user columns, with person 3 left
                // out.
                Assert.Equal(new[] { "1", "SN-100", "Mill", "Nuro", "Ann", "Bob" }, cells(grid, 2).Take(4).Concat(cells(grid, 2).Skip(8)).ToArray());

                // Sorting by Site gives Dock, Farm, Mill. The refresh must reload the data yet
                // reapply both this sort and the current cell.
                grid.Sort(grid.Columns["Site"], System.ComponentModel.ListSortDirection.Ascending);
                // Column 2 is Site, so this selects the Farm cell in row 1.
                grid.CurrentCell = grid[2, 1];
                main.refreshToolMainCommand();
                Assert.Equal("Site", grid.SortedColumn.Name);
                Assert.Equal(new[] { "Dock", "Farm", "Mill" }, Enumerable.Range(0, 3).Select(i => cells(grid, i)[2]).ToArray());
                Assert.True(grid[2, 1].Selected);
                // An empty Ui.Messages shows that neither the load nor the refresh raised a
                // message box.
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void SerialDateAndResolvedFiltersCombineAndOutlastARefresh()
        {
            newDatabase(people + tickets);
            Ui.Run(() =>
            {
                FieldServiceTrackerToolMain main = new FieldServiceTrackerToolMain();
                main.Show();
                DataGridView grid = Ui.Get<DataGridView>(main, "TicketGridView");
                // Joins the first-column IDs in display order, so "3,2,1" means newest first and
                // "" means no rows.
                Func<string> shown = () => string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal("3,2,1", shown());

                // The serial text acts as a LIKE pattern: "SN-1%" matches only SN-100, leaving
                // tickets 2 and 1. Setting the text alone re-filters, with no refresh needed.
                Ui.Get<TextBox>(main, "textBox1").Text = "SN-1%";
                Assert.Equal("2,1", shown());
                // A refresh reloads from the database and keeps the serial filter applied.
                Ui.Call(main, "RefreshTickets_Click", main, EventArgs.Empty);
                Assert.Equal("2,1", shown());
                // Combined with the serial filter, unresolved leaves ticket 1 and resolved leaves
                // ticket 2.
                Ui.Get<RadioButton>(main, "UnResolveRadioBtn").Checked = true;
                Assert.Equal("1", shown());
                Ui.Get<RadioButton>(main, "resolveRadioBtn").Checked = true;
                Assert.Equal("2", shown());
                Ui.Get<RadioButton>(main, "BothRadioBtn").Checked = true;
                // The picker day falls between ticket 1's and ticket 2's open days, so ticket 1
                // drops out while the date filter is in force.
                Ui.Get<DateTimePicker>(main, "dateTimeaAfterPicker").Value = new DateTime(2024, 2, 1);
                Assert.Equal("2", shown());
                Ui.Get<TextBox>(main, "textBox1").Text = "";
                Assert.Equal("3,2", shown());
                // Unchecking checkBox1 lifts the date filter, so all three tickets return.
                Ui.Get<CheckBox>(main, "checkBox1").Checked = false;
                Assert.Equal("3,2,1", shown());

                // Refreshing a list that shows no row keeps the program running.
                Ui.Get<TextBox>(main, "textBox1").Text = "FT99-9999";
                // No serial matches this text, so the refresh works on an empty list.
                Ui.Call(main, "RefreshTickets_Click", main, EventArgs.Empty);
                Assert.Equal("", shown());
                Assert.Empty(Ui.Messages);
            });
        }

        [Fact]
        public void EmailPreferenceIsReadAndWritten()
        {
            newDatabase(people);
            Ui.Run(() =>
            {
                FieldServiceTrackerToolMain main = new FieldServiceTrackerToolMain();
                // The form is never shown, so the constructor alone loads the checkbox from person
                // 1's EnableEmail value of 1.
                CheckBox email = Ui.Get<CheckBox>(main, "ChangeEmail");
                Assert.True(email.Checked);
                // Changing the checkbox writes to PersonLookup at once, with no separate save
                // step.
                email.Checked = false;
                Assert.Equal("False", query("SELECT EnableEmail FROM PersonLookup WHERE PersonelleID = 1"));
                // A second, new form reads the stored value back, which proves it was persisted.
                Assert.False(Ui.Get<CheckBox>(new FieldServiceTrackerToolMain(), "ChangeEmail").Checked);
            });
        }

        [Fact]
        public void NoTicketsFoundStillOpensTheList()
        {
            newDatabase(people);
            Ui.Run(() =>
            {
                FieldServiceTrackerToolMain main = new FieldServiceTrackerToolMain();
                main.Show();
                // With people but no tickets, showing the form raises exactly this one message and
                // does not stop the form from opening.
                Assert.Equal(new[] { "No Active Tickets Were Found. Please Inform Engineering" }, Ui.Messages);
            });
        }

        [Fact]
        public void ApprovedSuggestionJoinsTheCommonCommentsAndRejectionTakesItOut()
        {
            // PromotionIssueID is assigned in insert order, so "Fuse blown" is ID 2, as the query
            // at 156 relies on. "Old" is already added, interacted and present in the common
            // table, so only "Fuse blown" counts as new.
            newDatabase("INSERT INTO Field_Service_Ticket_Suggested_Text (IssueText, IssueAdded, IssueInteracted) VALUES ('Old', 1, 1), ('Fuse blown', 0, 0);" +
                "INSERT INTO Field_Service_Ticket_Common_Secondary_Issues (SecondaryIssueText) VALUES ('Old');");
            Ui.Run(() =>
            {
                FieldTicketDefaultsChanger editor = new FieldTicketDefaultsChanger();
                editor.Show();
                DataGridView grid = Ui.Get<DataGridView>(editor, "commentsDefaultGrid");
                Button confirm = Ui.Get<Button>(editor, "ConfirmCommentButton");
                // Finds the row whose column 1 holds the text and makes that cell current. The
                // current row drives the confirm button's caption.
                Action<string> select = text => grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == text).Cells[1];
                // The New filter shows only the suggestion not yet acted on.
                Assert.Equal(new[] { "Fuse blown" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray());
                select("Fuse blown");
                Assert.Equal("Approve Comment", confirm.Text);

                // Approving inserts the suggestion's text as a common secondary issue.
                Ui.Call(editor, "ConfirmCommentButton_Click", confirm, EventArgs.Empty);
                Assert.Equal("1", query("SELECT count(*) FROM Field_Service_Ticket_Common_Secondary_Issues WHERE SecondaryIssueText = 'Fuse blown'"));
                // The reload keeps the New filter, so the approved suggestion is no longer listed.
                Assert.Equal(0, grid.RowCount);
                Ui.Get<RadioButton>(editor, "AllComments").Checked = true;
                select("Fuse blown");
                // Once the text is in the common table, the same button offers rejection.
                Assert.Equal("Reject Comment", confirm.Text);

                // MarkComment_Click flags the common entry as a solution.
                Ui.Call(editor, "MarkComment_Click", confirm, EventArgs.Empty);
                Assert.Equal("True", query("SELECT IsASolution FROM Field_Service_Ticket_Common_Secondary_Issues WHERE SecondaryIssueText = 'Fuse blown'"));
                select("Fuse blown");
                Ui.Get<TextBox>(editor, "ItemTextEdited").Text = "Fuse replaced";
                // The rename reaches the common table too: the only solution row now reads "Fuse
                // replaced".
                Ui.Call(editor, "EditCommentButton_Click", confirm, EventArgs.Empty);
                Assert.Equal("Fuse replaced", query("SELECT group_concat(SecondaryIssueText) FROM Field_Service_Ticket_Common_Secondary_Issues WHERE IsASolution = 1"));

                // Renaming to a text that exists is refused on the unique key, with a message.
                select("Fuse replaced");
                Ui.Get<TextBox>(editor, "ItemTextEdited").Text = "Old";
                Ui.Call(editor, "EditCommentButton_Click", confirm, EventArgs.Empty);
                // The suggestion still holds "Fuse replaced", so the refused rename changed
                // neither table.
                Assert.Equal("Fuse replaced", query("SELECT IssueText FROM Field_Service_Ticket_Suggested_Text WHERE PromotionIssueID = 2"));

                select("Fuse replaced");
                // The comment is still approved, so this click rejects it and removes its common
                // entry, leaving only "Old".
                Ui.Call(editor, "ConfirmCommentButton_Click", confirm, EventArgs.Empty);
                Assert.Equal("Old", query("SELECT group_concat(SecondaryIssueText) FROM Field_Service_Ticket_Common_Secondary_Issues"));
                select("Fuse replaced");
                Assert.Equal("Approve Comment", confirm.Text);
                // Only the duplicate rename raised a message across the whole sequence.
                Assert.Equal(new[] { "Comment Text Already Exists. Edit Not Saved." }, Ui.Messages);
            });
        }

        [Fact]
        public void WrongPasswordFailsAndAPowerUserCannotOverrideAnAdminAction()
        {
            newDatabase(people);
            Ui.Run(() =>
            {
                // The instance holds the session's user. attemptLogin also reports the user type
                // and two flags through its ref parameters.
                SQLConnectionConstants constants = new SQLConnectionConstants();
                string userType = "";
                bool runout = false, run480V = false;
                constants.attemptLogin("bob", "wrong", ref userType, ref runout, ref run480V);
                // A wrong password shows the user name twice and then the error, and leaves the
                // session's user name empty.
                Assert.Equal(new[] { "bob", "bob", "Error Logging In" }, Ui.Messages);
                Assert.Equal("", constants.GetUserName());

                constants.attemptLogin("bob", "pw2", ref userType, ref runout, ref run480V);
                Assert.Equal(" Logged In", Ui.Messages.Last());
                // A poweruser logs in at level 10.
                Assert.Equal(10, constants.GetUserTypeLevel());

                // A refused override leaves the session's user as it was.
                Assert.False(constants.attemptOverride("cy", "pw3", 100));
                // Person 3 is a plain user and does not reach the required level 100, so the
                // override is refused.
                Assert.StartsWith("Error Overriding User", Ui.Messages.Last());
                Assert.Equal("bob", constants.GetUserName());
                Assert.Equal(10, constants.GetUserTypeLevel());
                // The admin account, person 1, meets level 100, so the same call succeeds.
                Assert.True(constants.attemptOverride(Environment.UserName, "pw1", 100));
            });
        }
    }
}
