/*
 * Groups the project's Module nodes and shows their combined progress. PercentageCompleted
 * averages the children that report a percentage, HasPercentage says whether any child does, and
 * Update writes the name, with or without that figure, into the tree label. The context menu adds
 * a new Module beneath this group through MainForm.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BridaNo
{
    public class ModuleGroup : BelrorexNode
    {
        public override int Icon
        {
            get { return (int)MainForm.IconTypes.TaskGroupFolder; }
        }
        public override bool CanEditLabel
        {
            get { return false; }
        }
        public override List<Type> ChildTypes
        {
            get { return new List<Type>() { typeof(Module) }; }
        }
        /// <summary>
        /// This is a plain mean, not a weighted one: children at 40% and 75% give 57.5, which
        /// Math.Round turns into 58. With no reporting children the result is 0. Every child is
        /// cast to Module, which matches ChildTypes.
        /// </summary>
        public int PercentageCompleted
        {
            get
            {
                float runningTotal = 0;
                int count = 0;

                foreach (Module node in Nodes)
                {
                    if (node.HasPercentage)
                    {
                        count++;
                        runningTotal += node.PercentageCompleted;
                    }
                }

                if (count > 0) runningTotal /= count;
                return Math.Min((int)(Math.Round(runningTotal)), 100);
            }
        }
        public bool HasPercentage
        {
            get
            {
                foreach (Module node in Nodes)
                {
                    if (node.HasPercentage)
                        return true;
                }
                return false;
            }
        }

        public ModuleGroup()
        {
            Name = "Task Groups";
            // Sets Text at once, and with no children yet that is just the name.
            Update();
        }
        public override void Update(bool recurse = false)
        {
            // Base Class
            base.Update(recurse);

            // The label gains a percentage suffix only once at least one child reports progress.
            Text = HasPercentage ? string.Format("{0} - {1}%", Name, PercentageCompleted) : Name;
        }

        public override ContextMenu GetContextMenu()
        {
            ContextMenu menu = base.GetContextMenu();

            menu.MenuItems.Add(new MenuItem("Add Task Group", AddModule_Clicked));

            return menu;
        }
        private void AddModule_Clicked(object sender, EventArgs args)
        {
            MainForm.Instance.AddNewNode(new Module(), this);
        }
    }
}
