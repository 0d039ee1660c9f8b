using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TallyZalroRen.Tests
{
    /// <summary>
    /// Runs the program's forms in tests: pumps their messages, answers the message boxes they
    /// show (recording the texts) and gives each test its own local database.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;
        static Exception failure;
        static readonly List<(Type Type, Func<Form, bool> Act)> handlers = new List<(Type, Func<Form, bool>)>();
        [ThreadStatic] static Timer timer;

        /// <summary>Runs the action once on the next visible form of that type, such as a modal dialog.</summary>
        public static void When<T>(Action<T> act) where T : Form => When<T>(form => { act(form); return true; });

        /// <summary>Tries the action on each tick while a form of that type is visible, until it returns true.</summary>
        public static void When<T>(Func<T, bool> act) where T : Form
        {
            handlers.Add((typeof(T), form =>
            {
                try { return act((T)form); }
                catch (Exception ex)
                {
                    // Kept for Rethrow; closing the dialog lets the test go on to it.
                    failure = failure ?? ex;
                    form.Close();
                    return true;
                }
            }));
        }

        /// <summary>Throws what failed inside a dialog's action.</summary>
        public static void Rethrow()
        {
            Exception ex = failure;
            failure = null;
            if (ex != null) throw new Exception("In a dialog: " + ex.Message, ex);
        }

        public static void Select(Syncfusion.WinForms.DataGrid.SfDataGrid grid, Func<object, bool> which)
        {
            foreach (DataGridViewRow row in grid.Rows) row.Selected = which(row.Tag);
        }

        public static IEnumerable<T> Rows<T>(Syncfusion.WinForms.DataGrid.SfDataGrid grid) =>
            grid.Rows.Cast<DataGridViewRow>().Select(row => row.Tag).OfType<T>();

        public static void UseNewDatabase()
        {
            // Forms that the program leaves undisposed are finalized now, while the display is open.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            string folder = Path.Combine(Path.GetTempPath(), "tzr-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            GlobalConnection.gSQLiteDatabaseName = Path.Combine(folder, "TallyDataExchange.db");
            Messages.Clear();
            handlers.Clear();
            failure = null;
            GlobalConnection.gLoggedTenantID = 0;
            Answer = DialogResult.OK;
            if (timer != null) return;
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => Tick();
            timer.Start();
        }

        /// <summary>Pumps messages until the condition holds, closing message boxes as they appear.</summary>
        public static bool Until(Func<bool> condition, int milliseconds = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end || failure != null) return false;
                Application.DoEvents();
                Tick();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Pumps messages for a while, for work that has no visible end.</summary>
        public static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            Until(() => DateTime.Now > end, milliseconds + 1000);
        }

        static void Tick()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                var handler = handlers.FirstOrDefault(h => h.Type == form.GetType() && form.Visible);
                if (handler.Act != null)
                {
                    // Run after this tick, so that dialogs the action opens are answered too.
                    int index = handlers.IndexOf(handler);
                    handlers.RemoveAt(index);
                    form.BeginInvoke((Action)(() => { if (!handler.Act(form)) handlers.Insert(Math.Min(index, handlers.Count), handler); }));
                }
                if (form.GetType().Name != "MessageBoxForm") continue;
                Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form));
                form.DialogResult = Answer;
                form.Close();
            }
        }

        public static bool Said(string text) => Messages.Any(m => m != null && m.Contains(text));

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(object form, string button) => Field<Control>(form, button).GetType()
            .GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<Control>(form, button), new object[] { EventArgs.Empty });
    }
}
