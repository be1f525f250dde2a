using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PRILEDOR.Tests
{
    /// <summary>
    /// The base of every test class. Its constructor runs before the test method is compiled,
    /// and the compiler may run Main's static initializers (a ToolTip) on the test thread: the
    /// UI thread has to make the first control, so that background workers report to it.
    /// </summary>
    public abstract class UiTest
    {
        protected UiTest()
        {
            Ui.Run(() => { });
        }
    }

    /// <summary>
    /// One UI thread for the whole run, with its message loop, as the program has. Tests post their
    /// steps to it and wait on their own thread. Message boxes are answered as they appear and their
    /// texts kept, so none blocks.
    /// </summary>
    public static class Ui
    {
        private static Control dispatcher;
        public static readonly List<string> Messages = new List<string>();
        // Exceptions thrown by the program's event handlers on the UI thread.
        public static readonly List<Exception> Errors = new List<Exception>();
        public static DialogResult Answer = DialogResult.OK;

        // Started on first use, not from a static constructor: the UI thread reads these fields.
        private static void Start()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                dispatcher = new Control();
                IntPtr handle = dispatcher.Handle;
                Application.ThreadException += (sender, e) => { lock (Messages) Errors.Add(e.Exception); };
                ready.Set();
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
            new Thread(AnswerMessageBoxes) { IsBackground = true }.Start();
        }

        private static void AnswerMessageBoxes()
        {
            while (true)
            {
                Thread.Sleep(50);
                try
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        lock (Messages)
                            Messages.Add((string)text.GetValue(box));
                        box.BeginInvoke(new Action(() => box.DialogResult = Answer));
                        Thread.Sleep(100);
                    }
                }
                catch (InvalidOperationException)
                {
                    // The list of open forms changed while it was read: look again.
                }
            }
        }

        /// <summary>Starts an action on the UI thread without waiting, for one that opens a modal dialog.</summary>
        public static void Post(Action action)
        {
            Run(() => { });
            dispatcher.BeginInvoke(action);
        }

        public static void Run(Action action)
        {
            Get(() => { action(); return 0; });
        }

        public static T Get<T>(Func<T> func)
        {
            lock (Messages)
                if (dispatcher == null)
                    Start();
            T result = default(T);
            Exception error = null;
            dispatcher.Invoke(new Action(() =>
            {
                try { result = func(); }
                catch (Exception e) { error = e; }
            }));
            if (error != null)
                throw new Exception("On the UI thread: " + error.Message, error);
            return result;
        }

        /// <summary>Waits, letting the UI thread run, until the condition holds on it.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Get(condition))
            {
                lock (Messages)
                    Assert.True(DateTime.Now < end, "Timed out waiting; messages shown: " + String.Join(" | ", Messages) + "; errors: " + String.Join(" | ", Errors));
                Thread.Sleep(100);
            }
        }

        public static void WaitForMessage(string text, int seconds = 60)
        {
            WaitFor(() => HasMessage(text), seconds);
        }

        public static bool HasMessage(string text)
        {
            lock (Messages)
                return Messages.Any(m => m.Contains(text));
        }

        public static void ClearMessages()
        {
            lock (Messages)
            {
                Messages.Clear();
                Errors.Clear();
            }
        }

        public static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>Calls a form's event handler or other private method, as its control would.</summary>
        public static object Call(object obj, string method, params object[] args)
        {
            try
            {
                return obj.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(obj, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static T OpenForm<T>() where T : Form
        {
            return Get(() => Application.OpenForms.OfType<T>().LastOrDefault());
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "priledor-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
