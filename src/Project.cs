/*
 * The root node, holding the people, task and note groups. Its label copies the task group's
 * progress whenever that group reports any.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BridaNo
{
    public class Project : BelrorexNode
    {
        private ModuleGroup m_BaseGroup;

        public override List<Type> ChildTypes
        {
            get { return new List<Type>() { typeof(UserGroup), typeof(ModuleGroup), typeof(NoteGroup) }; }
        }

        /// <summary>
        /// With createChildren false the node starts empty, and Update later finds the task group
        /// among children that are added afterwards.
        /// </summary>
        public Project(bool createChildren)
        {
            Name = "Project";

            if (createChildren == true)
            {
                m_BaseGroup = new ModuleGroup();

                Nodes.Add(new UserGroup());
                Nodes.Add(m_BaseGroup);
                Nodes.Add(new NoteGroup());
            }

            Update();
        }
        public override void Update(bool recurse = false)
        {
            // Base Class
            base.Update(recurse);

            // The lookup repeats on every Update until a child whose exact type is ModuleGroup
            // appears. If there are several, the last one wins.
            if (null == m_BaseGroup)
            {
                foreach (TreeNode node in Nodes)
                {
                    if (node.GetType() == typeof(ModuleGroup))
                        m_BaseGroup = node as ModuleGroup;
                }
            }

            if (null != m_BaseGroup)
                Text = m_BaseGroup.HasPercentage ? string.Format("{0} - {1}%", Name, m_BaseGroup.PercentageCompleted) : Name;
            else
                Text = Name;
        }
    }
}
