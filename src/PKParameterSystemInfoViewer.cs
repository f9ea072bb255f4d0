using System.Data;
using System.Windows.Forms;

namespace FieldServiceTool
{
    /// <summary>
    /// Shows the Item and Value rows the parameter reader read from About.infolist.
    /// </summary>
    public partial class PKParameterSystemInfoViewer : Form
    {
        public PKParameterSystemInfoViewer(DataTable table)
        {
            InitializeComponent();

            // The reader clears its table for the next file, so the viewer keeps its own copy.
            infoGridView.DataSource = table.Copy();
        }
    }
}
