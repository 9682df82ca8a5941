using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BackgroundControl.Workflow;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SatelliteVisualization.Tests
{
    /// <summary>
    /// Drives the forms as a user does: private fields and handlers through reflection, ticks as
    /// the tree raises them for a mouse click, dialogs from a timer inside their modal loop.
    /// </summary>
    static class UI
    {
        static UI()
        {
            // Each run starts from the shipped database script.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, constPool.GetSettingValue("Database", "DBFile")));
        }

        /// <summary>Opens MainForm as Program does; its Load creates both views and the managers.</summary>
        public static MainForm OpenMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>Ticks or unticks a node as a mouse click on its box does.</summary>
        public static void Tick(TreeView tree, TreeNode node, bool check)
        {
            node.Checked = check;
            typeof(TreeView).GetMethod("OnAfterCheck", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
        }

        public static TreeNode Node(TreeView tree, string text)
        {
            return Flatten(tree.Nodes).First(node => node.Text == text);
        }

        static TreeNode[] Flatten(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(Flatten(node.Nodes))).ToArray();
        }

        public static void Click(Control root, string text)
        {
            Button button = All(root).OfType<Button>().First(b => b.Text == text && b.Visible);
            button.PerformClick();
        }

        static Control[] All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        /// <summary>Right-clicks a node of the satellite tree: MainForm focuses it and opens its menu.</summary>
        public static void RightClick(MainForm form, string text)
        {
            TreeView tree = Field<TreeView>(form, "satInfoTreeList");
            System.Drawing.Rectangle bounds = Node(tree, text).Bounds;
            Call(form, "satInfoTreeList_MouseClick", tree, new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 2, bounds.Y + 2, 0));
        }

        /// <summary>Clicks an item of the open satellite menu, down a path of captions.</summary>
        public static ToolStripMenuItem MenuClick(MainForm form, params string[] path)
        {
            ToolStripItemCollection items = Field<ContextMenuStrip>(Field<object>(form, "satPopupMenu"), "menu").Items;
            ToolStripMenuItem item = null;
            foreach (string caption in path)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == caption);
                items = item.DropDownItems;
            }
            item.PerformClick();
            return item;
        }

        /// <summary>Adds satellites through MainForm's 从数据库添加... with the wizard's ticks.</summary>
        public static void AddFromDB(MainForm form, params string[] names)
        {
            WhenShown<Form.Wizard.AddSatFromDBWizzard>(wizard =>
            {
                TreeView tree = Field<TreeView>(wizard, "selectTreeList");
                foreach (string name in names) Tick(tree, Node(tree, name), true);
                Click(wizard, "下一步");
                Click(wizard, "完成");
            });
            Call(form, "addFromDBBarButtonItem_ItemClick", null, null);
        }

        /// <summary>Runs drive on the dialog of type T once it shows; the call that opens it follows.</summary>
        public static void WhenShown<T>(Action<T> drive) where T : System.Windows.Forms.Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible);
                if (dialog == null) return;
                timer.Stop();
                drive(dialog);
            };
            timer.Start();
        }
    }
}
