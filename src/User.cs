/*
 * A person node that tasks can be assigned to. ToString returns its Name, which is the text a
 * ComboBox shows for it in the assignee list. SetControls puts a table in the controls panel
 * listing the tasks MainForm finds for this person, with each task's group path, weight and
 * percentage. A summary line above the table gives the task count and an average.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace BridaNo
{
    public class User : BelrorexNode
    {
        public override int Icon
        {
            get { return (int)MainForm.IconTypes.User; }
        }
        public override bool CollapseTextPanel
        {
            get { return true; }
        }

        /// <summary>
        /// Returns only Name, so two people with the same name look identical in the assignee
        /// drop-down.
        /// </summary>
        override public string ToString()
        {
            return Name;
        }

        public User()
        {
            Name = "Person";
            Update();
        }
        public override ContextMenu GetContextMenu()
        {
            ContextMenu menu = base.GetContextMenu();
            menu.MenuItems.Add(new MenuItem("Delete Person", DeleteUser_Clicked));
            return menu;
        }
        private void DeleteUser_Clicked(object sender, EventArgs args)
        {
            MainForm.Instance.DeleteNode(this, true, true);
        }
        
        public override void SetControls(FlowLayoutPanel panelControls, Panel panelTextbox)
        {
            base.SetControls(panelControls, panelTextbox);

            //Get all the tasks for this user
            IEnumerable<Task> tasks = MainForm.Instance.GetTasksForUser(this);
            int taskCount = 0;
            int avgPercentage = 0;

            //Setup the tasks table
            ListView listView = new ListView();
            listView.Columns.Add(new ColumnHeader("Task"));
            // The four column widths add up to 596, which fits inside the list's 600-pixel width.
            listView.Columns[0].Width = 166;
            listView.Columns[0].Text = "Task";
            listView.Columns.Add(new ColumnHeader("Task Group"));
            listView.Columns[1].Width = 300;
            listView.Columns[1].Text = "Task Group";
            listView.Columns.Add(new ColumnHeader("Weight"));
            listView.Columns[2].Width = 60;
            listView.Columns[2].Text = "Weight";
            listView.Columns.Add(new ColumnHeader("Completed"));
            listView.Columns[3].Width = 70;
            listView.Columns[3].Text = "Completed";
  
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView.View = View.Details;
            listView.Width = 600;
            listView.Height = 400;

            foreach (Task task in tasks)
            {
                string groupPath = "";
                // Walks up from the task's parent to the first ancestor whose exact type is
                // ModuleGroup, putting each name in front: a task under "Frontend" under "Build"
                // gives "Build->Frontend". Every task must sit below a ModuleGroup for the walk to
                // stop.
                for (BelrorexNode cur = task.Parent as BelrorexNode; cur.GetType() != typeof(ModuleGroup); cur = cur.Parent as BelrorexNode)
                {
                    if (!string.IsNullOrEmpty(groupPath))
                        groupPath = string.Format("{0}->{1}", cur.Name, groupPath);
                    else
                        groupPath = string.Format("{0}", cur.Name);
                }

                ListViewItem item = new ListViewItem(task.Name);
                item.SubItems.Add(groupPath);
                item.SubItems.Add(task.Weight.ToString() + "%");
                item.SubItems.Add(task.PercentageCompleted.ToString() + "%");
                listView.Items.Add(item);
                // Builds a plain sum for an unweighted mean, so each task's weight is left out.
                avgPercentage += task.PercentageCompleted;
                taskCount++;
            }
            // Integer division truncates, so 50% and 75% give 125 / 2 = 62. A person with no tasks
            // is reported as 100%.
            if (taskCount > 0) avgPercentage /= taskCount; else avgPercentage = 100;

            //Setup summary
            Label label = new Label();
            label.Text = string.Format("{0} has {1} tasks. {2}% completed", Name, taskCount, avgPercentage);
            label.AutoSize = true;

            //Setup layout
            panelControls.Controls.Add(label);
            // The label leaves its row open and the table closes it, so the two may share a row
            // and any later control starts below the table.
            panelControls.SetFlowBreak(label, false);
            panelControls.Controls.Add(listView);
            panelControls.SetFlowBreak(listView, true);
        }

        public override XmlElement SaveXml(XmlDocument document, string filename)
        {
            return base.SaveXml(document, filename);
        }

        public override void LoadXml(XmlNode node, string filename)
        {
            base.LoadXml(node, filename);
        }
    }
}
