using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;

namespace DrawingManagement.Tests.Support
{
    /// <summary>
    /// Runs a test body on its own STA thread, as the program's UI thread, and rethrows its failure.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action body)
        {
            ExceptionDispatchInfo failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // await continuations of the forms come back to this thread, through its own
                    // message queue (Mono's WinForms context stays bound to the first UI thread)
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new ThreadUiContext());
                    body();
                }
                catch (Exception ex)
                {
                    failure = ExceptionDispatchInfo.Capture(ex);
                }
                finally
                {
                    // forms a failed test left open would answer the next test's message boxes
                    foreach (System.Windows.Forms.Form form in Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
                    {
                        try
                        {
                            form.Dispose();
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ExceptionDispatchInfo.Capture(ex);
                        }
                    }
                }
            });
            // a test stuck in a modal dialog must not keep the runner from ending
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2)))
            {
                throw new TimeoutException("the UI thread did not finish");
            }
            failure?.Throw();
        }

        /// <summary>
        /// Lets the UI thread work (events, timers, await continuations) until the condition holds or
        /// the time is up.
        /// </summary>
        public static void Pump(Func<bool> until, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Runs posted work on the thread that created it, through that thread's message queue.
    /// </summary>
    internal sealed class ThreadUiContext : SynchronizationContext
    {
        private readonly Control marshal = new Control();

        public ThreadUiContext()
        {
            IntPtr handle = marshal.Handle;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            marshal.BeginInvoke(d, state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            marshal.Invoke(d, state);
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }

    /// <summary>
    /// Records the messages DMSMessageBox shows and answers each message box as soon as it is open.
    /// </summary>
    public sealed class MessageWatch : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };

        public MessageWatch(DialogResult answer = DialogResult.OK)
        {
            Answer = answer;
            DMSMessageBox.Generic += onGeneric;
            timer.Tick += (s, e) => closeBoxes();
            timer.Start();
        }

        public DialogResult Answer { get; set; }
        public List<string> Ids { get; } = new List<string>();
        public List<string> Texts { get; } = new List<string>();
        /// <summary>The buttons of each box answered, as "OK,Cancel".</summary>
        public List<string> Buttons { get; } = new List<string>();

        private void onGeneric(object sender, DmsGenericEventArgs e)
        {
            Ids.Add(e.MessageId);
            Texts.Add(e.Message);
        }

        private void closeBoxes()
        {
            foreach (System.Windows.Forms.Form form in Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList())
            {
                if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                {
                    Buttons.Add(string.Join(",", form.Controls.OfType<Button>().Select(b => b.Text)));
                    form.DialogResult = Answer;
                    form.Close();
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            DMSMessageBox.Generic -= onGeneric;
        }
    }
}
