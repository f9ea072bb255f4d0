using System;
using System.Windows.Forms;

namespace FieldServiceTool
{
    /// <summary>
    /// Run by a later launch once its file path (or "None") is on the clipboard: tells the running
    /// copy to take it, then gives the clipboard its previous text back and closes.
    /// </summary>
    public partial class ClipboardBackup : Form
    {
        private string m_previousClipboard;

        /// <param name="previousClipboard">The clipboard's text before the launch, "" when it held none.</param>
        public ClipboardBackup(string previousClipboard)
        {
            InitializeComponent();
            m_previousClipboard = previousClipboard;
        }

        /// <summary>
        /// Posted once shown, when the message loop runs, so this window is there for the answer.
        /// </summary>
        private void ClipboardBackup_Shown(object sender, EventArgs e)
        {
            NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, NativeMethods.WM_SERVICETOOLOPEN, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// The running copy broadcasts WM_SERVICETOOLCLOSE once it has read the clipboard.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeMethods.WM_SERVICETOOLCLOSE)
            {
                try
                {
                    if (m_previousClipboard == "")
                        Clipboard.Clear();
                    else
                        Clipboard.SetText(m_previousClipboard);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to restore the clipboard\n\n" + ex.Message);
                }
                Close();
            }
            base.WndProc(ref m);
        }
    }
}
