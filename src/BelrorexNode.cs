/*
 * Defines the base class for every node in the project tree: it holds a name, a Guid and an
 * optional TextPanel. Subclasses override the virtual properties to choose their icon, their
 * allowed child types and how the editing panels are laid out. SaveXml writes a node as an element
 * named after its class, with Assembly and FullType attributes and a Children element, then
 * recurses into the children and saves each TextPanel's text beside the project file. LoadXml
 * reverses this: it resolves each child's type by name, creates it, loads it and then attaches it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace BridaNo
{
    public abstract class BelrorexNode : TreeNode
    {
        public String Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public Guid Guid
        {
            get { return m_Guid; }
            set { m_Guid = value; }
        }
        public TextPanel TextPanel
        {
            get { return m_TextPanel; }
            set { m_TextPanel = value; }
        }

        public virtual int Icon
        { get { return 0; } }
        public virtual bool CanEditLabel
        { get { return true; } }
        public virtual bool CanDrag
        { get { return false; } }
        public virtual List<Type> ChildTypes
        { get { return new List<Type>(); } }
        public virtual int ControlsPanelHeight
        { get { return 32; } }
        public virtual bool CollapseControlPanel
        { get { return false; } }
        public virtual bool CollapseTextPanel
        { get { return false; } }

        public BelrorexNode()
        {
            // Every new node gets a fresh Guid. LoadXml later replaces it with the saved one, and
            // that Guid is what names the node's rich text file.
            Guid = Guid.NewGuid();

            // Icon is virtual, so the subclass override picks the starting image even though this
            // runs in the base constructor.
            ImageIndex = Icon;
            SelectedImageIndex = Icon;
        }
        /// <summary>
        /// Copies Name into the displayed Text. With recurse set, the same refresh runs depth-first
        /// through every descendant.
        /// </summary>
        public virtual void Update(bool recurse = false)
        {
            this.Text = Name;
            if (recurse)
                foreach (BelrorexNode node in Nodes)
                    node.Update(recurse);
        }
        /// <summary>
        /// Builds one submenu entry per s_Colours name, all sharing a single handler. Subclasses
        /// call this and append their own items.
        /// </summary>
        public virtual ContextMenu GetContextMenu()
        {
            ContextMenu menu = new ContextMenu();
            MenuItem colourItem = new MenuItem("Colour");
            foreach (String colour in s_Colours)
            {
                colourItem.MenuItems.Add(new MenuItem(colour, new EventHandler(ColourChange_Callback)));
            }
            menu.MenuItems.Add(colourItem);
            return menu;
        }
        private void ColourChange_Callback(Object sender, EventArgs args)
        {
            // The image list holds one block of icons per colour, in s_Colours order. With
            // IconCount 32 and four colours each block has 8 icons, so "Orange" (index 2) on Icon 1
            // gives 8*2+1 = 17.
            int index = s_Colours.IndexOf((sender as MenuItem).Text);
            int iconSetSize = MainForm.Instance.IconCount / s_Colours.Count;
            ImageIndex = (iconSetSize * index) + Icon;
            SelectedImageIndex = ImageIndex;
            MainForm.Instance.SetModified(true);
        }
        /// <summary>
        /// Requires panelControls to sit two parents below a SplitContainer, whose splitter and
        /// collapsed panels are then set from this node's virtual properties.
        /// </summary>
        public virtual void SetControls(FlowLayoutPanel panelControls, Panel panelTextbox)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Text = Name;
            l.Font = new Font("Tahoma", 12);
            panelControls.Controls.Add(l);
            panelControls.SetFlowBreak(l, false);

            if (!(null == TextPanel))
            {
                panelTextbox.Controls.Add(this.TextPanel);
                this.TextPanel.Dock = DockStyle.Fill;
            }

            SplitContainer controlSplitContainer = panelControls.Parent.Parent as SplitContainer;
            controlSplitContainer.SplitterDistance = ControlsPanelHeight;
            controlSplitContainer.Panel1Collapsed = CollapseControlPanel;
            controlSplitContainer.Panel2Collapsed = CollapseTextPanel;
        }
        /// <summary>
        /// Removes only this node's text file. Nothing happens until the project has a filename or
        /// when the node has no TextPanel.
        /// </summary>
        public void ConfirmDelete()
        {
            if (!String.IsNullOrEmpty(MainForm.Instance.ProjectFilename) && null != this.TextPanel)
                this.TextPanel.Delete(MainForm.Instance.ProjectFilename);
        }
        /// <summary>
        /// Children are handled before this node. A node is expanded only if its Guid string
        /// appears in the list; for example, a list holding just the root's Guid leaves every other
        /// node collapsed.
        /// </summary>
        public void SetExpandedState(List<String> expandedGuids)
        {
            foreach (BelrorexNode node in Nodes)
            {
                node.SetExpandedState(expandedGuids);
            }

            if (expandedGuids.Contains(this.Guid.ToString()))
                this.Expand();
            else
                this.Collapse();
        }
        /// <summary>
        /// The element takes the class name, so a UserGroup becomes a UserGroup element. FullType
        /// and Assembly together let LoadXml rebuild the exact class.
        /// </summary>
        public virtual XmlElement SaveXml(XmlDocument document, String filename)
        {
            Type type = this.GetType();
            XmlElement xmlNode = document.CreateElement(type.Name);
            xmlNode.SetAttribute("Assembly", type.Assembly.FullName);
            xmlNode.SetAttribute("FullType", type.FullName);
            xmlNode.SetAttribute("Name", Name);
            xmlNode.SetAttribute("ImageIndex", ImageIndex.ToString());
            xmlNode.SetAttribute("Guid", Guid.ToString());

            XmlElement children = document.CreateElement("Children");
            xmlNode.AppendChild(children);
            foreach (BelrorexNode child in Nodes)
            {
                children.AppendChild(child.SaveXml(document, filename));
            }

            if (!(null == TextPanel))
                this.TextPanel.Save(filename);

            return xmlNode;
        }
        /// <summary>
        /// The Name and Guid attributes must be present. ImageIndex is optional and falls back to
        /// the uncoloured Icon. The Guid is read first because TextPanel.Load finds its file by
        /// that Guid.
        /// </summary>
        public virtual void LoadXml(XmlNode node, String filename) 
        {
            this.Name = node.Attributes["Name"].Value.ToString();
            this.Guid = new Guid(node.Attributes["Guid"].Value.ToString());
            if (!(null == node.Attributes["ImageIndex"]))
            {
                this.ImageIndex = Convert.ToInt32(node.Attributes["ImageIndex"].Value);
                this.SelectedImageIndex = this.ImageIndex;
            }
            else
            {
                ImageIndex = Icon;
                SelectedImageIndex = Icon;
            }
            

            XmlNode children = node.SelectSingleNode("Children");
            if (!(null == children))
            {
                BelrorexNode child;
                foreach (XmlNode childNode in children.ChildNodes)
                {
                    // The type string is "FullType, Assembly", and passing true makes an
                    // unresolvable type throw instead of returning null.
                    Type childType = Type.GetType(childNode.Attributes["FullType"].Value.ToString() + ", " + childNode.Attributes["Assembly"].Value.ToString(), true);
                    // Rejecting abstract classes and types not derived from BelrorexNode means
                    // Activator only builds concrete node classes; those need a parameterless
                    // constructor.
                    if (!typeof(BelrorexNode).IsAssignableFrom(childType) || childType.IsAbstract)
                        throw new XmlException("Unexpected node type: " + childType.FullName);
                    child = Activator.CreateInstance(childType) as BelrorexNode;
                    child.LoadXml(childNode, filename);
                    // Each child joins the tree only after its own subtree and text have loaded.
                    this.Nodes.Add(child);
                }
            }
            
            if(!(null == TextPanel))
                this.TextPanel.Load(filename);
        }

        /// <summary>
        /// The order sets each colour's icon block. IconCount is divided by Count, so with 32 icons
        /// a fifth colour would shrink each block from 8 to 6.
        /// </summary>
        public static List<String> s_Colours = new List<String>() { "Green", "Blue", "Orange", "Red" };
        private String m_Name;
        private Guid m_Guid;
        private TextPanel m_TextPanel;
    }
}
