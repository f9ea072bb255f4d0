/*
 * Submit is enabled only while the serial number and primary issue boxes both hold text. A click
 * builds the connection string, asks SQLConnectionConstants whether SQL access is allowed, and
 * only then runs the fst_CreateNewTicket procedure with the three fields and the current Windows
 * user. When access is refused, the click does nothing and the form stays open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Windows.Forms;

namespace FieldServiceTool
{
    /// <summary>
    /// Opens a new field service ticket for a boiler; the ticket list is refreshed once it is in.
    /// </summary>
    public partial class SubmitNewTicket : Form
    {
        /// <summary>
        /// Set again from SQLConnectionConstants on each click, so an earlier refusal does not
        /// block a later try.
        /// </summary>
        bool allowSQLAccess = false;
        private SQLConnectionConstants m_sqlConnectionConstants;
        private string m_sqlConnectionString;

        FieldServiceTrackerToolMain m_parentTrackerTool;

        public SubmitNewTicket(FieldServiceTrackerToolMain parent)
        {
            InitializeComponent();
            m_parentTrackerTool = parent;
            m_sqlConnectionConstants = new SQLConnectionConstants();
        }

        // Submit needs a serial number and a primary issue; the site may stay empty.
        private void requiredField_TextChanged(object sender, EventArgs e)
        {
            // Only Length is checked, so a box holding nothing but spaces still enables Submit.
            if (SerialNumberBox.Text.Length > 0 && PrimaryIssueBox.Text.Length > 0)
            {
                SubmitButton.Enabled = true;
            }
            else
            {
                SubmitButton.Enabled = false;
            }
        }

        private void SubmitButton_Click(object sender, EventArgs e)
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

                        SqlCommand newTicket = new SqlCommand("fst_CreateNewTicket", sqlConnection);
                        newTicket.CommandType = CommandType.StoredProcedure;
                        newTicket.Parameters.Add(new SqlParameter("@BoilerSerialNumber", SerialNumberBox.Text));
                        newTicket.Parameters.Add(new SqlParameter("@Site", SiteBox.Text));
                        newTicket.Parameters.Add(new SqlParameter("@PrimaryIssue", PrimaryIssueBox.Text));
                        WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
                        // The account name with one fixed domain prefix removed. A name from any
                        // other domain keeps its prefix, since Replace drops only that exact text.
                        newTicket.Parameters.Add(new SqlParameter("@IssueUploader", identity.Name.ToString().Replace("RENTADEX\\", "")));

                        newTicket.ExecuteNonQuery();
                    }
                }//end of try
                catch (Exception ex)
                {
                    MessageBox.Show("Error with Creating Ticket, please check the serial number and try again.\n" + ex.Message);
                    // Returning here keeps the typed fields and skips the refresh, so the user can
                    // correct the serial and submit again.
                    return;
                }

                // Runs only after the procedure completed and the using block closed the
                // connection.
                m_parentTrackerTool.refreshToolMainCommand();
                this.Close();
            }
        }
    }
}
