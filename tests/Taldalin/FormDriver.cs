/*
 * Helps tests drive Windows Forms code. A UI-thread timer watches the open forms for a visible
 * message box, records its text from a private field and answers it with Answer. Pump runs the
 * message loop until a condition holds or a timeout passes, which gives the timer and queued work
 * the chance to run. Static reflection helpers reach private fields and methods by name, Find
 * searches a TreeView depth first by node text, and Label_Paths turns Label_Master into sorted
 * "parent/child" paths. Dispose stops the timer and disposes every open form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MelriNix.Classes.dbProviders;

namespace Taldalin.Tests.Taldalin
{
    /// <summary>
    /// Drives forms from a test: pumps the message loop, answers the modal message boxes the code
    /// shows (recording their text), reaches private controls and handlers, and lists the labels
    /// in the database as "parent/child" paths.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The reply given to each message box; set it before the action that opens one, e.g. Yes
        /// to confirm a prompt.
        /// </summary>
        public DialogResult Answer = DialogResult.OK;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public FormDriver()
        {
            // A Windows Forms timer ticks on the thread that pumps messages, so it also fires
            // while a modal box runs its own loop or while Pump calls DoEvents.
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form frm in Application.OpenForms)
                {
                    // A box that is no longer visible is skipped, so an answered box still in
                    // OpenForms is not recorded again.
                    if (frm.GetType().Name == "MessageBoxForm" && frm.Visible)
                    {
                        Messages.Add((string)frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm));
                        frm.DialogResult = Answer;
                        // At most one box is answered per tick; any others wait for a later tick.
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Stops when until() is true or after timeoutMs (15 seconds by default) without failing,
        /// so callers must check the outcome themselves; the last DoEvents handles messages queued
        /// by the final step.
        /// </summary>
        public static void Pump(Func<bool> until, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Only non-public instance fields are searched; with a wrong name GetField returns null
        /// and the call throws.
        /// </summary>
        public static T Field<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }

        public static void SetField(object obj, string name, object value)
        {
            obj.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(obj, value);
        }

        /// <summary>
        /// Invokes a non-public instance method such as an event handler; args must match its
        /// parameters, e.g. a sender and an EventArgs.
        /// </summary>
        public static void Call(object obj, string name, params object[] args)
        {
            obj.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, args);
        }

        public static TreeNode Find(TreeView tree, string text)
        {
            foreach (TreeNode node in All(tree.Nodes))
            {
                // Matches the bare text, or the text followed by a space or "(", so "Work" finds
                // "Work (2, 3)" but not "Workshop".
                if (node.Text.StartsWith(text + " ") || node.Text.StartsWith(text + "(") || node.Text == text)
                {
                    return node;
                }
            }
            throw new InvalidOperationException("no node " + text);
        }

        /// <summary>
        /// Yields each node before its children, depth first, so Find returns the first match in
        /// that order.
        /// </summary>
        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        /// <summary>Every label as its path of names from the top, sorted.</summary>
        public static List<string> Label_Paths()
        {
            DataTable table;
            using (DatabaseLayer_SQLite db = new DatabaseLayer_SQLite())
            {
                // Each row holds the label's id, its name and its parent id.
                table = db.GetDataSet("Select Label_ID, Label_Name, P_Label_ID from Label_Master").Tables[0];
            }
            Dictionary<long, DataRow> rows = new Dictionary<long, DataRow>();
            foreach (DataRow row in table.Rows)
            {
                rows[Convert.ToInt64(row["Label_ID"])] = row;
            }
            List<string> paths = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                string path = row["Label_Name"].ToString();
                long parent = Convert.ToInt64(row["P_Label_ID"]);
                // Climbs parent ids until 0 or an id missing from the table; e.g. Project under
                // Work gives "Work/Project".
                while (parent != 0 && rows.ContainsKey(parent))
                {
                    path = rows[parent]["Label_Name"] + "/" + path;
                    parent = Convert.ToInt64(rows[parent]["P_Label_ID"]);
                }
                paths.Add(path);
            }
            // Ordinal sorting keeps the order the same whatever the culture.
            paths.Sort(StringComparer.Ordinal);
            return paths;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            // The forms are copied to a list first, because disposing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form frm in new List<Form>(ToList(Application.OpenForms)))
            {
                frm.Dispose();
            }
        }

        private static IEnumerable<Form> ToList(FormCollection forms)
        {
            foreach (Form frm in forms)
            {
                yield return frm;
            }
        }
    }
}
