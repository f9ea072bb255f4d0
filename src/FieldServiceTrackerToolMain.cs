/*
 * Loads service tickets from SQL Server into a DataTable shown in TicketGridView, then adds one
 * text column per active person found on any ticket. The serial-number box, the two date
 * checkboxes and pickers, and the three resolved radio buttons each store one filter expression in
 * a field, and setFilters joins the non-empty ones with AND into the filter of bs. A refresh runs
 * saveSortData, performSQLLookup, LookupUserSQLAccess and loadSortData in that order, so the sort
 * column, direction, selected cell and scroll position survive the reload. The form also opens
 * ticket windows, keeps them in two lists so it can close them when it closes, and reads and
 * writes the current user's email preference through stored procedures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Windows.Forms;

namespace FieldServiceTool
{
    public partial class FieldServiceTrackerToolMain : Form
    {
        /// <summary>
        /// Read again from SQLConnectionConstants before each database use, so it is only a copy of
        /// the latest answer, not a fixed setting.
        /// </summary>
        bool allowSQLAccess = false;
        SQLConnectionConstants m_sqlConnectionConstants;
        private string m_sqlConnectionString;

        private bool canDoCompareCheck = false;
        /// <summary>
        /// Replaced with a new BindingSource on every lookup; setFilters writes its filter, so it
        /// has to exist before any filter handler runs.
        /// </summary>
        private BindingSource bs;

        /// <summary>
        /// Each of these four holds one filter expression or an empty or null string; null until
        /// its control first changes, which setFilters treats the same as empty.
        /// </summary>
        string BoilerNumberFilter;
        string EarlyDateFilter;
        string EndDateFilter;
        string resolvedFilter;

        /// <summary>
        /// Every child form opened from here is added, and none are removed, so FormClosing can
        /// close whatever is still open.
        /// </summary>
        List<SubmitNewTicket> submitNewTicketList;
        List<FieldServiceTrackerTool> fieldServiceTrackerToolList;


        
        /// <summary>
        /// Sort and selection state carried from saveSortData to loadSortData across a reload.
        /// </summary>
        int currentVal = 0;
        int indexSelectedRow = 0;
        int indexSelectedColumn = 0;
        DataGridViewColumn mycol;
        string colName;
        DataGridViewCell SelectedCell;
        DataGridViewRow selectedRow;
        ListSortDirection direction = ListSortDirection.Ascending;



        /// <summary>
        /// Must be followed by loadSortData, which resumes the layout suspended here and puts the
        /// saved state back.
        /// </summary>
        public void saveSortData()
        {
            TicketGridView.SuspendLayout();
            //save index of column and row that was selected
            //and save the index of the first displayed row.
            currentVal = TicketGridView.FirstDisplayedScrollingRowIndex;
            // A list that shows no row has no selected cell; the cell saved last is kept.
            if (TicketGridView.SelectedCells.Count > 0)
            {
                SelectedCell = TicketGridView.SelectedCells[0];
                indexSelectedRow = SelectedCell.RowIndex;
                indexSelectedColumn = SelectedCell.ColumnIndex;
            }

            //Get the column information about the sorted column.
            mycol = TicketGridView.SortedColumn;
            // Reset before reading, so a grid with no sorted column leaves mycol null and
            // loadSortData skips the re-sort.
            colName = "";
            direction = ListSortDirection.Ascending;

            if(mycol != null)
            {
                //Get the column name and sort direction.
                colName = TicketGridView.SortedColumn.Name.ToString();
                // Any sort order other than Ascending is kept as Descending.
                if (TicketGridView.SortOrder == System.Windows.Forms.SortOrder.Ascending)
                {
                    direction = ListSortDirection.Ascending;
                }
                else
                {
                    direction = ListSortDirection.Descending;
                }
            }
        }

        public void loadSortData()
        {
            try
            {
                if ((mycol != null) && (TicketGridView != null))
                {
                    // The reload binds a new table, so the column is looked up again by its saved
                    // name rather than reusing the old column object.
                    mycol = TicketGridView.Columns[colName];
                    TicketGridView.Sort(mycol, direction);
                }
                if (TicketGridView != null)
                {
                    // The selection is restored only when the saved indices still fit; with 5 rows
                    // left, a saved row index of 7 leaves the selection and scroll position as the
                    // reload set them.
                    if((TicketGridView.ColumnCount > indexSelectedColumn) && (TicketGridView.RowCount > indexSelectedRow))
                    {
                        TicketGridView[indexSelectedColumn, indexSelectedRow].Selected = true;
                        TicketGridView.FirstDisplayedScrollingRowIndex = currentVal;
                    }
                }
            }
            catch(Exception E1)
            {
            }
            // Ends the layout suspension that saveSortData began.
            TicketGridView.ResumeLayout();
        }


        /// <summary>
        /// If SQL access is not allowed the ticket buttons are disabled and the grid stays empty,
        /// but the filter controls still work on the empty BindingSource.
        /// </summary>
        public FieldServiceTrackerToolMain()
        {

            InitializeComponent();
            m_sqlConnectionConstants = new SQLConnectionConstants();
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();
            m_sqlConnectionConstants.MakeSQLConnectionString();

            if (allowSQLAccess == false)
            {
                newTicketButton.Enabled = false;
                OpenIncidentButton.Enabled = false;
                // The filter handlers below still set bs.Filter.
                bs = new BindingSource();
            }
            else
            {
                performSQLLookup();
            }
            
            submitNewTicketList = new List<SubmitNewTicket>();
            fieldServiceTrackerToolList = new List<FieldServiceTrackerTool>();
            // Only a loaded table produces columns; column 0 is TicketID from the query, so the
            // newest ticket numbers come first.
            if (TicketGridView.ColumnCount > 0)
            TicketGridView.Sort(TicketGridView.Columns[0],ListSortDirection.Descending);
            // Setting Value raises dateTimeaAfterPicker_ValueChanged, which builds the after
            // filter and ticks checkBox1; the default becomes one day before now.
            dateTimeaAfterPicker.Value = dateTimeaAfterPicker.Value.Subtract(new TimeSpan(24, 0, 0));
            // Unticking raises checkBox1_CheckedChanged, which clears the after filter that the
            // line above turned on, so the form opens unfiltered.
            checkBox1.Checked = false;
        }

        /// <summary>
        /// First fills a new table with one row per ticket, then queries the active persons of each
        /// grid row one ticket at a time, and finally applies the stored filters to the new data.
        /// </summary>
        public void performSQLLookup()
        {
            m_sqlConnectionConstants.MakeSQLConnectionString();
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

            if (allowSQLAccess == true)
            {
                String connectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();
                try
                {
                    using (SqlConnection sqlConnection = new SqlConnection(connectionString))
                    {
                        // Handles pending window messages so the form keeps painting while the
                        // queries run.
                        System.Windows.Forms.Application.DoEvents();
                        DataTable table = new DataTable();
                        table.Clear();

                        // TICKETS
                        bs = new BindingSource();
                        bs.DataSource = table;

                        // The eight selected columns are indices 0 to 7 in the grid, which is why
                        // person columns start at index 8 below.
                        string queryActiveTicketSettings = "SELECT Field_Service_Tickets.TicketID, Data_Unit_Info.BoilerSerialNumber, Field_Service_Tickets.Site, Boiler_Controllers.BoilerControllerText, Field_Service_Tickets.PrimaryIssue, Field_Service_Tickets.Resolved, Field_Service_Tickets.DateOpen, Field_Service_Tickets.DateClosed ";
                        queryActiveTicketSettings += "FROM Field_Service_Tickets Inner Join Data_Unit_Info  on Field_Service_Tickets.BoilerSerialIndex = Data_Unit_Info.BoilerSerialIndex ";
                        queryActiveTicketSettings += "Inner Join Boiler_Controllers on Data_Unit_Info.BoilerControllerIndex = Boiler_Controllers.BoilerControllerIndex";
                        
                        try
                        {
                            sqlConnection.Open();
                            SqlCommand sqlCommand = sqlConnection.CreateCommand();
                            sqlCommand.CommandType = CommandType.Text;
                            sqlCommand.CommandText = queryActiveTicketSettings;
                            SqlDataAdapter da = new SqlDataAdapter();

                            da.SelectCommand = sqlCommand;
                            da.Fill(table);

                            if (table.Rows.Count >= 1)
                            {
                                // The grid is bound to the table itself. A filter set through bs
                                // acts on the table's default view, which the grid also shows.
                                TicketGridView.DataSource = table;
                                TicketGridView.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                                TicketGridView.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
                                //search the current tickets to find all the persons working on each ticket
                            }
                            else
                            {
                                // The empty table is shown too, so the list and its filters do not keep the old rows.
                                TicketGridView.DataSource = table;
                                MessageBox.Show("No Active Tickets Were Found. Please Inform Engineering");
                            }
                            // Also reloads the email checkbox, so refreshToolMainCommand loads it
                            // a second time.
                            LookupUserSQLAccess();                            
                        }
                        catch (Exception E1)
                        {
                            MessageBox.Show("Sql Error Getting Active Tickets List Please Check your Connection and Try again\n\n" + E1.ToString());
                        }
                    }


                    // Opens a separate connection and query for each row, with the row's TicketID
                    // as the parameter.
                    for (int i = 0; i < TicketGridView.Rows.Count; i++)
                    {
                        using (SqlConnection sqlConnection = new SqlConnection(connectionString))
                        {
                            System.Windows.Forms.Application.DoEvents();
                            DataTable table = (DataTable)TicketGridView.DataSource;
                            string queryNewPersons = "SELECT PersonLookup.RealName ";
                            queryNewPersons += "FROM Field_Service_Ticket_Personelle_Activity INNER JOIN PersonLookup ON ";
                            queryNewPersons += "Field_Service_Ticket_Personelle_Activity.PersonelleID = PersonLookup.PersonelleID ";
                            queryNewPersons += "Where (Field_Service_Ticket_Personelle_Activity.TicketID = @TicketID) AND ";
                            queryNewPersons += "(Field_Service_Ticket_Personelle_Activity.StillActive = 'True')";
                            try
                            {
                                sqlConnection.Open();
                                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                                sqlCommand.CommandType = CommandType.Text;
                                sqlCommand.CommandText = queryNewPersons;
                                sqlCommand.Parameters.AddWithValue("@TicketID", TicketGridView.Rows[i].Cells[0].Value.ToString());
                                SqlDataReader sqlReader = sqlCommand.ExecuteReader();

                                int idxPersonIndex = -1;
                                // Index of the first column after the eight from the ticket query.
                                int idxstart = 8;
                                try
                                {
                                    while (sqlReader.Read())
                                    {
                                        if (sqlReader.HasRows == true)
                                        {
                                            idxPersonIndex = idxPersonIndex + 1;
                                            // Adds a column only when this ticket has more persons
                                            // than the grid has person columns. Example: ticket A
                                            // has 2 persons with 8 columns: 8-8 <= 0 adds "Active
                                            // User: 1", 9-8 <= 1 adds "Active User: 2"; ticket B
                                            // with 1 person finds 10-8 <= 0 false and just fills
                                            // column 8.
                                            if (TicketGridView.ColumnCount - idxstart <= idxPersonIndex)
                                            {
                                                string activeUser = "Active User: " + ((idxPersonIndex)+1).ToString();
                                                table.Columns.Add(new DataColumn(activeUser, typeof(String)));
                                                // Rebound so that the grid gets the new column (Mono's grid ignores a column added to a bound table).
                                                TicketGridView.DataSource = null;
                                                TicketGridView.DataSource = table;
                                            }
                                            // Person columns are shared by all rows, so a ticket
                                            // with fewer persons leaves its later person cells
                                            // empty.
                                            TicketGridView.Rows[i].Cells[idxstart + idxPersonIndex].Value = sqlReader.GetValue(0).ToString();
                                        }

                                    }
                                }
                                catch (Exception ERRALL)
                                {
                                    System.Windows.Forms.MessageBox.Show("Error Getting Active Persons");
                                }
                            }
                            catch (Exception E1)
                            {
                                System.Windows.Forms.MessageBox.Show("Error Getting Active Persons");
                            }
                        }
                    }
                    // The new BindingSource starts unfiltered, so the saved filter parts are applied again.
                    setFilters();
                }
                catch (Exception E1)
                {
                    System.Windows.Forms.MessageBox.Show("Error Finding Ticket List. Please refresh and try again");
                }
            }
            
        }

        #region FilterButtons 

        private void newTicketButton_Click(object sender, EventArgs e)
        {
            SubmitNewTicket newTicketFrom = new SubmitNewTicket(this);
            newTicketFrom.Show();
            submitNewTicketList.Add(newTicketFrom);
        }

        private void OpenIncidentButton_Click(object sender, EventArgs e)
        {
            openTicket();
        }

        

        /// <summary>
        /// Combines the four parts in a fixed order, putting AND only between non-empty ones.
        /// Example: serial "BoilerSerialNumber like 'A1'", no after date, a before date and
        /// "Resolved = 'False'" give "BoilerSerialNumber like 'A1' AND DateClosed &lt;= '...' AND
        /// Resolved = 'False'". With every part empty or null the filter ends up empty and all rows
        /// show.
        /// </summary>
        void setFilters()
        {
            bs.Filter = BoilerNumberFilter;
            if (!string.IsNullOrWhiteSpace(bs.Filter))
            {
                if (!string.IsNullOrWhiteSpace(EarlyDateFilter))
                {
                    bs.Filter += " AND " + EarlyDateFilter;
                }
            }
            else
            {
                bs.Filter = EarlyDateFilter;
            }

            if (!string.IsNullOrWhiteSpace(bs.Filter))
            {
                if (!string.IsNullOrWhiteSpace(EndDateFilter))
                {
                    bs.Filter += " AND " + EndDateFilter;
                }
            }
            else
            {
                // The filter is empty here, so appending gives just the end-date part; a null part
                // adds nothing.
                bs.Filter += EndDateFilter;
            }

            if (!string.IsNullOrWhiteSpace(bs.Filter))
            {
                if (!string.IsNullOrWhiteSpace(resolvedFilter))
                {
                    bs.Filter += " AND " + resolvedFilter;
                }
            }
            else
            {
                bs.Filter += resolvedFilter;
            }


        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
          // Doubling each single quote keeps the text one string literal, so O'Neil becomes
          // 'O''Neil'. Without wildcards, like matches only the whole serial number.
          if(!string.IsNullOrWhiteSpace(textBox1.Text))
            {
                BoilerNumberFilter = "BoilerSerialNumber like '" + textBox1.Text.Replace("'", "''") + "'";
            }
          else
            {
                BoilerNumberFilter = "";
            }
            
            setFilters();
        }
        
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == false)
            {
                EarlyDateFilter = "";    
            }
            else
            {
                // The date is written with DateTime.ToString in the current culture's format for
                // the filter to parse.
                EarlyDateFilter = "DateOpen >= '" + dateTimeaAfterPicker.Value.ToString() + "'";
            }
            setFilters();
        }

        private void dateTimeaAfterPicker_ValueChanged(object sender, EventArgs e)
        {
            // set the filter waiting for check update.
            EarlyDateFilter = "DateOpen >= '" + dateTimeaAfterPicker.Value.ToString() + "'";
            // If the box was unticked, ticking it runs checkBox1_CheckedChanged, which builds the
            // same filter; if it was already ticked no event fires, so the call below is what
            // applies the new date.
            checkBox1.Checked = true;
            setFilters();
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked == false)
            {
                EndDateFilter = "";
            }
            else
            {
                EndDateFilter = "DateClosed <= '" + dateTimeBeforePicker.Value.ToString() + "'";
            }

            setFilters();
        }

        private void dateTimeBeforePicker_ValueChanged(object sender, EventArgs e)
        {
            EndDateFilter = "DateClosed <= '" + dateTimeBeforePicker.Value.ToString() + "'";
            // As with the after picker, ticking an unticked box already applies the filter; the
            // next call covers a box that was already ticked.
            checkBox2.Checked = true;
            setFilters();
        }
        
        private void RefreshTickets_Click(object sender, EventArgs e)
        {
            refreshToolMainCommand();
        }



        /// <summary>
        /// saveSortData must run before the lookup replaces the table, and loadSortData after it,
        /// or the saved indices would describe the wrong data.
        /// </summary>
        public void refreshToolMainCommand()
        {
            saveSortData();
            performSQLLookup();
            LookupUserSQLAccess();
            loadSortData();
        }

        /// <summary>
        /// Writes the checkbox state as the user's preference. Setting Checked from
        /// LookupUserSQLAccess also raises this handler when the value changes, which writes the
        /// loaded value back.
        /// </summary>
        private void ChangeEmail_CheckedChanged(object sender, EventArgs e)
        {
            m_sqlConnectionConstants.MakeSQLConnectionString();
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();
            if (allowSQLAccess == true)
            {
                String connectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();
                
                try
                {
                    
                    using (var connection = new SqlConnection(connectionString))
                    {
                        connection.Open();

                        SqlCommand command = new SqlCommand("fst_ChangeEmailNotificationTicket", connection);
                        command.CommandType = CommandType.StoredProcedure;

                        WindowsIdentity user = WindowsIdentity.GetCurrent();
                        // The Windows account name has a fixed domain prefix removed, so the
                        // procedures get the bare user name.
                        command.Parameters.Add(new SqlParameter("@Personelle", user.Name.ToString().Replace(@"RENTADEX\", "")));

                        command.Parameters.Add(new SqlParameter("@enableEmail", ChangeEmail.Checked));
                        
                        command.ExecuteNonQuery();
                    }


                }
                catch 
                {
                    System.Windows.Forms.MessageBox.Show("Error with setting user email Preference. Please Try Again");
                }
            }            
        }

        public void LookupUserSQLAccess()
        {
            m_sqlConnectionConstants.MakeSQLConnectionString();
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();
            if (allowSQLAccess == true)
            {
                String connectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();

                try
                {

                    using (var connection = new SqlConnection(connectionString))
                    {
                        bool tempbool = false;
                        connection.Open();

                        SqlCommand command = new SqlCommand("fst_DoesUserWantEmails", connection);
                        command.CommandType = CommandType.StoredProcedure;

                        WindowsIdentity user = WindowsIdentity.GetCurrent();
                        command.Parameters.Add(new SqlParameter("@Personelle", user.Name.ToString().Replace(@"RENTADEX\", "")));
                        // The procedure returns the preference through this bit output parameter.
                        SqlParameter outputIdParam = new SqlParameter("@EnableEmail", System.Data.SqlDbType.Bit)
                                { Direction = System.Data.ParameterDirection.Output };
                        command.Parameters.Add(outputIdParam);

                        command.ExecuteNonQuery();

                        // A bit value prints as "True" or "False", which TryParse accepts; a
                        // DBNull result prints as an empty string, fails to parse and shows the
                        // message instead.
                        if(bool.TryParse(outputIdParam.Value.ToString(), out tempbool) == true)
                        {
                            ChangeEmail.Checked = tempbool;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Error Checking Email Notifications. Inform Engineering.");
                        }
                        
                    }


                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Error with setting user email Preference. Please Try Again");
                }
            }
        }
        #endregion
        #region Handlers

        /// <summary>
        /// Set on the first FormClosing so the child forms are closed only once, even if
        /// FormClosing is raised again.
        /// </summary>
        public bool repeatClosePrevention;
        private void FieldServiceTrackerToolMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window is hidden before the children close, so it does not stay on screen while
            // they shut down.
            this.Visible = false;
            if (repeatClosePrevention == false)
            {
                repeatClosePrevention = true;
                foreach (SubmitNewTicket newTicketForm in submitNewTicketList)
                {
                    if (newTicketForm != null)
                    {
                        newTicketForm.Close();
                        newTicketForm.Dispose();
                    }
                }

                foreach (FieldServiceTrackerTool openTicketForm in fieldServiceTrackerToolList)
                {
                    if (openTicketForm != null)
                    {
                        openTicketForm.Close();
                        openTicketForm.Dispose();
                    }
                }
            }
            

        }
        /// <summary>
        /// These handlers do not read Checked, so each one also runs when its button is being
        /// cleared, and sets its filter all the same.
        /// </summary>
        private void BothRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            resolvedFilter = "";
            setFilters();
        }

        private void UnResolveRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            resolvedFilter = "Resolved = 'False'";
            setFilters();
        }

        private void resolveRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            resolvedFilter = "Resolved = 'True'";
            setFilters();
        }

        private void OpenTicketCell(object sender, DataGridViewCellEventArgs e)
        {
            openTicket();
        }

        /// <summary>
        /// Reached from the button and from a double click; the row of the first selected cell is
        /// opened, with its column 0 value cast to int as the ticket ID.
        /// </summary>
        private void openTicket()
        {
            if (TicketGridView.SelectedCells.Count > 0)
            {
                DataGridViewRow selectedRow = TicketGridView.Rows[TicketGridView.SelectedCells[0].RowIndex];
                if (!string.IsNullOrWhiteSpace(selectedRow.Cells[0].Value.ToString()) )
                {
                    FieldServiceTrackerTool fieldTool = new FieldServiceTrackerTool((int)selectedRow.Cells[0].Value, this);
                    fieldTool.Show();
                    // The ticket form is shown before its lookup runs, and is kept in the list so
                    // FormClosing can close it.
                    fieldTool.performSQLLookup();
                    fieldServiceTrackerToolList.Add(fieldTool);
                    
                }
            }
        }

       
        #endregion


    }
}
