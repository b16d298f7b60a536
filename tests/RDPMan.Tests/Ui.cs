using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Extensions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RDPMan.Tests
{
    /// <summary>
    /// Drives the forms as a user would: handlers and fields by name, modal windows answered.
    /// Every test starts from an empty data folder.
    /// </summary>
    public abstract class Ui : IDisposable
    {
        public static readonly string Folder = Path.Combine(
            Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)), "LocalLow", "RDPMan");

        protected Ui()
        {
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            new WinRegistry().SetRegistry("mstsc", "6");
            new FormMain().LoginEnable = true;
        }

        public virtual void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs an event handler such as toolStripMenuItemAdd_Click.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Runs the action; each modal window that it opens is handed to onDialog (outside the
        /// timer, so that a box it opens is answered too), and each message box is answered OK,
        /// its text returned.
        /// </summary>
        public static List<string> Modal(Action action, Action<Form> onDialog = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Modal || !f.Visible || !seen.Add(f))
                            continue;
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text != null)
                        {
                            messages.Add((string)text.GetValue(f));
                            f.DialogResult = DialogResult.OK;
                        }
                        else
                            f.BeginInvoke((Action)(() => { if (onDialog != null) onDialog(f); else f.Close(); }));
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        /// <summary>FormMain shown as the program starts it, its tree loaded.</summary>
        public static FormMain Start()
        {
            var form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static TreeView Tree(FormMain form)
        {
            return Get<TreeView>(form, "treeViewRDP");
        }

        /// <summary>接続を追加 on the node: FormSet filled in and 設定 pressed. Returns the new item.</summary>
        public static TreeNode AddConnection(FormMain form, TreeNode parent, string name, string address, string password = "")
        {
            Menu(form, parent, "toolStripMenuItemAdd_Click", f =>
            {
                Get<TextBox>(f, "textBoxRDPName").Text = name;
                Get<TextBox>(f, "textBoxFull_address").Text = address;
                Get<TextBox>(f, "textBoxPassword").Text = password;
                Click(f, "buttonXPSet_Click");
            });
            return parent.Nodes[parent.Nodes.Count - 1];
        }

        /// <summary>Selects the node and runs the handler, as a right click and a menu choice do.</summary>
        public static List<string> Menu(FormMain form, TreeNode node, string handler, Action<Form> onDialog = null)
        {
            Tree(form).SelectedNode = node;
            return Modal(() => Click(form, handler), onDialog);
        }
    }
}
