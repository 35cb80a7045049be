using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BridaNo;
using Xunit;

// Every test drives one WinForms window; MainForm.Instance is shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BridaNo.Tests
{
    /// <summary>
    /// Drives the program as a user does: context menus, the controls on a node's page, and the
    /// tree's own events.
    /// </summary>
    static class Ui
    {
        public static MainForm Open()
        {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        public static Project Project(MainForm form)
        {
            return (Project)form.TreeView.Nodes[0];
        }

        /// <summary>
        /// Clicks the node's context menu item with that text, in a submenu too.
        /// </summary>
        public static void Click(BelrorexNode node, string text)
        {
            Find(node.GetContextMenu().MenuItems, text).PerformClick();
        }

        private static MenuItem Find(Menu.MenuItemCollection items, string text)
        {
            foreach (MenuItem item in items)
            {
                MenuItem found = item.Text == text ? item : Find(item.MenuItems, text);
                if (null != found)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Adds through the parent's menu item and returns the new, selected node.
        /// </summary>
        public static T Add<T>(BelrorexNode parent, string text) where T : BelrorexNode
        {
            Click(parent, text);
            return (T)parent.Nodes[parent.Nodes.Count - 1];
        }

        public static T Find<T>(Control root, Func<T, bool> match = null) where T : Control
        {
            foreach (Control control in root.Controls)
            {
                T found = control as T;
                if (null == found || (null != match && !match(found)))
                    found = Find(control, match);
                if (null != found)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Raises a control event as Windows would, through its protected On... method.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        /// <summary>
        /// Types into the selected task's page: % completed, and the weight when given.
        /// </summary>
        public static void SetTask(MainForm form, string completed, string weight = null)
        {
            Find<TextBox>(form).Text = completed;
            if (null != weight)
                Find<ComboBox>(form, c => c.Items.Contains("10%")).SelectedItem = weight;
        }
    }
}
