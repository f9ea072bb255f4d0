/*
 * Lists the secondary issue rows stored for one ticket ID in a read-only grid and lets the user
 * add a custom entry, flip a row's Active flag, or pass a row's text to a suggestion procedure.
 * The designated constructor wires the selection handler, stores the ticket ID and fills the grid
 * through performSQLookup, which the change handlers call again to reload. Each write action
 * builds the connection string, checks access, opens a short-lived connection and runs one stored
 * procedure. After a toggle or an add, and when the form closes, the parent tracker reloads its
 * own data and checks for files.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Principal;


namespace FieldServiceTool
{
    public partial class FieldServiceTrackerToolSecondaryAdvanced : Form
    {
        /// <summary>
        /// Refreshed from the connection constants before each database action; only the three
        /// write handlers act on it.
        /// </summary>
        private bool allowSQLAccess = false;
        /// <summary>
        /// MakeSQLConnectionString is called on this object before isSqlAccessAllowed and
        /// ReturnSQLConnectionString every time they are used here.
        /// </summary>
        private SQLConnectionConstants m_sqlConnectionConstants;
        private string m_sqlConnectionString;
        /// <summary>
        /// Set only by the designated constructor; updateParentTicket and the closing handler call
        /// back into it.
        /// </summary>
        private FieldServiceTrackerTool m_parentServiceTracker;
        /// <summary>
        /// Ticket whose secondary issues are queried and to which custom entries are attached.
        /// </summary>
        private int m_ticketID;
        private string m_GridFilter;
        /// <summary>
        /// Recreated on each lookup over the new table, while the grid binds to that table
        /// directly.
        /// </summary>
        private BindingSource m_bindingSource;


        /// <summary>
        /// Builds only the controls and leaves the ticket ID, parent and connection constants
        /// unset.
        /// </summary>
        public FieldServiceTrackerToolSecondaryAdvanced()
        {
            InitializeComponent();
        }

        //Designated Constructor
        public FieldServiceTrackerToolSecondaryAdvanced(int ticketID, FieldServiceTrackerTool parentTracker)
        {
            m_parentServiceTracker = parentTracker;
            InitializeComponent();
            // Subscribed after InitializeComponent, because the grid object is created there.
            secondaryIssuesGrid.SelectionChanged += new EventHandler(SecondaryIssueGrid_SelectionChanged);
            m_sqlConnectionConstants = new SQLConnectionConstants();
            m_sqlConnectionConstants.MakeSQLConnectionString();
            // Must be assigned before performSQLookup, whose query parameter reads it.
            m_ticketID = ticketID;
            performSQLookup();
        }

        /// <summary>
        /// Fills a new DataTable with the ID, text and Active columns for the stored ticket and
        /// binds the grid to it, so grid column indexes 0, 1 and 2 follow that SELECT order. If
        /// opening or filling throws, the message box shows the exception and the grid keeps its
        /// previous binding, since the binding is only set after Fill succeeds.
        /// </summary>
        public void performSQLookup()
        {
            m_sqlConnectionConstants.MakeSQLConnectionString();
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();
            string sqlInstance = m_sqlConnectionConstants.ReturnSQLConnectionString();

            using (SqlConnection myConnection = new SqlConnection(sqlInstance))
            {
                // Lets the form process pending window messages before the query blocks the UI
                // thread.
                Application.DoEvents();

                DataTable dataTable = new DataTable();
                dataTable.Clear();
                m_bindingSource = new BindingSource();
                m_bindingSource.DataSource = dataTable;
                string m_selectStatement = "SELECT Field_Service_Ticket_Secondary_Issues.secondaryIssueID, Field_Service_Ticket_Secondary_Issues.SecondaryIssueText,Field_Service_Ticket_Secondary_Issues.Active ";
                m_selectStatement += "FROM Field_Service_Ticket_Secondary_Issues  ";

                m_selectStatement += "Where (Field_Service_Ticket_Secondary_Issues.TicketID = @TicketID)";

                try
                {
                    myConnection.Open();
                    SqlCommand myCommand = myConnection.CreateCommand();
                    myCommand.CommandType = CommandType.Text;
                    myCommand.CommandText = m_selectStatement;
                    myCommand.Parameters.Add(new SqlParameter("@TicketID", m_ticketID.ToString()));

                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
                    sqlDataAdapter.SelectCommand = myCommand;

                    sqlDataAdapter.Fill(dataTable);


                    // Both branches bind and format the grid the same way, so an empty result
                    // still shows the headers with the ID hidden and the text column filling the
                    // width.
                    if (dataTable.Rows.Count >= 1)
                    {

                        secondaryIssuesGrid.DataSource = dataTable;
                        secondaryIssuesGrid.Columns[0].Visible = false;
                        secondaryIssuesGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
                        secondaryIssuesGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }

                    else
                    {

                        secondaryIssuesGrid.DataSource = dataTable;
                        secondaryIssuesGrid.Columns[0].Visible = false;
                        secondaryIssuesGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
                        secondaryIssuesGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


                    }

                    // Set after binding because the column is generated from the table's field
                    // name.
                    secondaryIssuesGrid.Columns[1].HeaderText = "Additional Comments";





                }



                catch (Exception ex)
                {
                    MessageBox.Show("Sql Error Getting Active Secondary Issues Please Check your Connection and Try again" + "\n\n" + ex.ToString());

                }
            }
        }

       
        /// <summary>
        /// Enables both action buttons whenever a row is selected and labels the toggle by the
        /// row's Active value: "False" gives "Activate Comment", anything else "Disable Comment".
        /// With no selection both buttons are disabled; a blank Active value leaves them as they
        /// were.
        /// </summary>
        private void SecondaryIssueGrid_SelectionChanged(object sender, EventArgs e)
        {

            if (secondaryIssuesGrid.SelectedRows.Count > 0)
            {

                var row = secondaryIssuesGrid.SelectedRows[0];
                if (!String.IsNullOrWhiteSpace(row.Cells[2].Value.ToString()))
                {
                   


                    if (row.Cells[2].Value.ToString() == "False")
                    {
                        modifyCommentBtn.Enabled = true;
                        modifyCommentBtn.Text = "Activate Comment";
                        SuggestCommentBtn.Enabled = true;
                    }
                    else
                    {
                        modifyCommentBtn.Enabled = true;
                        modifyCommentBtn.Text = "Disable Comment";
                        SuggestCommentBtn.Enabled = true;
                    }


                }
            }
            else
            {
                modifyCommentBtn.Enabled = false;
                SuggestCommentBtn.Enabled = false;
            }
        }


        /// <summary>
        /// Flips the selected comment's Active state, then reloads while keeping the user's view:
        /// scroll position, sort column and direction, and the selected row are captured first and
        /// restored after performSQLookup rebinds the grid, then the parent is refreshed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            secondaryIssuesGrid.SuspendLayout();

            int scrollIndex = secondaryIssuesGrid.FirstDisplayedScrollingRowIndex;

            DataGridViewRow prevSelectedRow = secondaryIssuesGrid.SelectedRows[0];
            int prevSelectedIndex = secondaryIssuesGrid.SelectedRows[0].Index;
            string prevIssueID = prevSelectedRow.Cells[0].Value.ToString();

            // Only the column name is kept for later use, so the matching column can be looked up
            // again in the rebound grid.
            DataGridViewColumn columnSorted = secondaryIssuesGrid.SortedColumn;
            string nameSorted = "";
            ListSortDirection direction = ListSortDirection.Ascending;

            if (columnSorted != null)
            {
                nameSorted = secondaryIssuesGrid.SortedColumn.Name.ToString();
                if (secondaryIssuesGrid.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                {
                    direction = ListSortDirection.Ascending;
                }
                else
                {
                    direction = ListSortDirection.Descending;
                }

            }

            if (secondaryIssuesGrid.SelectedRows.Count > 0)
            {
                prevSelectedRow = secondaryIssuesGrid.SelectedRows[0];
                if (!String.IsNullOrWhiteSpace(prevSelectedRow.Cells[2].Value.ToString()))
                {

                    m_sqlConnectionConstants.MakeSQLConnectionString();
                    allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();
                    if (allowSQLAccess == true)
                    {

                        string sqlInstance = m_sqlConnectionConstants.ReturnSQLConnectionString();
                        try
                        {




                            using (SqlConnection myConnection = new SqlConnection(sqlInstance))
                            {
                                myConnection.Open();

                                bool checkState = false;
                                // New state is the opposite of the shown one: a row showing
                                // "False" is sent true, any other value is sent false.
                                if (prevSelectedRow.Cells[2].Value.ToString() == "False")
                                {
                                    checkState = true;
                                }
                               
                                SqlCommand myCommand = new SqlCommand("fst_ChangeSecondaryIssueState", myConnection);
                                myCommand.CommandType = CommandType.StoredProcedure;
                                myCommand.Parameters.Add(new SqlParameter("@issueID", int.Parse(prevSelectedRow.Cells[0].Value.ToString())));
                                myCommand.Parameters.Add(new SqlParameter("@newState", checkState));
                                //execute the procedure
                                myCommand.ExecuteNonQuery();
                                // Clears the selection before the reload rebinds the grid.
                                secondaryIssuesGrid.ClearSelection();


                            }
                        }
                        catch
                        {
                            MessageBox.Show("Error Modifying Comment, please inform Engineering");

                        }
                    }



                }

            }
            else
            {
                MessageBox.Show("Invalid Comment selected. Please Select and Try again.");
            }

            // Runs even when access was refused or the update failed, so the grid is reread from
            // the database in every case.
            performSQLookup();

            if (columnSorted != null)
            {
                // Looked up by name in the reloaded grid and sorted again with the captured
                // direction.
                columnSorted = secondaryIssuesGrid.Columns[nameSorted];
                secondaryIssuesGrid.Sort(columnSorted, direction);
            }

            // The selection comes back by issue ID, since the reload and re-sort can move the
            // comment to another position.
            foreach (DataGridViewRow row in secondaryIssuesGrid.Rows)
            {
                if (row.Cells[0].Value.ToString() == prevIssueID)
                    prevSelectedIndex = row.Index;
            }
            // If no reloaded row carries the saved ID, the index captured before the reload is
            // used instead.
            secondaryIssuesGrid.Rows[prevSelectedIndex].Selected = true;
            // Restores the earlier scroll position after the selection, so the view does not jump
            // to the selected row.
            secondaryIssuesGrid.FirstDisplayedScrollingRowIndex = scrollIndex;
            secondaryIssuesGrid.ResumeLayout();

            updateParentTicket();


        }

        /// <summary>
        /// Inserts the text box contents as a new secondary issue for this ticket, recording the
        /// current Windows user as uploader. The grid reloads only when the insert succeeds, while
        /// the parent is refreshed whether or not access was allowed or the insert failed.
        /// </summary>
        private void CustomAddBtn_Click(object sender, EventArgs e)
        {



            m_sqlConnectionConstants.MakeSQLConnectionString();
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();
            if (allowSQLAccess == true)
            {

                string sqlInstance = m_sqlConnectionConstants.ReturnSQLConnectionString();
                try
                {




                    using (SqlConnection myConnection = new SqlConnection(sqlInstance))
                    {
                        myConnection.Open();

                        SqlCommand myCommand = new SqlCommand("fst_CreateNewSecondaryIssueFST", myConnection);
                        myCommand.CommandType = CommandType.StoredProcedure;

                        myCommand.Parameters.Add(new SqlParameter("@RelatedTicketID", m_ticketID));
                        myCommand.Parameters.Add(new SqlParameter("@InSecondaryIssueText", CustomIssueBox.Text.ToString()));

                        WindowsIdentity identity = WindowsIdentity.GetCurrent();


                        // Removes a fixed domain prefix from the account name, so an account in
                        // that domain is stored as just its user part and names from other domains
                        // pass through whole.
                        myCommand.Parameters.Add(new SqlParameter("@IssueUploader", identity.Name.ToString().Replace("RENTADEX\\", "")));
                        //execute the procedure
                        myCommand.ExecuteNonQuery();


                    }
                    performSQLookup();
                }
                catch
                {
                    MessageBox.Show("Error with Adding Secondary Issue, please inform Engineering");

                }
            }

            updateParentTicket();

        }
        
                /// <summary>
                /// Keeps the add button enabled only while the box holds text; whitespace alone
                /// counts as text here.
                /// </summary>
                private void CustomIssueBox_TextChanged(object sender, EventArgs e)
        {
            if (CustomIssueBox.Text.Length > 0)
            {
                CustomAddBtn.Enabled = true;
            }
            else
            {
                CustomAddBtn.Enabled = false;
            }
        }

        private void secondaryIssuesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void secondaryIssuesrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Sends the selected row's comment text to the suggestion procedure; nothing in the grid
        /// changes and no reload follows. The button's enabled state comes from the selection
        /// handler.
        /// </summary>
        private void SuggestCommentBtn_Click(object sender, EventArgs e)
        {
            var row = secondaryIssuesGrid.SelectedRows[0];
            if (secondaryIssuesGrid.SelectedRows.Count > 0)
            {
                row = secondaryIssuesGrid.SelectedRows[0];
                if (!String.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                {

                    m_sqlConnectionConstants.MakeSQLConnectionString();
                    allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();
                    if (allowSQLAccess == true)
                    {

                        string sqlInstance = m_sqlConnectionConstants.ReturnSQLConnectionString();
                        try
                        {
                            using (SqlConnection myConnection = new SqlConnection(sqlInstance))
                            {
                                myConnection.Open();

                                SqlCommand myCommand = new SqlCommand("fst_SuggestCommonIssue", myConnection);
                                myCommand.CommandType = CommandType.StoredProcedure;

                                myCommand.Parameters.Add(new SqlParameter("@TicketText", row.Cells[1].Value.ToString()));
                                //execute the procedure
                                myCommand.ExecuteNonQuery();


                            }
                        }
                        catch (Exception ex)
                        {

                            // A duplicate-key error is ignored without a message, so suggesting
                            // text that is already stored looks like a success; any other
                            // exception is shown in full.
                            if (!ex.ToString().Contains("duplicate key"))
                            {
                                MessageBox.Show(ex.ToString());
                            }
                        }
                    }



                }
            }
        }

        /// <summary>
        /// Refreshes the parent on close so it reflects any toggles or additions made here, in the
        /// same order as updateParentTicket.
        /// </summary>
        private void FieldServiceTrackerToolSecondaryAdvanced_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_parentServiceTracker.performSQLLookup();
            m_parentServiceTracker.checkForFiles();
        }

        /// <summary>
        /// Reloads the parent's data and then has it check for files; called after each toggle or
        /// add attempt.
        /// </summary>
        public void updateParentTicket()
        {
            m_parentServiceTracker.performSQLLookup();
            m_parentServiceTracker.checkForFiles();
        }

    }
}
