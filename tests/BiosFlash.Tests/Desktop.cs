using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BiosFlash.Tests
{
    /// <summary>
    /// Runs a window in a message loop on a thread of its own, as Program does, and lets a test
    /// act as its user: press buttons, answer each dialog that opens (message boxes and file
    /// dialogs included), and wait for the work to end.
    /// </summary>
    sealed class Desktop : IDisposable
    {
        static readonly TimeSpan Patience = TimeSpan.FromSeconds(20);
        readonly Thread thread;

        public Form Window { get; private set; }

        public Desktop(Func<Form> create)
        {
            var shown = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                Window = create();
                Window.Shown += (sender, e) => shown.Set();
                Application.Run(Window);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(shown.Wait(Patience), "the window did not open");
        }

        public bool Closed => !thread.IsAlive;

        public static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = (child as T)?.Text == text ? (T)child : Find<T>(child, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Runs action on the thread of the form and waits for it, as long as patience lasts.</summary>
        public void Do(Form form, Action action) => Wait(form, action);

        public T Read<T>(Func<T> read) => (T)Wait(Window, read);

        static object Wait(Form form, Delegate work)
        {
            IAsyncResult done = form.BeginInvoke(work);
            Assert.True(done.AsyncWaitHandle.WaitOne(Patience), "the window does not answer");
            return form.EndInvoke(done);
        }

        /// <summary>Presses a button without waiting, since it may open a modal dialog.</summary>
        public void Press(Form form, string text)
        {
            // A message box adds its buttons only when it lays itself out.
            Button button = null;
            WaitUntil(() => (button = Find<Button>(form, text)) != null);
            form.BeginInvoke((Action)button.PerformClick);
        }

        public T Named<T>(string name) where T : Control => (T)Window.Controls.Find(name, true).Single();

        /// <summary>Waits for a dialog other than the window to show, one with the given text if one is given.</summary>
        public Form Dialog(string text = null)
        {
            Form dialog = null;
            WaitUntil(() => (dialog = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(form =>
                form != Window && form.Visible && form.IsHandleCreated && (text == null || Text(form) == text))) != null);
            return dialog;
        }

        /// <summary>Waits for the window's worker thread, the backup's or the update's, to end.</summary>
        public void WaitForWork()
        {
            var worker = (Thread)Window.GetType().GetField("flash_thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);
            Assert.True(worker == null || worker.Join(Patience));
        }

        /// <summary>The text of a message box, or the title of any other dialog.</summary>
        public static string Text(Form dialog)
        {
            FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return message != null ? (string)message.GetValue(dialog) : dialog.Text;
        }

        /// <summary>Waits for the next dialog, checks its text and presses one of its buttons.</summary>
        public void Answer(string text, string button)
        {
            Form dialog = Dialog(text);
            Press(dialog, button);
            WaitUntil(() => !dialog.Visible);
        }

        /// <summary>Types a file name into the open or save dialog and confirms it.</summary>
        public void ChooseFile(string path, string button)
        {
            Form dialog = Dialog();
            ComboBox name = null;
            Do(dialog, () => name = FindFileName(dialog));
            Do(dialog, () => name.Text = path);
            Press(dialog, button);
        }

        static ComboBox FindFileName(Control parent) => parent.Controls.Cast<Control>()
            .Select(child => child.GetType() == typeof(ComboBox) && ((ComboBox)child).DropDownStyle == ComboBoxStyle.DropDown ? (ComboBox)child : FindFileName(child))
            .FirstOrDefault(found => found != null);

        public void WaitUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now + Patience;
            while (!Safely(done))
            {
                Assert.True(DateTime.Now < end, "waited in vain");
                Thread.Sleep(50);
            }
        }

        /// <summary>Application.OpenForms may change while it is read from this thread.</summary>
        static bool Safely(Func<bool> done)
        {
            try
            {
                return done();
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            // No assertion here: it would hide the failure that ended the test.
            if (!Closed)
                Window.BeginInvoke((Action)Window.Close);
            thread.Join(Patience);
            // The forms that the test left are finalized now, while no window is painting.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
