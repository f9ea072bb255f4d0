/*
 * Shows and edits one field service ticket. The constructor wires the drag-and-drop overlay and
 * fills the common comment list. performSQLLookup is what loads the ticket: a stored procedure
 * returns its fields through output parameters, two parameterized queries fill the active persons
 * grid and the comments grid, and the boiler and ticket folders under T: are created.
 * checkForFiles then lists what those folders hold. The action buttons call a stored procedure,
 * run performSQLLookup again and ask the parent window to refresh. Parameter and error files are
 * stored only when the serial inside their name maps to this ticket's boiler. Files are opened in
 * an internal viewer or by the shell, depending on their extension.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Security.Principal;
using System.Diagnostics;

namespace FieldServiceTool
{
    public partial class FieldServiceTrackerTool : Form
    {
        /// <summary>
        /// At most one error viewer is held. openErrorReader disposes the previous one before it
        /// makes a new one.
        /// </summary>
        private ErrorViewer viewer;
        /// <summary>
        /// Replaced the same way by openParameterReader, so only the latest parameter reader is
        /// kept.
        /// </summary>
        private PKParameterReader parameterReader;
        /// <summary>
        /// Created with this form. Its drag events go to the same handlers as the form's, and it
        /// stays hidden until FSTT_DragEnter sees a file drag.
        /// </summary>
        private Overlay dragdropOverlay;

        //SQL connection Items
        bool allowSQLAccess = false;
        /// <summary>
        /// Each method calls MakeSQLConnectionString before it asks isSqlAccessAllowed or
        /// ReturnSQLConnectionString, so that order is kept wherever SQL is used.
        /// </summary>
        private SQLConnectionConstants m_sqlConnectionConstants;
        private string m_sqlConnectionString;

        //Inits for initial SQL Call
        bool canDoCompareCheck = false;
        /// <summary>
        /// Set once in the constructor. It is sent as the ticket parameter of every query and
        /// stored procedure, and it names the ticket's subfolder.
        /// </summary>
        int m_ticketID = 0;
        /// <summary>
        /// Stays empty until a lookup returns a non-blank serial. checkForFiles does nothing while
        /// it is empty, and parseSolaInfo compares database results against it.
        /// </summary>
        string m_boilerSerialNumber = "";
        /// <summary>
        /// Read back on every lookup. ResolveButton_Click sends its negation, so that button
        /// toggles between resolving and reopening.
        /// </summary>
        bool m_isCaseResolved = false;
        /// <summary>
        /// Mirrors the database's active flag for the current Windows account. It decides which of
        /// the two activity buttons is enabled.
        /// </summary>
        bool m_AmIActive = false;
        /// <summary>
        /// Copies of the lookup outputs. The controls are filled from the output parameters
        /// themselves, not from these fields.
        /// </summary>
        string m_primaryIssue = "";
        string m_site = "";
        string m_company = "";
        string m_issueUploader = "";
        /// <summary>
        /// Set to DateTime.MinValue when the returned timestamp cannot be parsed, for example when
        /// it is null.
        /// </summary>
        private DateTime m_submittedTime;
        private DateTime m_resolvedTime;

        //List For Secondary Issues, * Sometimes you have to kill most tools that have these selected
        List<FieldServiceTrackerToolSecondaryAdvanced> fieldServiceTrackerToolSecondaryAdvancedList;

        /// <summary>
        /// Asked to refreshToolMainCommand after activity changes, after resolving, and once when
        /// this form closes.
        /// </summary>
        FieldServiceTrackerToolMain m_parentTrackerTool;

        /// <summary>
        /// Starts as the root folder with a trailing separator. After a lookup with a serial it
        /// becomes root plus serial, with no trailing separator, which checkForFiles relies on when
        /// it strips the folder from each file path.
        /// </summary>
        private string m_BoilerFolder = @"T:\FieldServiceTicketFiles\";
        /// <summary>
        /// Empty until a lookup with a serial sets it to the boiler folder plus the ticket ID.
        /// Non-parameter files are saved and listed here.
        /// </summary>
        private string m_TicketFolder = "";

        /// <summary>
        /// Decides whether the Parameters group is visible. It is set to true when the database
        /// flag cannot be parsed.
        /// </summary>
        private bool isNuroBoiler;

        /// <summary>
        /// Set by FormClosing, so the child windows are closed and the parent is refreshed only on
        /// the first close.
        /// </summary>
        public bool repeatClosePrevention = false;

        /// <summary>
        /// Builds the form for one ticket without loading the ticket itself. performSQLLookup must
        /// run before the file features work, since it sets the folder paths.
        /// </summary>
        public FieldServiceTrackerTool(int ticketID, FieldServiceTrackerToolMain parentTrackerTool)
        {
            // Must run first, because the lines below write to ticketLabel and CommonIssuesBox.
            InitializeComponent();
            m_ticketID = ticketID;
            ticketLabel.Text = "Ticket: " + m_ticketID;

            //make the SQL connection info objects and run the query for the values and allowance
            m_sqlConnectionConstants = new SQLConnectionConstants();
            // Prepares the connection string before populateCommonTextBox checks SQL access.
            m_sqlConnectionConstants.MakeSQLConnectionString();
            dragdropOverlay = new Overlay (this);

            dragdropOverlay.DragDrop += new DragEventHandler(this.FSTT_DragDrop);
            dragdropOverlay.DragEnter += new DragEventHandler(this.FSTT_DragEnter);
            dragdropOverlay.DragLeave += new EventHandler(this.FSTT_DragLeave);
            // The overlay starts hidden. FSTT_DragEnter shows it and the leave and drop handlers
            // hide it again.
            dragdropOverlay.Hide();

            //This function populates the common text box with items from the database
            populateCommonTextBox();

            //Set up stuff
            fieldServiceTrackerToolSecondaryAdvancedList = new List<FieldServiceTrackerToolSecondaryAdvanced>();
            // The list collects every advanced window opened from here, so FormClosing can close
            // them.
            m_parentTrackerTool = parentTrackerTool;
        }

        //Performs a check of database to see if anything is updated
        public void performSQLLookup()
        {
            m_sqlConnectionConstants.MakeSQLConnectionString();
            // Access is checked again on every lookup, so a connection that was lost or restored
            // since the last call is noticed.
            allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

            if (allowSQLAccess)//do the sql stuff
            {
                m_sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();

                try
                {
                    using (SqlConnection sqlConnection = new SqlConnection(m_sqlConnectionString))
                    {

                        // Reused as the out target for both timestamp parses below.
                        DateTime foundDateTime = DateTime.MinValue;
                        sqlConnection.Open();

                        SqlCommand fSTlookup = new SqlCommand("fst_LookUpTicket", sqlConnection);
                        fSTlookup.CommandType = CommandType.StoredProcedure;
                        fSTlookup.Parameters.Add(new SqlParameter("@TicketID", m_ticketID));
                        // The account of the process is sent so that the procedure can report
                        // whether this person is active on the ticket.
                        WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                        // The stored procedures take the bare account name. "RENTADEX\someuser"
                        // becomes "someuser", while names from any other domain keep their prefix.
                        fSTlookup.Parameters.Add(new SqlParameter("@Personelle", identity.Name.ToString().Replace("RENTADEX\\", "")));
                        // Output parameters with the sizes the procedure declares. Their Value is
                        // filled only after the command executes.
                        SqlParameter spm_boilerSerialNumber = fSTlookup.Parameters.Add("@BoilerSerialNumber", SqlDbType.VarChar, 20);
                        spm_boilerSerialNumber.Direction = ParameterDirection.Output;
                        SqlParameter spm_isCaseResolved = fSTlookup.Parameters.Add("@CaseResolved", SqlDbType.Bit);
                        spm_isCaseResolved.Direction = ParameterDirection.Output;
                        SqlParameter spm_primaryIssue = fSTlookup.Parameters.Add("@PrimaryIssue", SqlDbType.VarChar, 500);
                        spm_primaryIssue.Direction = ParameterDirection.Output;
                        SqlParameter spm_site = fSTlookup.Parameters.Add("@Site", SqlDbType.VarChar, 500);
                        spm_site.Direction = ParameterDirection.Output;
                        SqlParameter spm_issueUploader = fSTlookup.Parameters.Add("@IssueUploader", SqlDbType.VarChar, 20);
                        spm_issueUploader.Direction = ParameterDirection.Output;
                        SqlParameter spm_CurrentTime = fSTlookup.Parameters.Add("@CurrentTime", SqlDbType.SmallDateTime);
                        spm_CurrentTime.Direction = ParameterDirection.Output;
                        SqlParameter spm_ResolvedTimeStamp = fSTlookup.Parameters.Add("@ResolvedTimeStamp", SqlDbType.SmallDateTime);
                        spm_ResolvedTimeStamp.Direction = ParameterDirection.Output;
                        SqlParameter spm_AmIActive = fSTlookup.Parameters.Add("@AmIActive", SqlDbType.Bit);
                        spm_AmIActive.Direction = ParameterDirection.Output;
                        SqlParameter spm_isNuro = fSTlookup.Parameters.Add("@AmIANuro", SqlDbType.Bit);
                        spm_isNuro.Direction = ParameterDirection.Output;

                        // A non-query is enough, since every result comes back through the output
                        // parameters.
                        fSTlookup.ExecuteNonQuery();

                        bool boolTryParse = false;

                        // A bit output converts to "True" or "False", which bool.TryParse accepts.
                        // A DBNull value gives an empty string, which fails and takes the error
                        // branch.
                        if (bool.TryParse(spm_isCaseResolved.Value.ToString(), out boolTryParse))
                        {
                            m_isCaseResolved = boolTryParse;
                        }
                        else
                        {
                            MessageBox.Show("Error Checking Serial Number. Inform Engineering Error 01SNP Occured");
                            m_isCaseResolved = false;
                        }

                        //Update Local View
                        if (!m_isCaseResolved)
                        {
                            ResolveButton.Text = "Resolve Ticket";
                        }
                        else
                        {
                            ResolveButton.Text = "Reopen Ticket";
                        }

                        //Check for the boiler serial number of the Ticket
                        if (!string.IsNullOrWhiteSpace(spm_boilerSerialNumber.Value.ToString()))
                        {
                            m_boilerSerialNumber = spm_boilerSerialNumber.Value.ToString();
                            //Update the folder for Boiler
                            m_BoilerFolder = @"T:\FieldServiceTicketFiles\" + m_boilerSerialNumber;

                            //Make Directory if not in place New Folder
                            if (!Directory.Exists(m_BoilerFolder))
                            {
                                Directory.CreateDirectory(m_BoilerFolder);
                            }

                            //Make Directory for ticket if not in place New Folder
                            m_TicketFolder = Path.Combine(m_BoilerFolder, m_ticketID.ToString());
                            if (!Directory.Exists(m_TicketFolder))
                            {
                                Directory.CreateDirectory(m_TicketFolder);
                            }

                        }
                        else
                        {
                            m_boilerSerialNumber = "";
                        }

                        SerialNumberBoilerText.Text = m_boilerSerialNumber;

                        //Update the Primary Issue
                        if (!string.IsNullOrWhiteSpace(spm_primaryIssue.Value.ToString()))
                        {
                            m_primaryIssue = spm_primaryIssue.Value.ToString();
                        }
                        else
                        {
                            m_primaryIssue = "";
                        }

                        // The box shows the raw output even when it is blank, while m_primaryIssue
                        // is normalised to "".
                        PrimaryIssueTextbox.Text = spm_primaryIssue.Value.ToString();

                        //Update the Site
                        if (!string.IsNullOrWhiteSpace(spm_site.Value.ToString()))
                        {
                            m_site = "Site: " + spm_site.Value.ToString();
                        }
                        else
                        {
                            m_site = "Site: ";
                        }

                        // The label is built from the output parameter directly, so it reads
                        // "Site: " when the site is blank, the same as m_site.
                        SiteTextBox.Text = "Site: " + spm_site.Value.ToString();

                        //Update the Original Contact: 
                        if (!string.IsNullOrWhiteSpace(spm_issueUploader.Value.ToString()))
                        {
                            m_issueUploader = spm_issueUploader.Value.ToString();
                        }
                        else
                        {
                            m_issueUploader = "";
                        }

                        OriginalContactTextBox.Text = "Contact: " + m_issueUploader;

                        //Update the Submitted Date:
                        if (DateTime.TryParse(spm_CurrentTime.Value.ToString(), out foundDateTime))
                        {
                            m_submittedTime = foundDateTime;
                            // Keeps the text before the first space of the culture's default
                            // date-time string, which is the date part in cultures that separate
                            // date and time with a space.
                            DateSubmittedTextBox.Text = "Created: " + m_submittedTime.ToString().Split(new char[] { ' ' })[0];
                        }
                        else
                        {
                            m_submittedTime = DateTime.MinValue;
                            DateSubmittedTextBox.Text = "Created: N/A";
                        }

                        //Update the Resolved Date:
                        if (DateTime.TryParse(spm_ResolvedTimeStamp.Value.ToString(), out foundDateTime))
                        {
                            m_resolvedTime = foundDateTime;
                            DateResolvedTextBox.Text = "Resolved: " + m_resolvedTime.ToString().Split(new char[] { ' ' })[0];
                        }
                        else
                        {
                            m_resolvedTime = DateTime.MinValue;
                            // A ticket that is not resolved yet has no usable timestamp, so the
                            // label is blanked instead of showing "N/A".
                            DateResolvedTextBox.Text = "";
                        }

                        //Update the tool since people can switch on multiple pcs
                        if (bool.TryParse(spm_AmIActive.Value.ToString(), out boolTryParse))
                        {
                            m_AmIActive = boolTryParse;

                            // Exactly one of the two buttons is enabled, the one that changes the
                            // current state.
                            if (m_AmIActive)
                            {
                                MakeActiveButton.Enabled = false;
                                MakeInActivebutton.Enabled = true;
                            }
                            else
                            {
                                MakeActiveButton.Enabled = true;
                                MakeInActivebutton.Enabled = false;
                            }
                        }//
                        else
                        {
                            MessageBox.Show("Error Checking Account ID Number. Could not determine if you were active");
                            m_AmIActive = false;
                            // When the state is unknown, both buttons are enabled so the user can
                            // choose either way.
                            MakeActiveButton.Enabled = true;
                            MakeInActivebutton.Enabled = true;
                        }

                        //Is this a nuro boiler:
                        if (bool.TryParse(spm_isNuro.Value.ToString(), out boolTryParse))
                        {
                            isNuroBoiler = boolTryParse;
                            // The Parameters group, with the parameter list and its buttons, is
                            // shown only for Nuro boilers.
                            if (isNuroBoiler)
                            {
                                groupBox2.Visible = true;
                            }
                            else
                            {
                                groupBox2.Visible = false;
                            }

                        }//
                        else
                        {
                            MessageBox.Show("Error Controller Type. May improperly be determined to be a Nuro");
                            // On a parse failure the flag becomes true but the group's visibility
                            // is left as it was.
                            isNuroBoiler = true;
                        }
                    }//end of using

                    //Also do an update for all your active people 
                    using (SqlConnection sqlConnection = new SqlConnection(m_sqlConnectionString))
                    {
                        try
                        {
                            // Lets the UI process pending messages before the next blocking query.
                            Application.DoEvents();

                            DataSet ds = new DataSet();
                            DataTable dt = new DataTable();

                            dt.Clear();

                            // Joins activity rows to PersonLookup and returns only the RealName of
                            // people still active on this ticket.
                            string query_string = "SELECT PersonLookup.RealName ";
                            query_string += "FROM Field_Service_Ticket_Personelle_Activity INNER JOIN PersonLookup ON ";
                            query_string += "Field_Service_Ticket_Personelle_Activity.PersonelleID = PersonLookup.PersonelleID ";
                            query_string += "Where (Field_Service_Ticket_Personelle_Activity.TicketID = @TicketID) AND ";
                            query_string += "(Field_Service_Ticket_Personelle_Activity.StillActive = 'True')";

                            try
                            {
                                sqlConnection.Open();
                                SqlCommand sqlComm = sqlConnection.CreateCommand();
                                sqlComm.CommandType = CommandType.Text;
                                sqlComm.CommandText = query_string;
                                sqlComm.Parameters.Add(new SqlParameter("@TicketID", m_ticketID));
                                SqlDataAdapter sda = new SqlDataAdapter();
                                sda.SelectCommand = sqlComm;
                                // Fill uses the connection that is already open and loads every
                                // matching row into dt.
                                sda.Fill(dt);

                                if (dt.Rows.Count >= 1)
                                {
                                    // The grid is bound to the new table in both branches, so an
                                    // empty result clears the grid.
                                    PersonDataGridView.DataSource = dt;
                                }
                                else
                                {
                                    PersonDataGridView.DataSource = dt;
                                }
                            }//end of try
                            catch (Exception ex)
                            {
                                // A failure here is reported on its own and does not stop the
                                // comments query below.
                                MessageBox.Show("Sql Error Getting Active Persons List Please Check your Connection and Try again\n\n" + ex.ToString());
                            }
                        }//
                        finally
                        {
                            sqlConnection.Dispose();
                        }
                    }//end of using
                    //################## Get Associated Secondary Issues

                    using (SqlConnection sqlConnection = new SqlConnection(m_sqlConnectionString))
                    {
                        try
                        {
                            Application.DoEvents();

                            DataTable dt = new DataTable();

                            dt.Clear();

                            // Reads the text and timestamp of the ticket's comments that are still
                            // marked Active.
                            string query_string = "SELECT Field_Service_Ticket_Secondary_Issues.SecondaryIssueText, Field_Service_Ticket_Secondary_Issues.TimeStamp ";
                            query_string += "FROM Field_Service_Ticket_Secondary_Issues  ";
                            query_string += "Where (Field_Service_Ticket_Secondary_Issues.TicketID = @TicketID) AND (Field_Service_Ticket_Secondary_Issues.Active = 'True')";

                            try
                            {
                                sqlConnection.Open();
                                SqlCommand sqlComm = sqlConnection.CreateCommand();
                                sqlComm.CommandType = CommandType.Text;
                                sqlComm.CommandText = query_string;
                                sqlComm.Parameters.Add(new SqlParameter("@TicketID", m_ticketID));
                                SqlDataAdapter sda = new SqlDataAdapter();
                                sda.SelectCommand = sqlComm;
                                sda.Fill(dt);

                                if (dt.Rows.Count >= 1)
                                {
                                    secondaryIssuesGrid.DataSource = dt;
                                }
                                else
                                {
                                    secondaryIssuesGrid.DataSource = dt;
                                }

                                //Display format
                                secondaryIssuesGrid.Columns[0].HeaderText = "Additional Comments";
                                secondaryIssuesGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                            }//end of try
                            catch (Exception ex)
                            {
                                MessageBox.Show("Sql Error Getting Active Secondary Issues Please Check your Connection and Try again\n\n" + ex.ToString());
                            }
                        }//
                        finally
                        {
                            sqlConnection.Dispose();
                        }
                    }//end of using
                }//end of try
                catch (Exception ex)
                {
                    // Reached when the first stored procedure, the folder creation or anything
                    // else outside the inner catches fails. The two grid queries are then skipped.
                    MessageBox.Show("Failed to Load Base Ticket Data, Please Check connection to SOLNEVO and try again" + ex);
                }

                // Placed after the catch, so the file lists are refreshed even when loading the
                // ticket failed.
                checkForFiles();
            }//
            else//inform user connection is unavailble
            {
                MessageBox.Show("Ticket Lookup is unavailable. Please Re-check connection to SOLNEVO Network and try again");
            }


        }

        /// <summary>
        /// Returns true only when the newest boiler linked to this SOLA serial, the one with the
        /// highest BoilerSerialIndex, matches the ticket's serial. It returns false when SQL access
        /// is off, the connection fails, no row matches, or the serials differ.
        /// </summary>
        public bool parseSolaInfo(string solaSerial)
        {
            if (m_sqlConnectionConstants.isSqlAccessAllowed())
            {

                //query for the newest boiler that carries this SOLA serial
                string sql_string = "SELECT Top 1 Data_Unit_Info.BoilerSerialNumber ";
                sql_string += "FROM Data_Unit_Info ";
                sql_string += "Inner Join Data_Unit_Nuro_Serials ON Data_Unit_Nuro_Serials.BoilerSerialIndex = Data_Unit_Info.BoilerSerialIndex ";
                sql_string += "Where (Data_Unit_Nuro_Serials.SOLASerial = @SolaSerial) ";
                sql_string += "order by Data_Unit_Info.BoilerSerialIndex DESC";

                string sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();
                using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
                {
                    Application.DoEvents();
                    try
                    {
                        // An open failure is swallowed here. The state check below decides what
                        // happens next.
                        sqlConnection.Open();
                    }
                    catch (Exception) { }
                    if (sqlConnection.State == ConnectionState.Open)
                    {
                        SqlCommand cmd = sqlConnection.CreateCommand();
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sql_string;
                        cmd.Parameters.Add(new SqlParameter("@SolaSerial", (object)solaSerial ?? DBNull.Value));
                        SqlDataReader dr = cmd.ExecuteReader();
                        try
                        {
                            // TOP 1 yields at most one row, so the first Read either returns from
                            // the method or ends the loop.
                            while (dr.Read())
                            {
                                if (dr.HasRows)
                                {
                                    // An exact string match is required. If the ticket has no
                                    // serial yet, any non-empty boiler serial from the database
                                    // gives false.
                                    if (dr.GetValue(0).ToString() == m_boilerSerialNumber)
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        return false;
                                    }

                                }
                            }
                        }//
                        catch (Exception)
                        {
                            MessageBox.Show("Error Generating Default Reasons");
                        }//
                    }
                    else
                    {
                        MessageBox.Show("Could Not Connect to SQL Server");
                    }

                }//

            }//


            return false;
        }

        //Checks server for associated files with Boiler
        public void checkForFiles()
        {
            // Needs a serial and an existing boiler folder. Otherwise both lists keep what they
            // held.
            if (!String.IsNullOrWhiteSpace(m_boilerSerialNumber) && Directory.Exists(m_BoilerFolder))
            {
                FileComboBox.Items.Clear();
                ParameterComboBox.Items.Clear();
                // GetFiles returns full paths. The boiler folder has no trailing separator here,
                // so its length plus one is the start of the file name.
                string[] allfiles = Directory.GetFiles(m_BoilerFolder);

                foreach (string file in allfiles)
                {
                    // ".pkparams" is 9 characters, so this holds only for paths that end with it,
                    // in that exact case.
                    if (file.Substring(file.Length - 9).Contains(".pkparams"))
                    {
                        ParameterComboBox.Items.Add(file.Substring(m_BoilerFolder.Length + 1));
                    }
                }

                string[] allTicketFiles = Directory.GetFiles(m_TicketFolder);
                foreach (string file in allTicketFiles)
                {
                    // Parameter files are listed from the boiler folder only. The ticket list
                    // leaves them out, along with any Thumbs.db.
                    if (!file.Substring(file.Length - 9).Contains(".pkparams") && !file.Contains("Thumbs.db"))
                    {
                        FileComboBox.Items.Add(file.Substring(m_TicketFolder.Length + 1));
                    }   
                }
                // Selects the first file so that View File has a target. An empty list clears the
                // selection.
                if(FileComboBox.Items.Count > 0)
                {
                    FileComboBox.SelectedIndex = 0;
                }
                else
                {
                    FileComboBox.SelectedItem = null;
                }
                if (ParameterComboBox.Items.Count > 0)
                {
                    ParameterComboBox.SelectedIndex = 0;
                }
                else
                {
                    ParameterComboBox.SelectedItem = null; 
                }

            }
        }


        //Makes self Active on ticket
        private void MakeActiveButton_Click(object sender, EventArgs e)
        {
            {
                m_sqlConnectionConstants.MakeSQLConnectionString();
                allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

                if (allowSQLAccess)//do the sql stuff
                {
                    m_sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();
                    try
                    {
                        using (SqlConnection sqlConnection = new SqlConnection(m_sqlConnectionString))
                        {
                            sqlConnection.Open();

                            SqlCommand newpersonTicketCollab = new SqlCommand("fst_MakePersonActive", sqlConnection);
                            newpersonTicketCollab.CommandType = CommandType.StoredProcedure;
                            newpersonTicketCollab.Parameters.Add(new SqlParameter("@TicketID", m_ticketID));
                            WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                            newpersonTicketCollab.Parameters.Add(new SqlParameter("@Personelle", identity.Name.ToString().Replace("RENTADEX\\", "")));

                            newpersonTicketCollab.ExecuteNonQuery();
                        }

                        // Called inside the try, so it runs only when the procedure succeeded.
                        performSQLLookup();
                    }//end of try
                    catch
                    {
                        MessageBox.Show("Error with Making User Active on Ticket, please inform Engineering");
                    }

                    // The parent refresh runs after the catch, so it happens even when the
                    // procedure failed.
                    m_parentTrackerTool.refreshToolMainCommand();
                }
            }


        }

        //Deletes your active self from the ticket, might not be needed
        private void MakeInActivebutton_Click(object sender, EventArgs e)
        {
            {
                m_sqlConnectionConstants.MakeSQLConnectionString();
                allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

                if (allowSQLAccess)//do the sql stuff
                {
                    m_sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();
                    try
                    {
                        using (SqlConnection sqlConnection = new SqlConnection(m_sqlConnectionString))
                        {
                            sqlConnection.Open();

                            SqlCommand newpersonTicketCollab = new SqlCommand("fst_MakePersonInActive", sqlConnection);
                            newpersonTicketCollab.CommandType = CommandType.StoredProcedure;
                            newpersonTicketCollab.Parameters.Add(new SqlParameter("@TicketID", m_ticketID));
                            WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                            newpersonTicketCollab.Parameters.Add(new SqlParameter("@Personelle", identity.Name.ToString().Replace("RENTADEX\\", "")));

                            newpersonTicketCollab.ExecuteNonQuery();
                        }

                        performSQLLookup();
                    }//end of try
                    catch
                    {
                        MessageBox.Show("Error with Making User Active on Ticket, please inform Engineering");
                    }

                    m_parentTrackerTool.refreshToolMainCommand();
                }
            }
        }
        //Refreshes the ticket information
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            performSQLLookup();
            // Runs even when SQL access is off, so the file lists are rebuilt from the folders
            // that are already known.
            checkForFiles();
        }
        //Adds a secondary Issue to the ticket from the drop down selection
        private void secondaryAddButton_Click(object sender, EventArgs e)
        {
            {
                m_sqlConnectionConstants.MakeSQLConnectionString();
                allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

                if (allowSQLAccess)//do the sql stuff
                {
                    m_sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();
                    try
                    {
                        using (SqlConnection sqlConnection = new SqlConnection(m_sqlConnectionString))
                        {
                            sqlConnection.Open();

                            SqlCommand newpersonTicketCollab = new SqlCommand("fst_CreateNewSecondaryIssueFST", sqlConnection);
                            newpersonTicketCollab.CommandType = CommandType.StoredProcedure;
                            newpersonTicketCollab.Parameters.Add(new SqlParameter("@RelatedTicketID", m_ticketID));
                            newpersonTicketCollab.Parameters.Add(new SqlParameter("@InSecondaryIssueText", CommonIssuesBox.SelectedItem.ToString()));
                            WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                            newpersonTicketCollab.Parameters.Add(new SqlParameter("@IssueUploader", identity.Name.ToString().Replace("RENTADEX\\", "")));


                            newpersonTicketCollab.ExecuteNonQuery();
                        }

                        // The lookup reloads the comments grid, so the new comment appears.
                        performSQLLookup();
                    }//end of try
                    catch
                    {
                        MessageBox.Show("Error with Adding Secondary Issue, please inform Engineering");
                    }
                }
            }
        }
        //Opens Selected Parameter File
        private void ViewParamButton_Click(object sender, EventArgs e)
        {
            if (ParameterComboBox.Items.Count >= 1)
            {
                // Parameter files are stored in the boiler folder, so the name is joined to that
                // folder and not to the ticket folder.
                openFileFromPath(Path.Combine(m_BoilerFolder, ParameterComboBox.SelectedItem.ToString()));
            }
            else
            {
                MessageBox.Show("No Parameter File Selected To be Opened");
            }
        }
        //Opens the ticket file location
        private void OpenLocationButton_Click(object sender, EventArgs e)
        {
            try
            {
                // GetDirectoryName on a path ending in a separator returns that path without it,
                // which is the ticket folder itself.
                // Quoted, so that Mono's argument parsing keeps the backslashes of the T: folder.
                Process.Start("explorer.exe", "\"" + System.IO.Path.GetDirectoryName(Path.Combine(m_BoilerFolder, m_ticketID + Path.DirectorySeparatorChar.ToString())) + "\"");
            }
            catch (Exception)
            {
            }

        }
        //Saves a selected File to the folder
        private void SaveFileToFolder_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();


            // The second and third filters share *.tar.gz. SaveFile routes on the chosen name, not
            // on the filter used.
            openFileDialog1.Filter = "All Files(*.*)|*.*|Parameter Files|*.pkparams; *.tar.gz|Error Files|*.errors;*.tar.gz";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SaveFile(openFileDialog1.FileName, openFileDialog1.SafeFileName);
            }

            // Runs even when the dialog is cancelled.
            checkForFiles();
        }

        private void SaveFile(string fileName, string safeFileName)
        {
            // Contains is used, not EndsWith, so any name holding ".pkparams" is handled as a
            // parameter file. Parameter files go to the boiler folder and error files to the
            // ticket folder.
            if (safeFileName.Contains(".pkparams"))
            {
                // The serial is read as the eight characters just before a trailing ".pkparams" (9
                // characters), so the name must be at least 17 characters long; a shorter one is
                // refused. For example, "AB12345678.pkparams" has length 19, the substring starts
                // at 19 - 17 = 2, and it yields "12345678".
                if (safeFileName.Length >= 17 && parseSolaInfo(safeFileName.Substring(safeFileName.Length - 17, 8)))
                {
                    // Overwrite is true, so a file of the same name in the folder is replaced.
                    System.IO.File.Copy(fileName, Path.Combine(m_BoilerFolder, safeFileName), true);
                }
                else
                {
                    MessageBox.Show("Failed to add parameter file, Sola Serial does not fit boiler for ticket, please check and try again.");
                }
            }
            else if (safeFileName.Contains(".errors"))
            {
                // Same rule as for parameter files, but ".errors" is 7 characters, so the start is
                // Length - 15. For example, "AB12345678.errors" has length 17, the substring
                // starts at 2, and it yields "12345678". A name shorter than 15 is refused.
                if (safeFileName.Length >= 15 && parseSolaInfo(safeFileName.Substring(safeFileName.Length - 15, 8)))
                {
                    System.IO.File.Copy(fileName, Path.Combine(m_TicketFolder, safeFileName), true);
                }
                else
                {
                    MessageBox.Show("Failed to add Error file, Sola Serial does not fit boiler for ticket, please check and try again.");
                }
            }
            else
            {
                // Any other file is copied to the ticket folder without a serial check.
                System.IO.File.Copy(fileName, Path.Combine(m_TicketFolder, safeFileName), true);
            }
        }


        private void FSTT_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted. Anything else shows the no-drop cursor and leaves the
            // overlay hidden.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
                dragdropOverlay.Show();
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void FSTT_DragDrop(object sender, DragEventArgs e)
        {
            // One drop can carry several files. Each one is asked about and handled on its own.
            String[] files = (String[])e.Data.GetData(DataFormats.FileDrop, false);
            
            foreach (string file in files)
            {
                // The name is the file name alone, so it matches SafeFileName from the
                // file dialog and SaveFile can route on it.
                string safeFileName = Path.GetFileName(file); 
                // Saving and opening are asked separately, so a dropped file can be opened without
                // being stored.
                DialogResult dialogResult = MessageBox.Show("Will you save the file dropped to the ticket?", "Save File", MessageBoxButtons.YesNo,MessageBoxIcon.Question);
                if ( dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    SaveFile(file, safeFileName);
                    checkForFiles();
                }

                DialogResult openResult = MessageBox.Show("Will Open the File?", "Open File", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if(openResult == System.Windows.Forms.DialogResult.Yes)
                {
                    openFileFromPath(file);
                }
                // Hides the overlay, which was shown on drag enter.
                dragdropOverlay.Hide(); 
            }
        }

        private void FSTT_DragLeave(object sender, EventArgs e)
        {
            dragdropOverlay.Hide(); 
        }


        private void openFileFromPath(string filePath)
        {
            
            // The extension is the text after the last dot, in lower case. For example, "a.tar.gz"
            // gives "gz" and goes to the shell, and a name with no dot gives the whole path, which
            // also goes to the shell.
            string[] allPaths = filePath.Split(new char[] { '.' });
            String extention = allPaths.Last().ToLower();
            if (extention.CompareTo("errors") == 0)
            {
                openErrorReader(filePath);
            }
            else if (extention.CompareTo("pkparams") == 0)
            {
                openParameterReader(filePath);
            }
            else
            {
                // On Windows, shell execute opens the file with the program registered for its
                // type.
                ProcessStartInfo procStartInfo = new ProcessStartInfo(filePath);
                procStartInfo.UseShellExecute = true;
                // Elsewhere (Mono) the shell opens no document, so xdg-open is given its full path.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    procStartInfo = new ProcessStartInfo("xdg-open", "\"" + Path.GetFullPath(filePath) + "\"");
                    procStartInfo.UseShellExecute = false;
                }
                Process.Start(procStartInfo);
            }
           
            
        }

        private void openErrorReader(string path)
        {
            //Dispose of old variable. 
            if (viewer != null)
            {
                viewer.Dispose(); 
                
            }
            viewer = new ErrorViewer();
           
                // The path is set before Show, so the viewer has its file when it first appears.
                viewer.errorFile = path;
                // Shown with this form as owner, without blocking it.
                viewer.Show(this); 

            
        }

        private void openParameterReader(string path)
        {
            //Dispose of any old references; 
            if (parameterReader != null)
                parameterReader.Dispose(); 
            parameterReader = new PKParameterReader();
            parameterReader.Show(this);
            // The file is loaded after the reader is shown with this form as owner.
            parameterReader.openParameterFile(path);
          
        }

        //Opens the selected file in the folder
        private void ViewFileButton_Click(object sender, EventArgs e)
        {
            if (FileComboBox.Items.Count >= 1)
            {
                // Opens the selected name from the ticket folder, where checkForFiles lists
                // non-parameter files.
                if (!string.IsNullOrWhiteSpace(FileComboBox.SelectedItem.ToString()))
                {
                    openFileFromPath(Path.Combine(m_TicketFolder, FileComboBox.SelectedItem.ToString()));
                }
                else
                {
                    MessageBox.Show("File Unable to be opened. Please Re-select File and try again.");
                }
                
            }
            else
            {
                MessageBox.Show("No File Selected To be Opened");
            }
        }

        //Saves a parameter File to the ticket
        private void SaveParamButton_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();


                openFileDialog1.Filter = "Parameter Files|*.pkparams; *.tar.gz";

                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = openFileDialog1.FileName;
                    string safeFileName = openFileDialog1.SafeFileName;

                    // Same serial rule as SaveFile: eight characters before ".pkparams", taken
                    // from Length - 17, or before ".tar.gz" (7 characters), from Length - 15.
                    if (parseSolaInfo(safeFileName.Substring(safeFileName.Length - (safeFileName.EndsWith(".tar.gz") ? 15 : 17), 8)))
                    {
                        // Copied to the boiler folder with overwrite, next to the other parameter
                        // files.
                        System.IO.File.Copy(fileName, Path.Combine(m_BoilerFolder, safeFileName), true);
                    }
                    else
                    {
                        MessageBox.Show("Failed to add parameter file, Sola Serial does not fit boiler for ticket, please check and try again.");
                    }
                }
                // Inside the try and run even after a cancel, so the lists are refreshed in both
                // cases.
                checkForFiles();
            }
            catch
            {
                MessageBox.Show("Issue Saving Parameter File. Please close file if opened and try again.");
            }

        }

        private void ResolveButton_Click(object sender, EventArgs e)
        {
            {
                m_sqlConnectionConstants.MakeSQLConnectionString();
                allowSQLAccess = m_sqlConnectionConstants.isSqlAccessAllowed();

                if (allowSQLAccess)//do the sql stuff
                {
                    m_sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();
                    try
                    {
                        using (SqlConnection sqlConnection = new SqlConnection(m_sqlConnectionString))
                        {
                            sqlConnection.Open();

                            SqlCommand newpersonTicketCollab = new SqlCommand("fst_ResolveTicket", sqlConnection);
                            newpersonTicketCollab.CommandType = CommandType.StoredProcedure;
                            newpersonTicketCollab.Parameters.Add(new SqlParameter("@TicketID", m_ticketID));
                            // Sends the opposite of the last state read, so one button both
                            // resolves and reopens.
                            newpersonTicketCollab.Parameters.Add(new SqlParameter("@IsNowResolved", !m_isCaseResolved));
                            

                            newpersonTicketCollab.ExecuteNonQuery();
                        }

                        performSQLLookup();
                    }//end of try
                    catch
                    {
                        MessageBox.Show("Error with Resolving Ticket, please inform Engineering");
                    }
                }

                // Runs even when SQL access is off, and the lookup then shows the unavailable
                // message.
                performSQLLookup();
                m_parentTrackerTool.refreshToolMainCommand();
            }
        }


        /// <summary>
        /// Pulls secondary issues as reasons not to resolve a ticket
        /// </summary>
        private void populateCommonTextBox()
        {
            // When access is off, the list keeps its placeholder item from InitializeComponent,
            // which index 0 then selects.
            if ( m_sqlConnectionConstants.isSqlAccessAllowed())
            {
                //resets and adds the default item to common items combo box
                CommonIssuesBox.Items.Clear();
                // The placeholder sits at index 0, which CommonIssuesBox_SelectedIndexChanged
                // treats as no selection.
                CommonIssuesBox.Items.Add("- Select A Comment -");

                //query for all common secondary issues
                string sql_string = "SELECT DISTINCT ";
                // DISTINCT keeps each common comment text only once in the list.
                sql_string += "Field_Service_Ticket_Common_Secondary_Issues.SecondaryIssueText ";
                sql_string += "FROM Field_Service_Ticket_Common_Secondary_Issues";
                m_sqlConnectionConstants.MakeSQLConnectionString();
                string sqlConnectionString = m_sqlConnectionConstants.ReturnSQLConnectionString();
                //adds common issues to the combo box
                using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
                {
                    Application.DoEvents();
                    try
                    {
                        sqlConnection.Open();
                    }
                    catch (Exception) { }
                    if (sqlConnection.State == ConnectionState.Open)
                    {
                        SqlCommand cmd = sqlConnection.CreateCommand();
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = sql_string;
                        SqlDataReader dr = cmd.ExecuteReader();
                        try
                        {
                            while (dr.Read())
                            {
                                if (dr.HasRows)
                                {
                                    //Add the range
                                    CommonIssuesBox.Items.Add(dr.GetValue(0).ToString());
                                }
                            }
                        }//
                        catch (Exception)
                        {
                            MessageBox.Show("Error Generating Default Reasons");
                        }//
                    }
                    else
                    {
                        // The list is disabled when the connection fails, so no comment can be
                        // picked.
                        CommonIssuesBox.Enabled = false;
                        MessageBox.Show("Could Not Connect to SQL Server");
                    }

                }//

            }//
            // The list always holds at least one item here, so index 0 is valid. Setting it raises
            // SelectedIndexChanged, which disables Quick Add.
            CommonIssuesBox.SelectedIndex = 0;//forces index to start on zero
        }

        //Makes the quick select buttooon visible
        private void CommonIssuesBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder, so Quick Add is enabled only for a real comment.
            secondaryAddButton.Enabled = CommonIssuesBox.SelectedIndex > 0;
        }
        //Opens the advanced tool for other things and adding alternate text
        private void button1_Click(object sender, EventArgs e)
        {
            // Each click opens a new advanced window. It is added to the list so FormClosing can
            // close it.
            FieldServiceTrackerToolSecondaryAdvanced item = new FieldServiceTrackerToolSecondaryAdvanced(m_ticketID, this);
            item.Show();
            fieldServiceTrackerToolSecondaryAdvancedList.Add(item);
        }

        //Closes the tool without messing with anything else
        private void CloseWindowBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FieldServiceTrackerTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The form is hidden first, so it disappears before the child windows close and the
            // parent refreshes.
            this.Visible = false;

            if (!repeatClosePrevention)
            {

                repeatClosePrevention = true;
                // Closes and disposes every advanced window opened from this form, skipping null
                // entries.
                foreach (FieldServiceTrackerToolSecondaryAdvanced item in fieldServiceTrackerToolSecondaryAdvancedList)
                {
                    if (item != null)
                    {
                        item.Close();
                        item.Dispose();
                    }
                }

                m_parentTrackerTool.refreshToolMainCommand();
            }
        }

        /// <summary>
        /// Handles a cell double-click by showing the full text of the selected comment.
        /// </summary>
        private void ShowEntirety(object sender, DataGridViewCellEventArgs e)
        {
            showMessage();
        }

        private void showMessage()
        {
            // In the CellSelect mode set on this grid, whole rows are not selected, so the
            // selected-cell branch is the one that shows the text.
            if (this.secondaryIssuesGrid.SelectedRows.Count > 0)
            {
                DataGridViewRow tempRow = this.secondaryIssuesGrid.SelectedRows[0]; //always single select

                if (!string.IsNullOrWhiteSpace(tempRow.Cells[0].Value.ToString()))//check for null
                {
                    MessageBox.Show(tempRow.Cells[0].Value.ToString());
                }
            }
            else if (this.secondaryIssuesGrid.SelectedCells.Count > 0)
            {
                // Shows the first selected cell, whichever column it is in, so the timestamp is
                // shown when that cell is chosen.
                DataGridViewCell tempCell = this.secondaryIssuesGrid.SelectedCells[0]; //always single select
                if (!string.IsNullOrWhiteSpace(tempCell.Value.ToString()))//check for null
                {
                    MessageBox.Show(tempCell.Value.ToString());
                }
            }
        }

        private void ShowEntirety(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

    }
}
