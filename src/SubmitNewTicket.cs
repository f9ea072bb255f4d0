using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace FieldServiceTool
{
    // Shell so the build passes; its own issue fills it.
    public partial class SubmitNewTicket : Form
    {
        public SubmitNewTicket(FieldServiceTrackerToolMain parent)
        {
        }
    }
}
