using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace BridaNo
{
    /// <summary>
    /// The main window: the project tree on the left and the selected node's details on the
    /// right. Every node reaches it through Instance.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Icon indices within one colour block of 8. Project (0), People (1), Task Group (4) and
        /// Note (7) are used as literals by their nodes.
        /// </summary>
        public enum IconTypes
        {
            User = 2,
            TaskGroupFolder = 3,
            Task = 5,
            NoteFolder = 6
        }

        #region Private members
        private static MainForm s_Instance;
        private String m_ProjectFilename = "";
        private bool m_Modified;
        private Settings m_Settings = new Settings();
        #endregion

        #region Properties
        public static MainForm Instance
        {
            get { return s_Instance; }
            set { s_Instance = value; }
        }
        public TreeView TreeView
        {
            get { return treeView; }
        }
        public int IconCount
        {
            get { return imageListIcons.Images.Count; }
        }
        /// <summary>
        /// Empty until the project is first saved or opened.
        /// </summary>
        public String ProjectFilename
        {
            get { return m_ProjectFilename; }
            set { m_ProjectFilename = value; }
        }
        /// <summary>
        /// The notes folder, NAME_RTF, beside NAME.xml.
        /// </summary>
        public String RtfDirectory
        {
            get { return Path.GetFileNameWithoutExtension(ProjectFilename) + "_RTF"; }
        }
        public IEnumerable<BelrorexNode> Users
        {
            get { return TreeViewHelper.GetAllNodes(treeView).Where(n => n is User); }
        }
        private String SettingsFilename
        {
            get { return Path.Combine(Application.UserAppDataPath, "Settings.xml"); }
        }
        #endregion

        public MainForm()
        {
            // Set first: a node's TextPanel calls SetModified as soon as it is made.
            Instance = this;
            InitializeComponent();

            // Blank placeholder art: one block of 8 icons for each colour.
            for (int i = 0; i < 8 * BelrorexNode.s_Colours.Count; i++)
                imageListIcons.Images.Add(new Bitmap(16, 16));

            NewProject();
        }

        #region Project
        public void SetModified(bool modified)
        {
            m_Modified = modified;
            // Labels are rebuilt from the bottom up, so the percentages roll up at once.
            if (treeView.Nodes.Count > 0)
                (treeView.Nodes[0] as BelrorexNode).Update(true);
            Text = String.Format("BridaNo - {0}{1}", String.IsNullOrEmpty(ProjectFilename) ? "New Project" : Path.GetFileName(ProjectFilename), modified ? " *" : "");
        }
        public void NewProject()
        {
            ProjectFilename = "";
            SetProject(new Project(true));
        }
        /// <summary>
        /// Throws when the file cannot be read; the caller then starts a new project.
        /// </summary>
        public void OpenProject(String filename)
        {
            XmlDocument document = new XmlDocument();
            document.Load(filename);
            // RtfDirectory follows ProjectFilename, so it is set before the notes are read.
            ProjectFilename = filename;
            Project project = new Project(false);
            project.LoadXml(document.DocumentElement, filename);
            SetProject(project);
        }
        public void SaveProject(String filename)
        {
            ProjectFilename = filename;
            XmlDocument document = new XmlDocument();
            document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
            document.AppendChild((treeView.Nodes[0] as BelrorexNode).SaveXml(document, filename));
            document.Save(filename);
            SetModified(false);
        }
        private void SetProject(Project project)
        {
            treeView.Nodes.Clear();
            treeView.Nodes.Add(project);
            project.Expand();
            treeView.SelectedNode = project;
            SetModified(false);
        }
        /// <summary>
        /// Asks for a name when askName is set or the project was never saved. False when the
        /// user cancels or the save fails.
        /// </summary>
        private bool Save(bool askName)
        {
            String filename = ProjectFilename;
            if (askName || String.IsNullOrEmpty(filename))
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = "BridaNo Project|*.xml";
                    if (DialogResult.OK != dialog.ShowDialog(this))
                        return false;
                    filename = dialog.FileName;
                }
            }
            try
            {
                SaveProject(filename);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not save " + filename + ": " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// True when there are no unsaved changes, or the user saved or discarded them.
        /// </summary>
        private bool ConfirmDiscard()
        {
            if (!m_Modified)
                return true;
            switch (MessageBox.Show(this, "Save changes to the project?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return Save(false);
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region Nodes
        public void AddNewNode(BelrorexNode node, BelrorexNode parent)
        {
            parent.Nodes.Add(node);
            parent.Expand();
            treeView.SelectedNode = node;
            SetModified(true);
        }
        /// <summary>
        /// With confirm the user is asked first; with deleteFiles the notes files of the node and
        /// everything below it are removed.
        /// </summary>
        public void DeleteNode(BelrorexNode node, bool confirm, bool deleteFiles)
        {
            if (confirm && DialogResult.Yes != MessageBox.Show(this, "Delete " + node.Name + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            if (deleteFiles)
                DeleteFiles(node);
            node.Remove();
            SetModified(true);
        }
        private void DeleteFiles(BelrorexNode node)
        {
            node.ConfirmDelete();
            foreach (BelrorexNode child in node.Nodes)
                DeleteFiles(child);
        }
        public IEnumerable<Task> GetTasksForUser(User user)
        {
            return TreeViewHelper.GetAllNodes(treeView).OfType<Task>().Where(t => t.AssignedTo == user.Guid);
        }
        /// <summary>
        /// A node may go under a parent whose ChildTypes holds its type, unless that parent is
        /// the node itself or below it.
        /// </summary>
        public bool CanDrop(BelrorexNode node, BelrorexNode parent)
        {
            if (null == node || null == parent || !parent.ChildTypes.Contains(node.GetType()))
                return false;
            for (TreeNode ancestor = parent; null != ancestor; ancestor = ancestor.Parent)
            {
                if (ancestor == node)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// An index past the end adds the node last.
        /// </summary>
        public void MoveNode(BelrorexNode node, BelrorexNode parent, int index)
        {
            node.Remove();
            parent.Nodes.Insert(Math.Min(index, parent.Nodes.Count), node);
            parent.Expand();
            treeView.SelectedNode = node;
            SetModified(true);
        }
        #endregion

        #region Tree events
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            flowLayoutPanelControls.Controls.Clear();
            panelText.Controls.Clear();
            BelrorexNode node = e.Node as BelrorexNode;
            if (null != node)
                node.SetControls(flowLayoutPanelControls, panelText);
        }
        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (MouseButtons.Right != e.Button)
                return;
            treeView.SelectedNode = e.Node;
            (e.Node as BelrorexNode).GetContextMenu().Show(treeView, e.Location);
        }
        /// <summary>
        /// Seen by the form first (KeyPreview), so the tree does not move its selection on
        /// Control+Up/Down before the node is moved.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            BelrorexNode node = treeView.SelectedNode as BelrorexNode;
            if (!treeView.Focused || null == node)
                return;
            if (Keys.F2 == e.KeyCode)
            {
                node.BeginEdit();
            }
            else if (e.Control && (Keys.Up == e.KeyCode || Keys.Down == e.KeyCode))
            {
                BelrorexNode parent = node.Parent as BelrorexNode;
                int index = node.Index + (Keys.Up == e.KeyCode ? -1 : 1);
                if (null != parent && index >= 0 && index < parent.Nodes.Count)
                    MoveNode(node, parent, index);
                e.Handled = true;
            }
        }
        private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            BelrorexNode node = e.Node as BelrorexNode;
            e.CancelEdit = !node.CanEditLabel;
            // The name is edited without the percentage that the label shows.
            if (!e.CancelEdit)
                node.Text = node.Name;
        }
        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            BelrorexNode node = e.Node as BelrorexNode;
            // The label is rebuilt from Name, so the typed text is not kept as it is.
            e.CancelEdit = true;
            if (String.IsNullOrEmpty(e.Label) || e.Label == node.Name)
            {
                node.Update();
                return;
            }
            node.Name = e.Label;
            SetModified(true);
        }
        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            BelrorexNode node = e.Item as BelrorexNode;
            if (node.CanDrag)
                DoDragDrop(new DragData(node), DragDropEffects.Move);
        }
        private BelrorexNode GetDropTarget(DragEventArgs e)
        {
            return treeView.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y))) as BelrorexNode;
        }
        private BelrorexNode GetDraggedNode(DragEventArgs e)
        {
            DragData data = e.Data.GetData(typeof(DragData)) as DragData;
            return null == data ? null : data.Node;
        }
        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = CanDrop(GetDraggedNode(e), GetDropTarget(e)) ? DragDropEffects.Move : DragDropEffects.None;
        }
        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            BelrorexNode node = GetDraggedNode(e);
            BelrorexNode parent = GetDropTarget(e);
            if (CanDrop(node, parent))
                MoveNode(node, parent, parent.Nodes.Count);
        }
        #endregion

        #region Menu and window events
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ConfirmDiscard())
                NewProject();
        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ConfirmDiscard())
                return;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "BridaNo Project|*.xml";
                if (DialogResult.OK != dialog.ShowDialog(this))
                    return;
                try
                {
                    OpenProject(dialog.FileName);
                }
                catch (Exception ex)
                {
                    NewProject();
                    MessageBox.Show(this, "Could not open " + dialog.FileName + ": " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save(false);
        }
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save(true);
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void viewHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (HelpForm help = new HelpForm())
                help.ShowDialog(this);
        }
        /// <summary>
        /// Reopens the last project with its selection and expansion. Without one, or when it
        /// cannot be read, the new project stays.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            m_Settings.LoadXml(SettingsFilename);
            if (String.IsNullOrEmpty(m_Settings.SelectedProject))
                return;
            try
            {
                OpenProject(m_Settings.SelectedProject);
                m_Settings.PostLoad();
                SetModified(false);
            }
            catch (Exception)
            {
                NewProject();
            }
        }
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ConfirmDiscard())
            {
                e.Cancel = true;
                return;
            }
            m_Settings.SelectedProject = ProjectFilename;
            m_Settings.SaveXml(SettingsFilename);
        }
        #endregion
    }
}
