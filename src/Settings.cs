/*
 * Keeps view state between sessions in its own XML file: the selected project string, the selected
 * node's Guid and the Guids of expanded nodes. SaveXml reads these straight from MainForm's tree,
 * while LoadXml only fills the properties. PostLoad must then run once the project tree is
 * populated, so that the selection and expansion can be applied to it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Linq;

namespace BridaNo
{
    public class Settings
    {
        private string m_SelectedProject;
        private List<string> m_ExpandedNodeGuids;
        private string m_SelectedNodeGuid;

        public string SelectedProject
        {
            get { return m_SelectedProject; }
            set { m_SelectedProject = value; }
        }
        public List<string> ExpandedNodeGuids
        {
            get { return m_ExpandedNodeGuids; }
            set { m_ExpandedNodeGuids = value; }
        }
        public string SelectedNodeGuid
        {
            get { return m_SelectedNodeGuid; }
            set { m_SelectedNodeGuid = value; }
        }

        /// <summary>
        /// Every exception is swallowed, so a failed write is never reported to the caller.
        /// </summary>
        public void SaveXml(string filename)
        {
            try
            {
                //set up variables
                TreeView view = MainForm.Instance.TreeView;
                XmlDocument xmlDoc = new XmlDocument();

                //We create a declaration
                XmlNode declaration = 
                    xmlDoc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xmlDoc.AppendChild(declaration);

                //We create the root
                XmlElement root = xmlDoc.CreateElement("Settings");
                xmlDoc.AppendChild(root);

                //
                //Global Settings
                //

                //Settings
                root.SetAttribute("SelectedProject", SelectedProject);
                // An empty string marks that nothing is selected, and PostLoad skips the selection
                // step for it.
                root.SetAttribute("SelectedNodeGuid", (view.SelectedNode != null ? ((BelrorexNode)view.SelectedNode).Guid.ToString() : ""));

                XmlElement expandedNodesNode = xmlDoc.CreateElement("ExpandedNodeGuids");
                root.AppendChild(expandedNodesNode);
                // Each node returned by GetAllNodes that is currently expanded gets its own
                // ExpandedNodeGuid element holding its Guid.
                IEnumerable<BelrorexNode> expandedNodes = TreeViewHelper.GetAllNodes(view).Where(n => n.IsExpanded);
                foreach (BelrorexNode node in expandedNodes)
                {
                    XmlElement subNode = xmlDoc.CreateElement("ExpandedNodeGuid");
                    subNode.SetAttribute("Guid", node.Guid.ToString());
                    expandedNodesNode.AppendChild(subNode);
                }

                //Create xml file
                xmlDoc.Save(filename);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Any exception ends loading silently, and properties already set before it keep their new
        /// values.
        /// </summary>
        public void LoadXml(string filename)
        {
            try
            {
                //Read file
                XmlDocument document = new XmlDocument();
                document.Load(filename);
                XmlElement root = document.DocumentElement; //Gets root

                //
                //Global Settings
                //

                SelectedProject = root.Attributes["SelectedProject"].Value.ToString();
                if (null != root.Attributes["SelectedNodeGuid"])
                    SelectedNodeGuid = root.Attributes["SelectedNodeGuid"].Value.ToString();

                // The list is replaced rather than appended to, so Guids from an earlier load do
                // not linger.
                ExpandedNodeGuids = new List<string>();
                XmlNode expandedNodesNode = root.SelectSingleNode("ExpandedNodeGuids");
                if (null != expandedNodesNode)
                {
                    foreach (XmlNode subNode in expandedNodesNode.ChildNodes)
                    {
                        // Each child element must carry a Guid attribute; one without it ends the
                        // loop through the catch.
                        ExpandedNodeGuids.Add(subNode.Attributes["Guid"].Value.ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public void PostLoad()
        {
            TreeView view = MainForm.Instance.TreeView;
            IEnumerable<BelrorexNode> allNodes = TreeViewHelper.GetAllNodes(view);

            //Attempt to set selected node
            if (!String.IsNullOrEmpty(SelectedNodeGuid))
            {
                // When no node has the stored Guid the result is null, and the tree ends up with
                // no selection.
                BelrorexNode selectedNode = allNodes.Where(n => n.Guid.ToString() == SelectedNodeGuid).FirstOrDefault();
                view.SelectedNode = selectedNode;
            }

            //Set expanded nodes
            Project project = view.Nodes[0] as Project;
            // The first root node is taken as the project, and it applies the expanded list
            // itself.
            project.SetExpandedState(ExpandedNodeGuids);
        }
    }
}
