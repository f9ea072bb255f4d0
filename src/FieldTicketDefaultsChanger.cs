/*
 * Lets a user review the suggested secondary issue texts in Field_Service_Ticket_Suggested_Text in
 * a read-only grid, and approve, deny, edit or flag each one as a solution through stored
 * procedures. performSQLookup loads the table into a fresh DataTable, binds it to the grid and
 * rebuilds the BindingSource whose Filter the four radio buttons set. Selecting a row copies its
 * text into the edit box and relabels and enables the action buttons from the row's IssueAdded and
 * IsASolution cells. Each action handler records the grid's scroll position, selected index and
 * sort, runs one stored procedure, then calls performSQLookup and restores sort, selection and
 * scroll by position.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace FieldServiceTool
{
    /// <summary>
    /// Edits Db values used in the app, most commonly used to edit entries in the secondary issue table
    /// </summary>
    public partial class FieldTicketDefaultsChanger : Form
    {
        /// <summary>
        /// Refreshed from SQLConnectionConstants before each database action; when it is false, the
        /// write handlers skip their stored procedure but still reload.
        /// </summary>
        private Boolean allowSQLAccess;

        /// <summary>
        /// Created once in the constructor and asked again for the connection string and access
        /// flag before every query.
        /// </summary>
        private SQLConnectionConstants m_sqlConnectionConstants;
        /// <summary>
        /// Overwritten with the current connection string just before each connection is opened.
        /// </summary>
        private string m_sqlConnectionString;
        /// <summary>
        /// Replaced by each performSQLookup over that call's DataTable; the radio button handlers
        /// write its Filter.
        /// </summary>
        private BindingSource bs;

        public FieldTicketDefaultsChanger()
        {
            InitializeComponent();

            m_sqlConnectionConstants = new SQLConnectionConstants();
            m_sqlConnectionConstants.MakeSQLConnectionString();

            performSQLookup();
            if (commentsDefaultGrid.SelectedRows.Count >= 1)
            {
                commentsDefaultGrid.Columns[0].Visible = false;
            }

            // This must come after performSQLookup: checking the button fires
            // NewCommentsOnlyRadioBtn_CheckedChanged, which writes bs.Filter and needs the
            // BindingSource the lookup creates.
            NewCommentsOnlyRadioBtn.Checked = true;

            
        }
        /// <summary>
        /// Specialized function to load field ticket default values
        /// </summary>
        public void performSQLookup()
        {
            // Each lookup asks SQLConnectionConstants afresh for the access flag and connection
            // string rather than reusing the stored fields.
            m_sqlConnectionConstants.MakeSQLConnectionString();
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

            m_sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();

            using (SqlConnection conn = new SqlConnection(m_sqlConnectionString))
            {
                // Pumps pending window messages so the form can repaint before the query runs.
                Application.DoEvents();

                // A new table per lookup, so rows from an earlier load are never mixed into the
                // result.
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Clear();
                // The BindingSource is replaced on every lookup, and the radio button handlers
                // filter it. It must exist before any of them fire, or they throw on a null bs.
                // Its filter is carried to the new one once the table has its columns.
                string filter = (bs != null) ? bs.Filter : "";
                bs = new BindingSource();
                bs.DataSource = dt;
                // The column order here fixes the cell indexes used throughout the form: 0
                // PromotionIssueID, 1 IssueText, 2 IsASolution, 3 IssueAdded, 4 IssueInteracted.
                String sql = "SELECT Field_Service_Ticket_Suggested_Text.PromotionIssueID,  Field_Service_Ticket_Suggested_Text.IssueText,Field_Service_Ticket_Suggested_Text.IsASolution, Field_Service_Ticket_Suggested_Text.IssueAdded, Field_Service_Ticket_Suggested_Text.IssueInteracted ";
                sql += "FROM Field_Service_Ticket_Suggested_Text  ";


                try
                {
                    // The enclosing using block disposes the connection, which closes it even when
                    // a later step throws.
                    conn.Open();

                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sql;


                    SqlDataAdapter da = new SqlDataAdapter();


                    da.SelectCommand = cmd;
                    // Fill adds the rows and creates the five columns from the query's schema, so
                    // the columns exist even when no rows come back.
                    da.Fill(dt);

                    // Both branches bind the grid to the same table. The grid's columns are
                    // generated from that binding, so the column settings below can only run after
                    // it.
                    if (commentsDefaultGrid.SelectedRows.Count >= 1)
                    {
                        commentsDefaultGrid.DataSource = dt;
                        commentsDefaultGrid.Columns[0].Visible = false;
                        commentsDefaultGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        commentsDefaultGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;

                    }
                    else
                    {
                        commentsDefaultGrid.DataSource = dt;

                    }
                    // Hides PromotionIssueID, which stays in each row for the stored procedure
                    // calls. IssueText is stretched across the spare width, and the IsASolution
                    // column becomes sortable by header click.
                    commentsDefaultGrid.Columns[0].Visible = false;
                    commentsDefaultGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    commentsDefaultGrid.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
                    // Restores the filter saved from the previous BindingSource. If anything above
                    // throws, this line is skipped and the new BindingSource has no filter.
                    bs.Filter = filter;


                }
                catch (Exception ex)
                {
                    // Failures from opening, filling or configuring columns end here with the full
                    // exception text. If opening or filling fails, the grid keeps its earlier
                    // binding.
                    MessageBox.Show("Sql Error Getting Active Secondary Issues Please Check your Connection and Try again\n\n" + ex.ToString());
                }
            }

        }

        /// <summary>
        /// Toggles the selected comment. A row whose IssueAdded cell (index 3) reads True is denied
        /// and any other row is approved, which matches the label SelectionChanged gives the
        /// button. Blank or DBNull text, which ToString turns into an empty string, does nothing.
        /// </summary>
        private void ConfirmCommentButton_Click(object sender, EventArgs e)
        {
            if (commentsDefaultGrid.SelectedRows.Count > 0)
            {
                DataGridViewRow row = commentsDefaultGrid.SelectedRows[0];
               
                    row = commentsDefaultGrid.SelectedRows[0];
                    if (!String.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                    {
                    if (row.Cells[3].Value.ToString() == "True")
                    {
                        rejectComment();

                    }
                    else
                    {
                        acceptComment();
                    }
                    }
                
            }
        }

        /// <summary>
        /// adds a new comment to the active allowed secondary issues list
        /// </summary>
        public void acceptComment()
        {
            // Calls fst_ApproveCommonIssue for the selected row, then reloads the grid and puts
            // the sort, selection and scroll back where they were.
            if (commentsDefaultGrid.SelectedRows.Count > 0)
            {
                DataGridViewRow row = commentsDefaultGrid.SelectedRows[0];

                row = commentsDefaultGrid.SelectedRows[0];
                if (!String.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                {
                    commentsDefaultGrid.SuspendLayout();
                    // These are captured before the reload, because performSQLookup rebinds the
                    // grid and loses them. Example: the grid is sorted on IsASolution descending,
                    // row 4 is selected and row 2 is at the top. Afterwards the grid is sorted the
                    // same way, row 4 is selected and row 2 is scrolled to the top.
                    int firstRow = commentsDefaultGrid.FirstDisplayedScrollingRowIndex;
                    int previousSelectedIndex = commentsDefaultGrid.SelectedRows[0].Index;
                    DataGridViewColumn sortedColumn = commentsDefaultGrid.SortedColumn;
                    String sortOn = "";
                    ListSortDirection sortdirection = ListSortDirection.Ascending;

                    if (sortedColumn != null) // Column sorting 
                    {
                        sortOn = commentsDefaultGrid.SortedColumn.Name.ToString();
                        // SortedColumn is non-null only while the grid is sorted, so any order
                        // other than Ascending is taken as Descending.
                        if (commentsDefaultGrid.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                            sortdirection = System.ComponentModel.ListSortDirection.Ascending;
                        else
                            sortdirection = System.ComponentModel.ListSortDirection.Descending;
                    }

                    if (commentsDefaultGrid.SelectedRows.Count > 0)
                    {

                        row = commentsDefaultGrid.SelectedRows[0];
                        if (!String.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                        {

                            m_sqlConnectionConstants.MakeSQLConnectionString();
                            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

                            // When access is not allowed, the procedure is skipped but the grid is
                            // still reloaded below.
                            if (allowSQLAccess)
                            {
                                m_sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();

                                try
                                {


                                    using (SqlConnection conn = new SqlConnection(m_sqlConnectionString))
                                    {
                                        conn.Open();

                                        SqlCommand cmd = new SqlCommand("fst_ApproveCommonIssue", conn);
                                        cmd.CommandType = CommandType.StoredProcedure;

                                        // The ID is passed as a string, so SqlParameter infers a
                                        // character type and any conversion is left to the server.
                                        cmd.Parameters.Add(new SqlParameter("@issueID", row.Cells[0].Value.ToString()));

                                        cmd.Parameters.Add("@issueText", SqlDbType.VarChar).Value = row.Cells[1].Value.ToString();



                                        cmd.ExecuteNonQuery();

                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure whose text contains duplicate key is dropped
                                    // without a message, and any other failure is shown in full.
                                    // The reload runs in both cases.
                                    if (!ex.ToString().Contains("duplicate key"))
                                    {
                                        MessageBox.Show(ex.ToString());

                                    }

                                }
                            }

                        }
                    }

                    // Runs whether the write succeeded, failed or was skipped, so the grid always
                    // shows the table's current rows afterwards.
                    performSQLookup();

                    if (sortedColumn != null) // Column sorting 
                    {
                        // The reload regenerates the grid's columns, so the sorted column is
                        // looked up again by its saved name.
                        sortedColumn = commentsDefaultGrid.Columns[sortOn];
                        commentsDefaultGrid.Sort(sortedColumn, sortdirection);

                    }

                    // Guards the reselect against a result after the reload, filtered again,
                    // that no longer reaches the previous position.
                    if (commentsDefaultGrid.RowCount > previousSelectedIndex)
                    {

                        // The selection is restored by row position rather than by issue ID.
                        commentsDefaultGrid.Rows[(previousSelectedIndex)].Selected = true;
                        commentsDefaultGrid.FirstDisplayedScrollingRowIndex = firstRow;

                    }
                    commentsDefaultGrid.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// removes a comment from the active allowed secondary issues list
        /// </summary>
        public void rejectComment()
        {
            // Follows the same flow as acceptComment but calls fst_DenyCommonIssue.
            // ConfirmCommentButton_Click chooses this method for rows whose IssueAdded reads True.
            if (commentsDefaultGrid.SelectedRows.Count > 0)
            {
                DataGridViewRow row = commentsDefaultGrid.SelectedRows[0];

                row = commentsDefaultGrid.SelectedRows[0];
                if (!String.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                {
                    commentsDefaultGrid.SuspendLayout();
                    int firstRow = commentsDefaultGrid.FirstDisplayedScrollingRowIndex;
                    int previousSelectedIndex = commentsDefaultGrid.SelectedRows[0].Index;
                    DataGridViewColumn sortedColumn = commentsDefaultGrid.SortedColumn;
                    String sortOn = "";
                    ListSortDirection sortdirection = ListSortDirection.Ascending;

                    if (sortedColumn != null) // Column sorting 
                    {
                        sortOn = commentsDefaultGrid.SortedColumn.Name.ToString();
                        if (commentsDefaultGrid.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                            sortdirection = System.ComponentModel.ListSortDirection.Ascending;
                        else
                            sortdirection = System.ComponentModel.ListSortDirection.Descending;
                    }

                    if (commentsDefaultGrid.SelectedRows.Count > 0)
                    {

                        row = commentsDefaultGrid.SelectedRows[0];
                        if (!String.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                        {

                            m_sqlConnectionConstants.MakeSQLConnectionString();
                            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

                            if (allowSQLAccess)
                            {
                                m_sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();

                                try
                                {



                                    using (SqlConnection conn = new SqlConnection(m_sqlConnectionString))
                                    {
                                        conn.Open();

                                        SqlCommand cmd = new SqlCommand("fst_DenyCommonIssue", conn);
                                        cmd.CommandType = CommandType.StoredProcedure;

                                        cmd.Parameters.Add(new SqlParameter("@issueID", row.Cells[0].Value.ToString()));

                                        cmd.Parameters.Add("@issueText", SqlDbType.VarChar).Value = row.Cells[1].Value.ToString();



                                        cmd.ExecuteNonQuery();

                                    }
                                }
                                catch (Exception ex)
                                {
                                    // As in acceptComment, duplicate key failures are silent and
                                    // other failures are shown.
                                    if (!ex.ToString().Contains("duplicate key"))
                                    {
                                        MessageBox.Show(ex.ToString());

                                    }

                                }
                            }

                        }
                    }

                    // Reloads after the attempt, whatever its outcome, before the saved sort and
                    // position are reapplied.
                    performSQLookup();

                    if (sortedColumn != null) // Column sorting 
                    {
                        sortedColumn = commentsDefaultGrid.Columns[sortOn];
                        commentsDefaultGrid.Sort(sortedColumn, sortdirection);

                    }

                    // Reselects only when the reloaded grid still has a row at the old index. For
                    // example, with 3 rows an old index of 3 is skipped.
                    if (commentsDefaultGrid.RowCount > previousSelectedIndex)
                    {

                        commentsDefaultGrid.Rows[(previousSelectedIndex)].Selected = true;
                        commentsDefaultGrid.FirstDisplayedScrollingRowIndex = firstRow;

                    }
                    commentsDefaultGrid.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Replaces the selected comment's text with ItemTextEdited's text through
        /// fst_EditCommonIssue, which receives the ID and both the old and the new text. It then
        /// reloads and restores sort, selection and scroll.
        /// </summary>
        private void EditCommentButton_Click(object sender, EventArgs e)
        {
            // Returning here keeps the SelectedRows[0] reads below from running when nothing is
            // selected.
            if (commentsDefaultGrid.SelectedRows.Count == 0)
            {
                return;
            }

            commentsDefaultGrid.SuspendLayout();
            int firstRow = commentsDefaultGrid.FirstDisplayedScrollingRowIndex;
            int previousSelectedIndex = commentsDefaultGrid.SelectedRows[0].Index;
            DataGridViewColumn sortedColumn = commentsDefaultGrid.SortedColumn;
            DataGridViewRow row = commentsDefaultGrid.SelectedRows[0];

            string sortOn = "";
            System.ComponentModel.ListSortDirection sortdirection = ListSortDirection.Ascending;
            if (sortedColumn != null) // Column sorting 
            {
                sortOn = commentsDefaultGrid.SortedColumn.Name.ToString();
                if (commentsDefaultGrid.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                    sortdirection = System.ComponentModel.ListSortDirection.Ascending;
                else
                    sortdirection = System.ComponentModel.ListSortDirection.Descending;
            }

            if (commentsDefaultGrid.SelectedRows.Count > 0)
            {

                row = commentsDefaultGrid.SelectedRows[0];
                if (!String.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                {

                    m_sqlConnectionConstants.MakeSQLConnectionString();
                    allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

                    if (allowSQLAccess)
                    {
                        m_sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();

                        try
                        {


                            using (SqlConnection conn = new SqlConnection(m_sqlConnectionString))
                            {
                                conn.Open();

                                SqlCommand cmd = new SqlCommand("fst_EditCommonIssue", conn);
                                cmd.CommandType = CommandType.StoredProcedure;

                                cmd.Parameters.Add(new SqlParameter("@issueID", row.Cells[0].Value.ToString()));

                                cmd.Parameters.Add("@issueTextOld", SqlDbType.VarChar).Value = row.Cells[1].Value.ToString();

                                // ItemTextEdited's MaxLength limits the new text to 100
                                // characters, and the text is sent as typed, without trimming.
                                cmd.Parameters.Add("@issueTextNew", SqlDbType.VarChar).Value = ItemTextEdited.Text;


                                cmd.ExecuteNonQuery();

                            }
                        }
                        catch (Exception ex)
                        {
                            // Here a duplicate key failure is reported as the new text already
                            // existing, and the edit is not saved.
                            if (!ex.ToString().Contains("duplicate key"))
                            {
                                MessageBox.Show(ex.ToString());

                            }
                            else
                            {
                                MessageBox.Show("Comment Text Already Exists. Edit Not Saved.");
                            }

                        }
                    }

                }
            }

            // Reloads whether the edit was saved or not, so the grid shows the text actually
            // stored.
            performSQLookup();

            if (sortedColumn != null) // Column sorting 
            {
                sortedColumn = commentsDefaultGrid.Columns[sortOn];
                commentsDefaultGrid.Sort(sortedColumn, sortdirection);

            }

                // Reselects the old position directly, so that index must still exist in the
                // reloaded grid.
                commentsDefaultGrid.Rows[(previousSelectedIndex)].Selected = true;
                commentsDefaultGrid.FirstDisplayedScrollingRowIndex = firstRow;
                commentsDefaultGrid.ResumeLayout();
            }

        /// <summary>
        /// Shows rows never acted on, where IssueInteracted is false. Each filter handler runs on
        /// every CheckedChanged, including when its own button is being unchecked.
        /// </summary>
        private void NewCommentsOnlyRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            bs.Filter = "IssueInteracted = 'False'";
        }

        /// <summary>
        /// An empty filter lets every row through.
        /// </summary>
        private void AllComments_CheckedChanged(object sender, EventArgs e)
        {
            bs.Filter = "";
        }

        /// <summary>
        /// Accepted means IssueAdded is true, whatever the value of IssueInteracted.
        /// </summary>
        private void AcceptedCommentsOnlyRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            bs.Filter = "IssueAdded = 'True'";
        }

        private void RejectedCommentsOnlyRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Rejected rows were acted on but not added. A row with both IssueAdded and
            // IssueInteracted false counts as new instead.
            bs.Filter = "IssueAdded = 'False' AND IssueInteracted = 'True'";
        }

        /// <summary>
        /// Keeps the buttons and edit box in step with the selected row. An added row (cell 3 True)
        /// offers Reject and the solution toggle, labelled from cell 2 (IsASolution). Any other row
        /// offers Approve with the toggle disabled, and blank text or no selection disables
        /// everything.
        /// </summary>
        private void commentsDefaultGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (commentsDefaultGrid.SelectedRows.Count > 0)
            {
                DataGridViewRow row = commentsDefaultGrid.SelectedRows[0];

                row = commentsDefaultGrid.SelectedRows[0];
                if (!String.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                {
                    // Setting the text fires ItemTextEdited_TextChanged, which also sets
                    // EditCommentButton.Enabled.
                    ItemTextEdited.Text = row.Cells[1].Value.ToString();

                    EditCommentButton.Enabled = true;

                    if (row.Cells[3].Value.ToString() == "True")
                    {
                        ConfirmCommentButton.Text = "Reject Comment";
                        ConfirmCommentButton.Enabled = true;

                        if (row.Cells[2].Value.ToString() == "True")
                        {
                            MarkComment.Enabled = true;
                            MarkComment.Text = "Set comment as not solution";

                        }
                        else
                        {
                            MarkComment.Enabled = true;
                            MarkComment.Text = "Set comment as solution";

                        }

                    }
                    else
                    {
                        ConfirmCommentButton.Text = "Approve Comment";
                        ConfirmCommentButton.Enabled = true;
                        MarkComment.Enabled = false;
                        MarkComment.Text = "Set comment as solution";



                    }

                }
                else
                {
                    ConfirmCommentButton.Text = "Invalid Comment";
                    ConfirmCommentButton.Enabled = false;
                    ItemTextEdited.Text = "";
                    EditCommentButton.Enabled = false;
                    MarkComment.Enabled = false;
                    MarkComment.Text = "Invalid Comment";

                }

            }
            else
            {
                ConfirmCommentButton.Text = "No Comment Selected";
                // Clearing the edit box fires TextChanged as well, which disables
                // EditCommentButton before the next line does.
                ItemTextEdited.Text = "";
                ConfirmCommentButton.Enabled = false;
                EditCommentButton.Enabled = false;
                MarkComment.Enabled = false;

            }


        }

        /// <summary>
        /// Any non-empty text enables editing, including whitespace only.
        /// </summary>
        private void ItemTextEdited_TextChanged(object sender, EventArgs e)
        {
            if (ItemTextEdited.Text.Length > 0)
            {
                EditCommentButton.Enabled = true;
            }
            else
            {
                EditCommentButton.Enabled = false;
            }
        }

        /// <summary>
        /// Flips the selected comment's IsASolution flag through fst_Mark_Secondary_Type, then
        /// reloads and restores sort, selection and scroll. SelectionChanged enables this button
        /// only for rows whose IssueAdded reads True.
        /// </summary>
        private void MarkComment_Click(object sender, EventArgs e)
        {
            commentsDefaultGrid.SuspendLayout();
            int firstRow = commentsDefaultGrid.FirstDisplayedScrollingRowIndex;
            // SelectedRows[0] is read before any selection check, so this relies on the button
            // being enabled only while a row is selected.
            int previousSelectedIndex = commentsDefaultGrid.SelectedRows[0].Index;
            DataGridViewColumn sortedColumn = commentsDefaultGrid.SortedColumn;
            DataGridViewRow row = commentsDefaultGrid.SelectedRows[0];

            string sortOn = "";
            System.ComponentModel.ListSortDirection sortdirection = ListSortDirection.Ascending;
            if (sortedColumn != null) // Column sorting 
            {
                sortOn = commentsDefaultGrid.SortedColumn.Name.ToString();
                if (commentsDefaultGrid.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                    sortdirection = System.ComponentModel.ListSortDirection.Ascending;
                else
                    sortdirection = System.ComponentModel.ListSortDirection.Descending;
            }

            if (commentsDefaultGrid.SelectedRows.Count > 0)
            {

                row = commentsDefaultGrid.SelectedRows[0];
                if (!String.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                {

                    m_sqlConnectionConstants.MakeSQLConnectionString();
                    allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

                    if (allowSQLAccess)
                    {
                        m_sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();

                        try
                        {

                           

                            using (SqlConnection conn = new SqlConnection(m_sqlConnectionString))
                            {
                                // The toggle works from the cell's text. A value of True gives
                                // isSolution true, so @IsSolution is sent as 0; anything else,
                                // including DBNull, sends 1.
                                Boolean isSolution = (row.Cells[2].Value.ToString() == "True");

                                conn.Open();

                                SqlCommand cmd = new SqlCommand("fst_Mark_Secondary_Type", conn);
                                cmd.CommandType = CommandType.StoredProcedure;

                                cmd.Parameters.Add("@IsSolution", SqlDbType.Bit).Value = !isSolution;

                                cmd.Parameters.Add(new SqlParameter("@issueID", row.Cells[0].Value.ToString()));

                                cmd.Parameters.Add("@issueText", SqlDbType.VarChar).Value = row.Cells[1].Value.ToString();



                                cmd.ExecuteNonQuery();

                            }
                        }
                        catch (Exception ex)
                        {
                            // Duplicate key failures are silent here, as in the approve and deny
                            // paths.
                            if (!ex.ToString().Contains("duplicate key"))
                            {
                                MessageBox.Show(ex.ToString());

                            }

                        }
                    }

                }
            }

            performSQLookup();

            if (sortedColumn != null) // Column sorting 
            {
                sortedColumn = commentsDefaultGrid.Columns[sortOn];
                commentsDefaultGrid.Sort(sortedColumn, sortdirection);

            }

            // Reselects the old position directly, so that index must still exist in the reloaded
            // grid.
            commentsDefaultGrid.Rows[(previousSelectedIndex)].Selected = true;
            commentsDefaultGrid.FirstDisplayedScrollingRowIndex = firstRow;
            commentsDefaultGrid.ResumeLayout();
        }
    }
}
