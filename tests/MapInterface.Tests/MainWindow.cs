/*
 * Drives a live Form1 on the test thread so UI tests can run without a user. The constructor
 * installs a Windows Forms synchronization context, moves the process into a fresh temporary work
 * directory, shows the form and pumps messages until the form is ready. A 50 ms timer then scans
 * open forms for visible modal dialogs. Those with a private msgbox_text field are logged in
 * Messages and answered through AnswerMessage; any other dialog is passed to AnswerDialog. Dispose
 * disconnects the device if it is connected, closes the form, and restores the previous directory
 * and context.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MapInterface.Tests
{
    internal sealed class MainWindow : IDisposable
    {
        /// <summary>
        /// Saved by the constructor so that Dispose can put the process back the way it found it.
        /// </summary>
        private readonly string _previousDirectory;
        private readonly SynchronizationContext _previousContext;
        private readonly System.Windows.Forms.Timer _dialogTimer;
        /// <summary>
        /// Dialogs already answered, so a dialog that stays visible across several ticks is
        /// answered only once; Dialog_VisibleChanged removes each entry when its dialog hides.
        /// </summary>
        private readonly HashSet<Form> _answeredDialogs = new HashSet<Form>();

        public MainWindow()
        {
            _previousContext = SynchronizationContext.Current;
            // Code that posts through SynchronizationContext.Current then runs on this thread's
            // message queue, which Pump drains.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _previousDirectory = Directory.GetCurrentDirectory();
            // The "N" format gives 32 hex digits with no hyphens, so each window gets its own
            // folder and tests cannot see each other's files.
            WorkDirectory = Path.Combine(Path.GetTempPath(), "MapInterface.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(WorkDirectory);
            // Relative paths now resolve inside the work directory; the tests look for saved
            // projects under WorkDirectory\Projects.
            Directory.SetCurrentDirectory(WorkDirectory);

            Form = new Form1();
            Form.Show();
            // Startup is finished once the title names the untitled project; Pump throws
            // TimeoutException after 10 s otherwise.
            Pump(() => Form.Text.Contains("Untitled"));

            // A Forms timer ticks from whichever message loop is running, including the nested
            // loop of a modal dialog, so it can answer dialogs while Click is still blocked inside
            // ShowDialog.
            _dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };
            _dialogTimer.Tick += DialogTimer_Tick;
            _dialogTimer.Start();
        }

        public Form1 Form { get; }

        public string WorkDirectory { get; }

        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// By default every message box gets OK; Dispose switches this to No.
        /// </summary>
        public Func<string, DialogResult> AnswerMessage { get; set; } = message => DialogResult.OK;

        public Action<Form> AnswerDialog { get; set; } = Accept;

        public static void Accept(Form dialog)
        {
            // Falls back to a control named button_ok when the dialog has no AcceptButton; Single
            // throws if there is no such control or more than one.
            IButtonControl button = dialog.AcceptButton ?? (IButtonControl)dialog.Controls.Find("button_ok", true).Single();
            button.PerformClick();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Checks the condition before each wait, so it returns at once if the condition is already
        /// true; otherwise it drains queued messages and sleeps 10 ms per round. The timeout is
        /// checked only between rounds.
        /// </summary>
        public static void Pump(Func<bool> until, int timeoutMilliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > timeoutMilliseconds)
                {
                    throw new TimeoutException("The window did not reach the expected state.");
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Pumping instead of sleeping keeps timers, painting and dialogs running during the wait.
        /// </summary>
        public static void Wait(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Pump(() => watch.ElapsedMilliseconds >= milliseconds);
        }

        public void WaitForMessage(string message)
        {
            Pump(() =>
            {
                // Uses the same lock as DialogTimer_Tick takes when it appends to the list.
                lock (Messages)
                {
                    return Messages.Contains(message);
                }
            });
        }

        public T Find<T>(string name) where T : Control
        {
            return Find<T>(Form, name);
        }

        /// <summary>
        /// Each entry must match the text of exactly one menu item at its level. PerformClick
        /// raises Click synchronously, so a modal dialog the item opens is answered by the timer
        /// before this method returns.
        /// </summary>
        public void Click(params string[] menuPath)
        {
            ToolStripItemCollection items = Form.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in menuPath)
            {
                item = items.OfType<ToolStripMenuItem>().Single(x => x.Text == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
        }

        public void Dispose()
        {
            // Any save prompt raised while disconnecting or closing is declined.
            AnswerMessage = message => DialogResult.No;
            if (Form.BtConnected())
            {
                Click("Device", "Disconnect");
                Pump(() => !Form.BtConnected());
            }
            Form.Close();
            // The timer is stopped only after Close, so dialogs raised during closing are still
            // answered.
            _dialogTimer.Stop();
            Form.Dispose();
            Directory.SetCurrentDirectory(_previousDirectory);
            SynchronizationContext.SetSynchronizationContext(_previousContext);
        }

        /// <summary>
        /// Forgets a dialog once it hides, so the set holds no closed forms and a dialog instance
        /// shown again is answered again.
        /// </summary>
        private void Dialog_VisibleChanged(object sender, EventArgs e)
        {
            var dialog = (Form)sender;
            if (!dialog.Visible)
            {
                dialog.VisibleChanged -= Dialog_VisibleChanged;
                _answeredDialogs.Remove(dialog);
            }
        }

        private void DialogTimer_Tick(object sender, EventArgs e)
        {
            // A snapshot is taken so that forms opening or closing during the loop do not disturb
            // the enumeration.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                // The main form is not modal, so it is skipped here.
                if (!dialog.Modal || !dialog.Visible || _answeredDialogs.Contains(dialog))
                {
                    continue;
                }
                _answeredDialogs.Add(dialog);
                dialog.VisibleChanged += Dialog_VisibleChanged;

                FieldInfo messageField = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (messageField != null)
                {
                    string message = (string)messageField.GetValue(dialog);
                    lock (Messages)
                    {
                        Messages.Add(message);
                    }
                    DialogResult answer = AnswerMessage(message);
                    // BeginInvoke delays the answer until this tick handler returns; setting
                    // DialogResult on a modal form ends its ShowDialog.
                    dialog.BeginInvoke(new Action(() => dialog.DialogResult = answer));
                }
                else
                {
                    dialog.BeginInvoke(new Action(() => AnswerDialog(dialog)));
                }
            }
        }
    }
}
