using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace FieldServiceTool
{
    // Shell so the build passes; its own issue fills it.
    public partial class PKParameterReaderDetailedViewer : Form
    {
        public PKParameterReaderDetailedViewer(DataTable dt, List<string> groupButtons, List<List<string>> subGroupButtons, string version, bool canDoCompareCheck, string comparisonMethodSelected, string nuroSerial, string serial, string model, string fileOpened)
        {
        }

        public PKParameterReaderDetailedViewer(DataTable dt, List<string> groupButtons, List<List<string>> subGroupButtons, string nuroSerial, string serial, string model)
        {
        }
    }
}
