using System;
using System.Linq;
using System.Windows.Forms;

namespace FieldServiceTool
{
    /// <summary>
    /// The window Program runs: opens the ticket list, the parameter reader, the error viewer and the
    /// suggested comment editor, and a file given at start.
    /// </summary>
    public partial class MainMenu : Form
    {
        private string m_startPath;

        public MainMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the file once the menu is shown.
        /// </summary>
        public MainMenu(string path) : this()
        {
            m_startPath = path;
        }

        private void MainMenu_Shown(object sender, EventArgs e)
        {
            if (m_startPath != null)
                openFileFromPath(m_startPath);
        }

        /// <summary>
        /// Routes a file as the ticket window does: .errors to the error viewer, .pkparams to the
        /// parameter reader.
        /// </summary>
        private void openFileFromPath(string filePath)
        {
            String extention = filePath.Split(new char[] { '.' }).Last().ToLower();
            if (extention.CompareTo("errors") == 0)
            {
                ErrorViewer viewer = new ErrorViewer();
                viewer.errorFile = filePath;
                viewer.Show(this);
            }
            else if (extention.CompareTo("pkparams") == 0)
            {
                PKParameterReader parameterReader = new PKParameterReader();
                parameterReader.Show(this);
                parameterReader.openParameterFile(filePath);
            }
        }

        /// <summary>
        /// A later launch puts its file path (or "None") on the clipboard and broadcasts
        /// WM_SERVICETOOLOPEN: opens the file, comes to the front and tells the launch's
        /// ClipboardBackup to put the clipboard back.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeMethods.WM_SERVICETOOLOPEN)
            {
                string path = Clipboard.GetText();
                if (path != "None")
                    openFileFromPath(path);
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
                Activate();
                BringToFront();
                NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, NativeMethods.WM_SERVICETOOLCLOSE, IntPtr.Zero, IntPtr.Zero);
            }
            base.WndProc(ref m);
        }

        private void ticketTrackerButton_Click(object sender, EventArgs e)
        {
            new FieldServiceTrackerToolMain().Show();
        }

        private void parameterReaderButton_Click(object sender, EventArgs e)
        {
            new PKParameterReader().Show();
        }

        private void errorViewerButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Error Files|*.errors";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ErrorViewer viewer = new ErrorViewer();
                viewer.errorFile = dialog.FileName;
                viewer.Show();
            }
        }

        private void commentDefaultsButton_Click(object sender, EventArgs e)
        {
            new FieldTicketDefaultsChanger().Show();
        }
    }
}
