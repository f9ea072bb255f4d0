using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace FieldServiceTool
{
    /// <summary>
    /// Shows the parameters the reader extracted or looked up, a group and subgroup at a time: a
    /// button per group, a button per subgroup of the chosen group, and a grid of that subgroup's
    /// parameters. When the reader compared them with the defaults, the default column is shown
    /// and parameters that differ from their default are marked.
    /// </summary>
    public partial class PKParameterReaderDetailedViewer : Form
    {
        private DataTable m_parameterTable;
        private List<string> m_groupButtons;
        private List<List<string>> m_subGroupButtons;
        private bool m_isComparing;
        private string m_selectedGroup;

        /// <summary>
        /// Parameters read from a file, with the version folder they came from and the comparison
        /// that was made.
        /// </summary>
        public PKParameterReaderDetailedViewer(DataTable dt, List<string> groupButtons, List<List<string>> subGroupButtons, string version, bool canDoCompareCheck, string comparisonMethodSelected, string nuroSerial, string serial, string model, string fileOpened)
        {
            InitializeComponent();

            m_isComparing = canDoCompareCheck;
            infoLabel.Text = "File: " + fileOpened + "    Version: " + version + "\n" +
                             "Nuro Serial: " + nuroSerial + "    Boiler Serial: " + serial + "    Model: " + model + "\n" +
                             "Compared With Defaults: " + (canDoCompareCheck ? "Yes, by " + comparisonMethodSelected : "No");
            createGroupButtons(dt, groupButtons, subGroupButtons);
        }

        /// <summary>
        /// A model's or serial's default parameters, with no file.
        /// </summary>
        public PKParameterReaderDetailedViewer(DataTable dt, List<string> groupButtons, List<List<string>> subGroupButtons, string nuroSerial, string serial, string model)
        {
            InitializeComponent();

            m_isComparing = false;
            Text = "Default Parameters";
            infoLabel.Text = "Default Parameters\n" +
                             "Nuro Serial: " + nuroSerial + "    Boiler Serial: " + serial + "    Model: " + model;
            createGroupButtons(dt, groupButtons, subGroupButtons);
        }

        private void createGroupButtons(DataTable dt, List<string> groupButtons, List<List<string>> subGroupButtons)
        {
            // The reader clears and refills its table for the next file, so the viewer keeps its
            // own copy. subGroupButtons holds the subgroups of groupButtons[i] at index i.
            m_parameterTable = dt.Copy();
            // Only the parameter and its value, and its default when comparing, are shown.
            parameterGridView.AutoGenerateColumns = false;
            if (!m_isComparing)
            {
                parameterGridView.Columns.Remove(defaultColumn);
            }
            m_groupButtons = groupButtons;
            m_subGroupButtons = subGroupButtons;

            foreach (string group in m_groupButtons)
            {
                Button groupButton = new Button();
                groupButton.AutoSize = true;
                groupButton.Text = group;
                groupButton.Click += new EventHandler(groupButton_Click);
                groupPanel.Controls.Add(groupButton);
            }

            if (m_groupButtons.Count > 0)
            {
                showGroup(m_groupButtons[0]);
            }
        }

        private void groupButton_Click(object sender, EventArgs e)
        {
            showGroup(((Button)sender).Text);
        }

        private void subGroupButton_Click(object sender, EventArgs e)
        {
            showSubGroup(((Button)sender).Text);
        }

        private void showGroup(string group)
        {
            m_selectedGroup = group;
            subGroupPanel.Controls.Clear();

            try
            {
                foreach (string subGroup in m_subGroupButtons[m_groupButtons.IndexOf(group)])
                {
                    Button subGroupButton = new Button();
                    subGroupButton.AutoSize = true;
                    subGroupButton.Text = subGroup;
                    subGroupButton.Click += new EventHandler(subGroupButton_Click);
                    subGroupPanel.Controls.Add(subGroupButton);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to list the subgroups of " + group);
                return;
            }

            if (subGroupPanel.Controls.Count > 0)
            {
                showSubGroup(subGroupPanel.Controls[0].Text);
            }
        }

        private void showSubGroup(string subGroup)
        {
            selectedLabel.Text = m_selectedGroup + " - " + subGroup;

            DataView view = new DataView(m_parameterTable);
            view.RowFilter = "[Group] = '" + m_selectedGroup.Replace("'", "''") + "' AND [SubGroup] = '" + subGroup.Replace("'", "''") + "'";
            parameterGridView.DataSource = view;
        }

        private void parameterGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A parameter whose value differs from its default is marked.
            DataRowView row = parameterGridView.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (m_isComparing && row != null && row["MatchesDefault"].ToString() == "False")
            {
                e.CellStyle.BackColor = Color.LightCoral;
            }
        }
    }
}
