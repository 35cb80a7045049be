/*
 * Defines a draggable tree node for notes, with a fixed icon index, a settable text file name, and
 * only further notes allowed as children. Its context menu adds add and delete entries, which hand
 * the work to the main form's shared instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BridaNo
{
    public class Note : BelrorexNode
    {
        public override int Icon
        {
            get { return 7; }
        }

        private string rtfFile;
        public string RtfFile
        {
            get { return rtfFile; }
            set { rtfFile = value; }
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
                // A new list is built on every read, so a caller changing it does not affect later
                // reads.
                return new List<Type>()
                {
                    typeof(Note)
                };
            }
        }

        public Note()
        {
            Name = "Note";
            Update(false);

            TextPanel = new TextPanel(this);
        }

        public override ContextMenu GetContextMenu()
        {
            // The base menu's entries come first, and the two note entries are added after them.
            ContextMenu cm = base.GetContextMenu();
            cm.MenuItems.Add(new MenuItem("Add Note", AddNote_Clicked));
            cm.MenuItems.Add(new MenuItem("Delete Note", DeleteNote_Clicked));
            return cm;
        }

        private void AddNote_Clicked(object sender, EventArgs args)
        {
            MainForm.Instance.AddNewNode(new Note(), this);
        }

        private void DeleteNote_Clicked(object sender, EventArgs args)
        {
            MainForm.Instance.DeleteNode(this, true, true);
        }
    }
}
