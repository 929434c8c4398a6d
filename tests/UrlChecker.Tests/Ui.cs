using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UrlChecker.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread that keeps pumping messages, as the program's
    /// own Application.Run does, and points its app-data folder at a folder of the tests.
    /// </summary>
    public static class Ui
    {
        public static readonly string AppData = Path.Combine(Path.GetTempPath(), "urlchecker-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>The folder under AppData where the program keeps Options.xml.</summary>
        public static string OptionsFolder
        {
            get { return Path.GetDirectoryName(Directory.GetFiles(AppData, "Options.xml", SearchOption.AllDirectories)[0]); }
        }
        public static readonly string ReportsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "URLChecker Reports");
        private static readonly Form host;

        /// <summary>
        /// The file where the desktop's stand-in, a script named xdg-open first on PATH, records
        /// each target it is handed, one a line.
        /// </summary>
        public static readonly string Opened = Path.Combine(AppData, "opened.txt");

        static Ui()
        {
            Environment.SetEnvironmentVariable("appdata", AppData);
            string bin = Directory.CreateDirectory(Path.Combine(AppData, "bin")).FullName;
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + Opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            var ready = new ManualResetEvent(false);
            Form created = null;
            var thread = new Thread(() =>
            {
                created = new Form();
                IntPtr handle = created.Handle;
                var answerer = new System.Windows.Forms.Timer { Interval = 100 };
                answerer.Tick += (sender, e) => AnswerMessageBoxes();
                answerer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            host = created;
        }

        /// <summary>The texts of the message boxes the program showed, in order.</summary>
        public static readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();

        /// <summary>How the next message boxes are answered.</summary>
        public static DialogResult Answer = DialogResult.OK;

        /// <summary>The paths the next file dialogs are answered with; with none left, Cancel.</summary>
        public static readonly System.Collections.Generic.Queue<string> FileNames = new System.Collections.Generic.Queue<string>();

        // Message boxes are modal: the program waits on them, so each is answered as a user would.
        private static void AnswerMessageBoxes()
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open.GetType().Name == "MessageBoxForm" && open.Visible)
                {
                    Messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open));
                    open.DialogResult = Answer;
                    return;
                }
                if (open.GetType().Name == "DialogForm" && open.Visible)
                {
                    AnswerFileDialog(open);
                    return;
                }
            }
        }

        private static void AnswerFileDialog(Form dialog)
        {
            var controls = dialog.Controls.Cast<Control>().ToList();
            var label = controls.OfType<Label>().FirstOrDefault(l => l.Text == "File name:");
            if (label == null || FileNames.Count == 0)
            {
                controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                return;
            }
            controls.OfType<ComboBox>().First(c => Math.Abs(c.Top - label.Top) < 10).Text = FileNames.Dequeue();
            controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        public static T Run<T>(Func<T> work)
        {
            return (T)host.Invoke(work);
        }

        public static void Run(Action work)
        {
            host.Invoke(work);
        }

        /// <summary>Waits, while the UI thread goes on, until the condition holds on it.</summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("The condition did not hold in time.");
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>Waits until the desktop's stand-in has been handed a target, and returns the last.</summary>
        public static string LastOpened()
        {
            WaitFor(() => File.Exists(Opened) && File.ReadAllText(Opened).EndsWith("\n"));
            return File.ReadAllLines(Opened).Last();
        }

        /// <summary>Waits for the end of a check run, when the form enables Save Report As again.</summary>
        public static void WaitForRunEnd(EUrlChecker form)
        {
            WaitFor(() => Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(form, "utmLinkManagerTools").Tools["SaveReportAsbar"].SharedProps.Enabled);
        }

        private static EUrlChecker mainForm;

        /// <summary>
        /// The main form, created as Main does and shown, which runs its Load; like the program,
        /// the tests make one and keep it. Each call starts from an empty list.
        /// </summary>
        public static EUrlChecker MainForm()
        {
            return Run(() =>
            {
                if (mainForm == null)
                {
                    mainForm = new EUrlChecker();
                    mainForm.Show();
                }
                Field<System.Data.DataTable>(mainForm, "urlResultData").Clear();
                return mainForm;
            });
        }

        public static object Call(object target, string method, params object[] args)
        {
            return Run(() => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args));
        }

        public static T Field<T>(object target, string name)
        {
            return Run(() => (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target));
        }
    }
}
