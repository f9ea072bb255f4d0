/*
 * Gives UI tests a harness: Run executes a test body on a fresh STA thread while a WinForms timer
 * closes each visible message box, recording its text in Messages and answering it from Answers.
 * Inside the body, Pump and WaitFor drive the message loop. OpenForm, Call and Get reach forms and
 * non-public members by reflection. Errors thrown by the body are rethrown on the calling test
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FieldServiceTool.Tests
{
    /// <summary>
    /// Runs a test body on its own STA thread with message boxes answered and recorded, and reaches
    /// the program's private members.
    /// </summary>
    static class Ui
    {
        /// <summary>Text of every message box shown in the current Run, in order.</summary>
        public static List<string> Messages = new List<string>();
        /// <summary>Answers for the next message boxes; OK (or Yes) when empty.</summary>
        public static Queue<DialogResult> Answers = new Queue<DialogResult>();

        /// <summary>
        /// The non-public form type MessageBox uses for each box; answerBoxes matches forms by this
        /// exact type and reads its private fields.
        /// </summary>
        static readonly Type boxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);

        public static void Run(Action body)
        {
            // The static queues are shared by every test, so they are reset for each Run, and the
            // assembly disables parallel tests.
            Messages.Clear();
            Answers.Clear();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // A WinForms timer ticks only while this thread pumps messages, which
                // MessageBox.Show does in its modal loop, so boxes are polled every 50 ms even
                // while the body waits on one.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => answerBoxes();
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    timer.Stop();
                    // Disposing forms left open keeps later tests from finding them in
                    // Application.OpenForms; the list is copied first because disposing changes
                    // that collection.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Failures from Call arrive wrapped in TargetInvocationException, so the inner
            // exception is rethrown with its original stack trace.
            if (error != null)
                ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
        }

        static void answerBoxes()
        {
            // Setting DialogResult closes a modal box, so the matches are copied to a list before
            // any is closed.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == boxType && f.Visible).ToList())
            {
                Messages.Add((string)boxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                MessageBoxButtons buttons = (MessageBoxButtons)boxType.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                DialogResult answer = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                // A YesNo box has no OK button, so the default OK becomes Yes, while a queued No
                // passes through unchanged.
                if (answer == DialogResult.OK && buttons == MessageBoxButtons.YesNo)
                    answer = DialogResult.Yes;
                form.DialogResult = answer;
            }
        }

        /// <summary>Lets the message loop run for the given time.</summary>
        public static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                // Sleeping between DoEvents calls stops the wait from spinning the CPU while
                // timers and posted messages still run.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Pumps until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
                Pump(50);
            // Checking once more after the deadline means a condition that became true during the
            // last 50 ms pump still returns true.
            return condition();
        }

        public static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Exceptions from the invoked method come wrapped in TargetInvocationException, which
            // Run unwraps.
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            // For value-type fields the cast must match exactly, so an int field cannot be read as
            // long.
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }
    }
}
