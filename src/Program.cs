namespace FieldServiceTool
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    internal static class Program
    {
        private static Mutex runMutex = new Mutex(true, "{PKFieldServiceTool}");
        private static Mutex clipboardMutex = new Mutex(false, "{PKFieldServiceToolCLipboardManager}");

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Zero timeout so a later launch falls through at once instead of waiting for the
            // first copy to exit.
            if (runMutex.WaitOne(TimeSpan.Zero, true))//Checks to see if another copy of the tool was started by the user
            {
                // Enabling the visual styles
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                if (args.Length > 0)
                    Application.Run(new MainMenu(args[0]));
                else
                    Application.Run(new MainMenu());
                // Release the Mutex.
                runMutex.ReleaseMutex();
            }
            else if (clipboardMutex.WaitOne(TimeSpan.Zero, true))//Open clipboard manager to record contents and insert the new one
            {
                // Stays empty when the clipboard holds no text.
                string clipboard = "";
                if (Clipboard.ContainsText())
                    clipboard = Clipboard.GetText();
                if (args.Length > 0)
                    Clipboard.SetText(args[0]);
                else
                    Clipboard.SetText("None");
                // Run blocks until the backup window closes, so the clipboard mutex stays held; a
                // third launch meanwhile exits without touching the clipboard.
                Application.Run(new ClipboardBackup(clipboard));
                clipboardMutex.ReleaseMutex();
            }
        }
    }
}
