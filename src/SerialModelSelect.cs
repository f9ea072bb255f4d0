using System;
using System.Data;
using System.Windows.Forms;

namespace FieldServiceTool
{
    /// <summary>
    /// Asks which boiler is meant when a serial search matched boilers of more than one model.
    /// OK returns DialogResult.OK with mySerialNumber set to the chosen serial; Cancel returns
    /// DialogResult.Cancel.
    /// </summary>
    public partial class SerialModelSelect : Form
    {
        public string mySerialNumber { get; set; }

        public SerialModelSelect(DataTable table)
        {
            InitializeComponent();

            // The table holds a row per default revision, led by the serial and model columns;
            // each serial and model pair is listed once.
            serialGridView.DataSource = new DataView(table).ToTable(true, table.Columns[0].ColumnName, table.Columns[1].ColumnName);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            mySerialNumber = serialGridView.CurrentRow.Cells[0].Value.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
