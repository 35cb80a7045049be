/*
 * A node fixed to the name "People", with icon 1 and a label that cannot be edited, whose only
 * allowed children are User nodes. Its context menu adds "Add Person", which passes a new User to
 * MainForm.Instance.AddNewNode with this group as the parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BridaNo
{
    public class UserGroup : BelrorexNode
    {
        public override int Icon
        { get { return 1; } }

        public override bool CanEditLabel
        { get { return false; } }

        public override List<Type> ChildTypes
        { get { return new List<Type>() { typeof(User) }; } }



        public UserGroup()
        {
            Name = "People";
            Update();
        }

        public override ContextMenu GetContextMenu()
        {
            ContextMenu menu = base.GetContextMenu();
            menu.MenuItems.Add(new MenuItem("Add Person", new EventHandler(AddUser_Clicked)));
            return menu;
        }
        private void AddUser_Clicked(Object sender, EventArgs args)
        {
            MainForm.Instance.AddNewNode(new User(), this);
        }
    }
}
