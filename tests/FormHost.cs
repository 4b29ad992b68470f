using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace BrideTor.Tests
{
    /// <summary>
    /// Runs the main window as Program does, on its own STA thread with a message loop, from the
    /// program folder (the test output, where the build puts the data files). Every other window
    /// that opens (message boxes, dialogs) is handed to OnDialog and its text recorded; by default
    /// a message box is answered with Answer and any other dialog is cancelled.
    /// </summary>
    public sealed class FormHost : IDisposable
    {
        public readonly WebLeadExtactor Form;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        /// <summary>When set, answers each Yes/No message box from its text instead of Answer.</summary>
        public Func<string, DialogResult> Reply;
        public Func<Form, bool> OnDialog;
        private readonly Thread ui;
        private readonly Thread watcher;
        private volatile bool done;

        static FormHost()
        {
            // A program's own domain has its base folder with a trailing separator, and the program
            // appends file names to it; the test domain that xunit makes has none.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        }

        public FormHost(string folder = null)
        {
            Environment.CurrentDirectory = folder ?? AppDomain.CurrentDomain.BaseDirectory;
            WebLeadExtactor form = null;
            Exception error = null;
            var ready = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                try
                {
                    form = new WebLeadExtactor();
                    form.Shown += (s, e) => ready.Set();
                }
                catch (Exception ex)
                {
                    error = ex;
                    ready.Set();
                    return;
                }
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            watcher = new Thread(Watch) { IsBackground = true };
            watcher.Start();
            if (!ready.WaitOne(60000) || error != null)
                throw new InvalidOperationException("the main window did not open", error);
            Form = form;
        }

        private void Watch()
        {
            while (!done)
            {
                Thread.Sleep(100);
                Form[] open;
                try { open = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (var dialog in open.Where(f => !(f is WebLeadExtactor) && f.Visible))
                {
                    try
                    {
                        dialog.Invoke((MethodInvoker)(() => Handle(dialog)));
                    }
                    catch (Exception) { }
                }
            }
        }

        private void Handle(Form dialog)
        {
            if (!dialog.Visible) return;
            var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                lock (Messages) Messages.Add((string)text.GetValue(dialog));
                var buttons = (MessageBoxButtons)dialog.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                var message = (string)text.GetValue(dialog);
                dialog.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK : Reply != null ? Reply(message) : Answer;
                return;
            }
            lock (Messages) Messages.Add(dialog.GetType().Name);
            if (OnDialog == null || !OnDialog(dialog))
                dialog.DialogResult = DialogResult.Cancel;
        }

        /// <summary>Runs an action on the window's thread and waits for it.</summary>
        public void Do(Action action)
        {
            Form.Invoke(action);
        }

        public T Get<T>(string name)
        {
            return (T)Read(Form, name);
        }

        public void Set(string name, object value)
        {
            var f = Find(Form.GetType(), name);
            Do(() => f.SetValue(f.IsStatic ? null : Form, value));
        }

        /// <summary>Calls a method of the form on its thread, as a click or the program would.</summary>
        public object Call(string name, params object[] args)
        {
            object result = null;
            var m = Form.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
                .First(x => x.Name == name && x.GetParameters().Length == args.Length);
            Do(() => result = m.Invoke(Form, args));
            return result;
        }

        /// <summary>Clicks a handler the way its control does (sender and event args null).</summary>
        public void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
        }

        public string[] TakeMessages()
        {
            lock (Messages)
            {
                var copy = Messages.ToArray();
                Messages.Clear();
                return copy;
            }
        }

        /// <summary>Waits until the condition holds, up to the given seconds.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Thread.Sleep(100);
            }
            return condition();
        }

        public static object Read(object target, string name)
        {
            var f = Find(target.GetType(), name);
            return f.GetValue(f.IsStatic ? null : target);
        }

        private static FieldInfo Find(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }

        public void Dispose()
        {
            done = true;
            try
            {
                Form.Invoke((MethodInvoker)(() =>
                {
                    Form.Dispose();
                    Application.ExitThread();
                }));
            }
            catch (Exception) { }
            ui.Join(10000);
        }
    }

    /// <summary>A folder for one test's files, removed afterwards.</summary>
    public sealed class TempDir : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bridetor-test-" + Guid.NewGuid().ToString("N"));

        public TempDir()
        {
            Directory.CreateDirectory(Path);
        }

        public string File(string name, string text)
        {
            var p = System.IO.Path.Combine(Path, name);
            System.IO.File.WriteAllText(p, text);
            return p;
        }

        public void Dispose()
        {
            try { Directory.Delete(Path, true); } catch (Exception) { }
        }
    }
}
