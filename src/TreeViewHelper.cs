/*
 * Walks a TreeView of BelrorexNodes. GetAllNodes returns them in pre-order, each root followed by
 * all its descendants. GetNode searches depth-first and returns the first node whose Guid matches,
 * or null if none does. The TreeView overload searches only under the first root, cast to Project.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BridaNo
{
    public class TreeViewHelper
    {
        public static IEnumerable<BelrorexNode> GetAllNodes(TreeView treeView)
        {
            List<BelrorexNode> nodes = new List<BelrorexNode>();
            foreach (BelrorexNode node in treeView.Nodes)
            {
                nodes.Add(node);
                AddAllNodes(node, nodes);
            }

            return nodes;
        }
        private static void AddAllNodes(BelrorexNode node, List<BelrorexNode> list)
        {
            foreach (BelrorexNode subNode in node.Nodes)
            {
                list.Add(subNode);
                AddAllNodes(subNode, list);
            }
        }

        public static BelrorexNode GetNode(TreeView treeView, Guid guid)
        {
            return GetNode(treeView.Nodes[0] as Project, guid);
        }
        public static BelrorexNode GetNode(BelrorexNode currentNode, Guid guid)
        {
            if (currentNode.Guid.Equals(guid))
                return currentNode;

            BelrorexNode found;
            foreach (BelrorexNode node in currentNode.Nodes)
            {
                found = GetNode(node, guid);
                if (!(null == found))
                    return found;
            }

            return null;
        }
    }
}
