/*
 * Represents a group of tasks in a tree and shows its weighted completion percentage after its
 * name. PercentageCompleted and HasPercentage cast every child node to IPercentageItem, so each
 * child must implement it; ChildTypes lists Module and Task. The context menu adds nested groups
 * or tasks, or deletes this group, through MainForm.Instance. Update refreshes the base node, then
 * rewrites the displayed text from the children's state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace BridaNo
{
    public class Module : BelrorexNode, IPercentageItem
    {
        public override int Icon
        {
            get
            {
                return 4; //module
            }
        }

        /// <summary>
        /// A group always reports the maximum task weight, so inside its parent it counts as a
        /// full-weight child.
        /// </summary>
        public int Weight
        {
            get
            {
                return Task.s_MaxTaskWeight;
            }
        }

        public int PercentageCompleted
        {
            get
            {
                float val = 0;
                if (Nodes.Count > 0)
                {
	                float sum = 0f;
                    // Each child's weight is added as a fraction of the maximum weight.
                    foreach ( IPercentageItem tn in Nodes)
		            {
		                sum += ((float)tn.Weight / Task.s_MaxTaskWeight);
		            }

	                // Each child's weight is scaled by this so the weights add up to 1. Two
	                // children at full weight give sum 2 and reScaler 0.5, so each counts half.
	                // Children that all weigh 0 give 0.
	                float reScaler = sum > 0f ? (1f / sum) : 0f;

	                foreach ( IPercentageItem tn in Nodes)
		            {
		                // Example: a child at 100% with full weight and a child at 50% with half
		                // weight give sum 1.5 and reScaler about 0.667, so val = 100*0.667 +
		                // 50*0.333 ≈ 83.3, returned as 83.
		                val += (tn.PercentageCompleted *
	                    (reScaler * ((float)tn.Weight / Task.s_MaxTaskWeight)));
		            } 
                }
                // A group with no children returns 0.
                return Math.Min((int)Math.Round(val), 100);
            }
        }

        public bool HasPercentage
        {
            get
            {

                // One child with a percentage is enough; an empty group returns false and shows
                // its name alone.
                foreach (var item in Nodes)
                {
                    if (((IPercentageItem)item).HasPercentage)
                        return true;
                }
                return false;
            }
        }

        public override bool CanDrag
        {
            get
            {
                return true;
            }
        }

        public override List<Type> ChildTypes
        {
            get
            {
                return new List<Type>()
                {
                    typeof(Module),
                    typeof(Task)
                };
            }
        }

        public Module()
        {
            Name = "Task Group";
            Update();

            TextPanel = new TextPanel(this);
        }

        public override ContextMenu GetContextMenu()
        {
            ContextMenu Menu = base.GetContextMenu();

            //Top
            Menu.MenuItems.Add(new MenuItem("Add Task Group", AddModule_Clicked));
            Menu.MenuItems.Add(new MenuItem("Delete Task Group", DeleteModule_Clicked));
            //Middle
            Menu.MenuItems.Add(new MenuItem("Add Task", AddTask_Clicked));

            return Menu;
        }

        #region Context Menu

        private void AddModule_Clicked(object sender, EventArgs args)
        {
            MainForm.Instance.AddNewNode(new Module(), this);
        }

        private void DeleteModule_Clicked(object sender, EventArgs args)
        {
            MainForm.Instance.DeleteNode(this, true, true);
        }

        private void AddTask_Clicked(object sender, EventArgs args)
        {
            MainForm.Instance.AddNewNode(new Task(), this);
        }

        #endregion

        public override void Update(bool recurse = false)
        {
            base.Update(recurse);
            // A group named "Task Group" at 40% shows "Task Group - 40%".
            this.Text = HasPercentage ? Name + " - " + PercentageCompleted + "%" : Name;
        }
    }
}
