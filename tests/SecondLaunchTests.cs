using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FieldServiceTool.Tests
{
    public class SecondLaunchTests
    {
        const string menuTitle = "Field Service Tool", viewerTitle = "SOLNEVO Field Service Tool - Errors";

        /// <summary>
        /// The program runs as its own mono process; this process plays the second launch as
        /// Program does: the path (then "None") on the clipboard, ClipboardBackup run until closed.
        /// </summary>
        [Fact]
        public void ASecondLaunchHandsItsFileToTheRunningCopyAndGetsTheClipboardBack()
        {
            string exe = typeof(MainMenu).Assembly.Location;
            string file = Path.Combine(Path.GetTempPath(), "SecondLaunchTest.errors");
            File.WriteAllText(file, "");
            // Held open throughout: Xvfb resets, refusing connections for a moment, when its last client leaves.
            IntPtr display = XOpenDisplay(null);
            // Windows of this process may outlive its earlier tests: only the new ones count.
            List<Tuple<IntPtr, string>> before = topLevelWindows(display);
            Func<List<string>> started = () => topLevelWindows(display).Except(before).Select(w => w.Item2).ToList();
            // As stubs/start does, stubs/ goes on PATH, so that the error viewer finds unpackTgz.bat.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"") { WorkingDirectory = Path.GetDirectoryName(exe), UseShellExecute = false };
            start.EnvironmentVariables["PATH"] = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs")) + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
            Process running = Process.Start(start);
            try
            {
                Assert.True(waitForWindows(started, t => t.Contains(menuTitle)));
                Ui.Run(() =>
                {
                    Clipboard.SetText("old text");
                    Clipboard.SetText(file);
                    ClipboardBackup backup = new ClipboardBackup("old text");
                    backup.Show();
                    Assert.True(Ui.WaitFor(() => backup.IsDisposed, 20000));
                    Assert.Equal("old text", Clipboard.GetText());
                    Assert.True(waitForWindows(started, t => t.Contains(viewerTitle)));

                    // "None": the running copy opens nothing and comes to the front; the empty clipboard is cleared.
                    Clipboard.SetText("None");
                    backup = new ClipboardBackup("");
                    backup.Show();
                    Assert.True(Ui.WaitFor(() => backup.IsDisposed, 20000));
                    Assert.False(Clipboard.ContainsText());
                    Assert.True(waitForWindows(started, t => t.LastIndexOf(menuTitle) > t.LastIndexOf(viewerTitle)));
                    Assert.Single(started(), viewerTitle);
                });
            }
            finally
            {
                if (!running.HasExited)
                    running.Kill();
                XCloseDisplay(display);
            }
        }

        static bool waitForWindows(Func<List<string>> titles, Func<List<string>, bool> condition)
        {
            for (int i = 0; i < 200 && !condition(titles()); i++)
                Thread.Sleep(100);
            return condition(titles());
        }

        /// <summary>The display's titled top-level windows, bottom to top.</summary>
        static List<Tuple<IntPtr, string>> topLevelWindows(IntPtr display)
        {
            List<Tuple<IntPtr, string>> windows = new List<Tuple<IntPtr, string>>();
            XQueryTree(display, XDefaultRootWindow(display), out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            for (int i = 0; i < count; i++)
            {
                IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                if (XFetchName(display, window, out IntPtr name) != 0)
                {
                    windows.Add(Tuple.Create(window, Marshal.PtrToStringAnsi(name)));
                    XFree(name);
                }
            }
            if (children != IntPtr.Zero)
                XFree(children);
            return windows;
        }

        [DllImport("libX11")] static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11")] static extern int XFree(IntPtr data);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);
    }
}
