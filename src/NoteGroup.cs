/*
 * A fixed-label container for Note nodes, with a context menu that creates a new Note under it
 * through MainForm. Unlike the task group, it carries no progress figure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BridaNo
{
    public class NoteGroup : BelrorexNode
    {
        public override int Icon
        {
            get { return (int)MainForm.IconTypes.NoteFolder; }
        }
        public override bool CanEditLabel
        {
            get { return false; }
        }
        public override List<Type> ChildTypes
        {
            get { return new List<Type>() { typeof(Note) }; }
        }

        public NoteGroup()
        {
            Name = "Notes";
            // Update runs here so that the label shows the name "Notes" from the start.
            Update();
        }

        public override ContextMenu GetContextMenu()
        {
            ContextMenu menu = base.GetContextMenu();

            menu.MenuItems.Add(new MenuItem("Add Note", AddNote_Clicked));

            return menu;
        }

        private void AddNote_Clicked(object sender, EventArgs args)
        {
            MainForm.Instance.AddNewNode(new Note(), this);
        }
    }
}
