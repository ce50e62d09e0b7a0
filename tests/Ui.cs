/*
 * Drives MainForm through reflection for tests. Start builds the form from command-line arguments
 * and replaces its private messageBox delegate, so dialogs return a fixed result and keep their
 * text in the shared static LastMessage. Sent reads the outgoing rows of the form's MonitorGrid.
 * Call, Click, Get and Set reach private members by name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace XLib.Tests
{
    /// <summary>
    /// Builds the main window as Program.Main does and reaches its members.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static string LastMessage;

        public static MainForm Start(params string[] args)
        {
            MainForm form = new MainForm(args);
            // Set before Show so that no message box raised from here on waits for a user.
            Answer(form, DialogResult.No);
            form.Show();
            // Runs pending window messages before the form is returned.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The window's message boxes answer this and keep their text in LastMessage.
        /// </summary>
        public static void Answer(MainForm form, DialogResult result)
        {
            Set(form, "messageBox", (Func<string, string, MessageBoxButtons, DialogResult>)((t, c, b) => { LastMessage = t; return result; }));
        }

        /// <summary>
        /// What the Monitor lists as sent, of one type: a "channel data" text a row.
        /// </summary>
        public static System.Collections.Generic.List<string> Sent(MainForm form, string type)
        {
            // Pending window messages run first, so the grid is read after them.
            Application.DoEvents();
            System.Collections.Generic.List<string> sent = new System.Collections.Generic.List<string>();
            foreach (DataGridViewRow r in Get<DataGridView>(form, "MonitorGrid").Rows)
            {
                // Column 6 holds a text starting with "Out" for a sent row, and column 2 holds the
                // type.
                if (((string)r.Cells[6].Value).StartsWith("Out") && (string)r.Cells[2].Value == type)
                {
                    sent.Add(r.Cells[3].Value + " " + r.Cells[5].Value);
                }
            }
            return sent;
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Matches by name and argument count only, so among overloads with equal counts the
            // first one listed wins; no match throws.
            MethodInfo m = o.GetType().GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        public static void Click(object o, string handler)
        {
            // Handlers take (sender, EventArgs), and sender is null here.
            Call(o, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }
    }
}
