/*
 * A weighted progress item in the task tree. A leaf task gets its percentage from the user through
 * the controls panel, while a task with subtasks recomputes it in Update as a weighted average of
 * its children, each weight counted out of s_MaxTaskWeight. SetControls builds one editing row for
 * percentage, assignee and weight, and each control callback writes straight into the fields and
 * marks the document modified through MainForm. SaveXml and LoadXml add those three values as
 * attributes on the base node element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace BridaNo
{
    public class Task : BelrorexNode, IPercentageItem
    {
        #region Private members
        /// <summary>
        /// Weight is a share of s_MaxTaskWeight: 100 counts fully and 50 counts half against its
        /// siblings.
        /// </summary>
        private int m_Weight;
        private int m_PercentageCompleted;
        /// <summary>
        /// Holds the Guid of the assigned User, or Guid.Empty when nobody is chosen.
        /// </summary>
        private Guid m_AssignedTo;
        #endregion

        #region Static members
        /// <summary>
        /// Sets the number of steps in the weight drop-down; with a maximum of 100 this gives 100%,
        /// 90% and so on down to 10%.
        /// </summary>
        public static int s_TaskWeightLevels = 10;
        /// <summary>
        /// This is the upper bound for Weight, the default for new tasks, and the largest value
        /// LoadXml accepts.
        /// </summary>
        public static int s_MaxTaskWeight = 100;
        #endregion

        #region Properties
        public int Weight
        {
            get { return m_Weight; }
            set { m_Weight = value; }
        }
        public override int Icon
        {
            get { return (int)MainForm.IconTypes.Task; }
        }
        public bool HasPercentage
        {
            get { return true; }
        }
        public override int ControlsPanelHeight
        {
            get { return 70; }
        }
        public int PercentageCompleted
        {
            get { return m_PercentageCompleted; }
            set { m_PercentageCompleted = value; }
        }
        public Guid AssignedTo
        {
            get { return m_AssignedTo; }
            set { m_AssignedTo = value; }
        }
        public override bool CanDrag
        {
            get { return true; }
        }
        public override List<Type> ChildTypes
        {
            get { return new List<Type>() { typeof(Task) }; }
        }
        #endregion

        #region Construction/Update
        public Task()
        {
            Name = "Task";
            // New tasks start at full weight, so siblings count equally until the user changes
            // one.
            Weight = s_MaxTaskWeight;
            Update();

            //Add text box
            TextPanel = new TextPanel(this);
        }
        /// <summary>
        /// Only a task with subtasks recomputes its percentage; a leaf keeps the value that was
        /// typed in or loaded.
        /// </summary>
        public override void Update(bool recurse = false)
        {
            // Base Class
            base.Update(recurse);

            //Calc percentage
            if (Nodes.Count > 0)
            {
                float weightSum = 0f;
                // Each child must implement IPercentageItem, and ChildTypes allows only Task.
                foreach (IPercentageItem percItem in Nodes)
                {
                    // Weights are summed as fractions of the maximum, so two full-weight children
                    // give 2.
                    weightSum += (float)percItem.Weight / Task.s_MaxTaskWeight;
                }

                // Normalises the fractions to total 1. With a sum of 1.5, the factors become 0.667
                // and 0.333. Subtasks that all weigh 0 give 0.
                float weightAdjusterSum = weightSum > 0f ? 1f / weightSum : 0f;
                float sum = 0f;
                foreach (IPercentageItem percItem in Nodes)
                {
                    // For example, a child at weight 100 and 50% plus a child at weight 50 and 20%
                    // give 50·0.667 + 20·0.333 = 40.
                    sum += percItem.PercentageCompleted * (weightAdjusterSum * percItem.Weight / Task.s_MaxTaskWeight);
                }

                // Math.Round rounds half to even, so 40.5 gives 40; the result is then capped at
                // 100.
                PercentageCompleted = Math.Min((int)Math.Round(sum), 100);
            }

            // The label always ends in the percentage, even for a leaf at 0%.
            Text = string.Format("{0} - {1}%", Name, PercentageCompleted);
        }
        #endregion

        #region Context Menu
        public override ContextMenu GetContextMenu()
        {
            ContextMenu menu = base.GetContextMenu();

            menu.MenuItems.Add(new MenuItem("Add Task", AddTask_Clicked));
            menu.MenuItems.Add(new MenuItem("Delete Task", DeleteTask_Clicked));

            return menu;
        }
        private void AddTask_Clicked(object sender, EventArgs args)
        {
            MainForm.Instance.AddNewNode(new Task(), this);
        }
        private void DeleteTask_Clicked(object sender, EventArgs args)
        {
           MainForm.Instance.DeleteNode(this, true, true);
        }

        public override void SetControls(FlowLayoutPanel panelControls, Panel panelTextbox)
        {
            base.SetControls(panelControls, panelTextbox);

            // All the controls go into one auto-sized, left-to-right row with a 16-pixel top
            // margin.
            FlowLayoutPanel container = new FlowLayoutPanel();
            container.FlowDirection = FlowDirection.LeftToRight;
            container.Margin = new Padding(0, 16, 0, 0);
            container.AutoSize = true;

            Label labelAssignedTo = new Label();
            ComboBox comboBoxAssignedTo = new ComboBox();
            TextBox textboxCompleted = new TextBox();
            Label labelCompleted = new Label();
            Label labelTaskWeight = new Label();
            ComboBox comboBoxTaskWeight = new ComboBox();

            labelAssignedTo.Text = "Assigned To: ";
            labelAssignedTo.AutoSize = true;
            labelAssignedTo.Padding = new Padding(0, 4, 0, 0);

            comboBoxAssignedTo.DropDownStyle = ComboBoxStyle.DropDownList;
            IEnumerable<BelrorexNode> users = MainForm.Instance.Users;
            // Every entry of Users is cast to User, and each one is listed by the Name that its
            // ToString returns.
            foreach (User user in users)
            {
                comboBoxAssignedTo.Items.Add(user);
            }
            // With no matching Guid, which includes Guid.Empty, nothing is selected and the box
            // starts blank.
            comboBoxAssignedTo.SelectedItem = users.Where(u => u.Guid == AssignedTo).FirstOrDefault();
            // Attached after the initial selection, so showing the stored person does not run it.
            comboBoxAssignedTo.SelectedIndexChanged += AssignedToChanged_Callback;

            textboxCompleted.Text = PercentageCompleted.ToString();
            textboxCompleted.Width = 64;
            textboxCompleted.Margin = new Padding(80, 0, 0, 0);
            // Text is filled before the handler is attached, so showing the stored value does not
            // mark the document modified.
            textboxCompleted.TextChanged += PercentageChanged_Callback;
            textboxCompleted.TextAlign = HorizontalAlignment.Center;
            // Only a leaf task is editable here, because Update overwrites the percentage of a
            // task with subtasks.
            textboxCompleted.Enabled = (Nodes.Count == 0);

            labelCompleted.Name = "CompletedLabel";
            labelCompleted.AutoSize = true;
            labelCompleted.Text = "% completed";

            labelTaskWeight.Text = "Weight: ";
            labelTaskWeight.Margin = new Padding(80, 0, 0, 0);
            labelTaskWeight.AutoSize = true;

            comboBoxTaskWeight.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = s_TaskWeightLevels; i > 0; i--)
            {
                // Step i gives 100 / 10 · i, which is 10·i, so the list runs from 100% down to
                // 10%; 0 is not offered.
                int value = (int)((float)Task.s_MaxTaskWeight / Task.s_TaskWeightLevels * i);
                comboBoxTaskWeight.Items.Add(value.ToString() + "%");
            }
            // The weight is matched by its text. A weight that is not a listed step, e.g. 55 from
            // a file, shows as 100%; Weight itself is kept until the user picks another.
            comboBoxTaskWeight.SelectedItem = Weight.ToString() + "%";
            if (null == comboBoxTaskWeight.SelectedItem)
                comboBoxTaskWeight.SelectedItem = s_MaxTaskWeight.ToString() + "%";
            comboBoxTaskWeight.SelectedIndexChanged += TaskWeightChanged_Callback;

            container.Controls.Add(labelAssignedTo);
            labelAssignedTo.Anchor = AnchorStyles.None;
            container.Controls.Add(comboBoxAssignedTo);
            comboBoxAssignedTo.Anchor = AnchorStyles.None;
            container.Controls.Add(textboxCompleted);
            textboxCompleted.Anchor = AnchorStyles.None;
            container.Controls.Add(labelCompleted);
            labelCompleted.Anchor = AnchorStyles.None;
            container.Controls.Add(labelTaskWeight);
            labelTaskWeight.Anchor = AnchorStyles.None;
            container.Controls.Add(comboBoxTaskWeight);
            comboBoxTaskWeight.Anchor = AnchorStyles.None;

            panelControls.Controls.Add(container);
        }
        #endregion

        #region ControlEvents
        private void AssignedToChanged_Callback(object sender, EventArgs args)
        {
            ComboBox comboBox = (ComboBox)sender;
            // A cleared selection stores Guid.Empty, the same value a task that was never assigned
            // has.
            AssignedTo = (comboBox.SelectedItem == null) ? Guid.Empty : ((User)comboBox.SelectedItem).Guid;
            MainForm.Instance.SetModified(true);
        }

        private void TaskWeightChanged_Callback(object sender, EventArgs args)
        {
            ComboBox comboBox = (ComboBox)sender;
            // The text is always one of the listed "N%" items, so removing the sign leaves a whole
            // number.
            this.Weight = Convert.ToInt32(comboBox.Text.Replace("%", ""));
            MainForm.Instance.SetModified(true);
        }
        private void PercentageChanged_Callback(object sender, EventArgs args)
        {
            TextBox textbox = (TextBox)sender;
            // The caret position is captured before Text may be rewritten below, so it can be put
            // back where the user was typing.
            int currentSelection = textbox.SelectionStart;

            //Force update percentage to be valid
            int value = 0;
            try
            {
                // For example, "150" is clamped to 100 and "-5" to 0, and the box then shows the
                // clamped number. Text that is not a number, including an empty box, throws here;
                // the catch keeps value at 0 and leaves the text as typed.
                value = Convert.ToInt32(textbox.Text);
                if (value < 0) value = 0;
                else if (value > 100) value = 100;
                textbox.Text = value.ToString();
            }
            catch (Exception) { }

            textbox.SelectionStart = currentSelection;

            //Set variable
            PercentageCompleted = value;

            // Every text change marks the document modified, even when the stored value does not
            // change.
            MainForm.Instance.SetModified(true);
        }
        #endregion

        #region Xml
        public override XmlElement SaveXml(XmlDocument document, string filename)
        {
            XmlElement node = base.SaveXml(document, filename);

            // These values are written as plain integer strings and a Guid in its default format,
            // under the same three names LoadXml reads.
            node.SetAttribute("PercentageCompleted", PercentageCompleted.ToString());
            node.SetAttribute("AssignedTo", AssignedTo.ToString());
            node.SetAttribute("TaskWeight", Weight.ToString());

            return node;
        }

        public override void LoadXml(XmlNode node, string filename)
        {
            base.LoadXml(node, filename);

            // Each attribute is optional, and a missing one keeps the constructor's value: 0%,
            // nobody assigned, weight 100. A malformed number or Guid throws out of this method.
            if (null != node.Attributes["PercentageCompleted"])
                PercentageCompleted = Convert.ToInt32(node.Attributes["PercentageCompleted"].Value);
            if (null != node.Attributes["AssignedTo"])
                AssignedTo = new Guid(node.Attributes["AssignedTo"].Value.ToString());
            if (null != node.Attributes["TaskWeight"])
            {
                int weightValue = Convert.ToInt32(node.Attributes["TaskWeight"].Value);
                // A weight outside 0 to 100 is ignored and the previous value is kept; 0 is
                // accepted here even though the drop-down never offers it.
                if (weightValue >= 0 && weightValue <= Task.s_MaxTaskWeight)
                {
                    Weight = weightValue;
                }
            }
        }
        #endregion
    }
}
