/*
 * Runs MainForm through each user job with xUnit: every test opens a form, builds a small tree and
 * checks node labels, icons, detail controls, the window title or files on disk. Deletes go
 * through MainForm.DeleteNode, and key and drag moves go through MoveNode; each calls SetModified,
 * which rebuilds every label from the root down, so asserts can read percentages as soon as the
 * edit returns. The file tests work in a fresh temp directory named by a new Guid and delete it
 * afterwards. The remembered-view test depends on the settings file that FormClosing writes and
 * Load reads, so it closes its last form on an empty project name.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BridaNo;
using Xunit;

namespace BridaNo.Tests
{
    /// <summary>
    /// One test for each job of the program, run as MainForm joins the nodes.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Start_ShowsANewProjectTreeWithItsIcons()
        {
            using (MainForm form = Ui.Open())
            {
                Project project = Ui.Project(form);
                Assert.Equal(new[] { "People", "Task Groups", "Notes" }, project.Nodes.Cast<BelrorexNode>().Select(n => n.Text));
                // Expected indices come from the first colour block: Project 0, People 1,
                // TaskGroupFolder 3 and NoteFolder 6.
                Assert.Equal(new[] { 0, 1, 3, 6 }, new[] { project, project.Nodes[0], project.Nodes[1], project.Nodes[2] }.Select(n => n.ImageIndex));
                // The constructor adds 8 blank images for each entry of BelrorexNode.s_Colours,
                // and the designer adds none, so 32 means four colours.
                Assert.Equal(32, form.IconCount);
                Assert.Equal("Project", Ui.Find<Label>(form).Text);
            }
        }

        [Fact]
        public void People_AddShowsTheTaskTableAndDelete()
        {
            using (MainForm form = Ui.Open())
            {
                Project project = Ui.Project(form);
                User user = Ui.Add<User>((BelrorexNode)project.Nodes[0], "Add Person");
                Module group = Ui.Add<Module>((BelrorexNode)project.Nodes[1], "Add Task Group");
                Module inner = Ui.Add<Module>(group, "Add Task Group");
                Task task = Ui.Add<Task>(inner, "Add Task");
                Ui.Find<ComboBox>(form, c => c.Items.Contains(user)).SelectedItem = user;
                Ui.SetTask(form, "60", "50%");

                form.TreeView.SelectedNode = user;
                ListViewItem row = Ui.Find<ListView>(form).Items.Cast<ListViewItem>().Single();
                // GetTasksForUser finds the task because its AssignedTo equals the user's Guid
                // once the combo selection is made.
                Assert.Equal(new[] { "Task", "Task Group->Task Group", "50%", "60%" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.NotNull(Ui.Find<Label>(form, l => l.Text == "Person has 1 tasks. 60% completed"));

                // confirm false skips the Yes/No box; deleteFiles true calls ConfirmDelete on the
                // user and on every node below it before Remove. Users then walks the whole tree,
                // so it is empty.
                form.DeleteNode(user, false, true);
                Assert.Empty(form.Users);
            }
        }

        [Fact]
        public void TaskGroupsAndTasks_LabelsRollUpAfterEachEdit()
        {
            using (MainForm form = Ui.Open())
            {
                Project project = Ui.Project(form);
                ModuleGroup groups = (ModuleGroup)project.Nodes[1];
                Module first = Ui.Add<Module>(groups, "Add Task Group");
                Task parent = Ui.Add<Task>(first, "Add Task");
                Task done = Ui.Add<Task>(parent, "Add Task");
                Ui.SetTask(form, "150");
                // 150 is out of range, so the box reads back 100.
                Assert.Equal("100", Ui.Find<TextBox>(form).Text);
                Ui.SetTask(form, "60");
                Task half = Ui.Add<Task>(parent, "Add Task");
                Ui.SetTask(form, "30", "50%");
                Module second = Ui.Add<Module>(groups, "Add Task Group");
                Module nested = Ui.Add<Module>(second, "Add Task Group");
                Ui.Add<Task>(nested, "Add Task");
                Ui.SetTask(form, "100");

                Assert.Equal("Task - 60%", done.Text);
                // The expected 50% equals (60×100 + 30×50) / 150, the mean weighted by 100% and
                // 50%. A plain mean would give 45.
                Assert.Equal("Task - 50%", parent.Text);
                Assert.Equal("Task Group - 50%", first.Text);
                // Task Groups shows 75 because that is the mean of first at 50 and second at 100,
                // since nested holds one task at 100.
                Assert.Equal("Task Groups - 75%", groups.Text);
                Assert.Equal("Project - 75%", project.Text);

                form.DeleteNode(second, false, true);
                // Once second is removed, only first's 50 is left for the roll-up.
                Assert.Equal("Project - 50%", project.Text);
                Assert.Equal(new[] { "100%", "90%", "80%", "70%", "60%", "50%", "40%", "30%", "20%", "10%" }, Ui.Find<ComboBox>(form, c => c.Items.Contains("10%")).Items.Cast<string>());
            }
        }

        [Fact]
        public void Notes_NestAndFormatTheirText()
        {
            using (MainForm form = Ui.Open())
            {
                NoteGroup notes = (NoteGroup)Ui.Project(form).Nodes[2];
                Note note = Ui.Add<Note>(notes, "Add Note");
                Note child = Ui.Add<Note>(note, "Add Note");
                RichTextBox text = Ui.Find<RichTextBox>(form);
                text.Text = "Minutes";
                text.SelectAll();
                Ui.Find<CheckBox>(form, c => c.Text == "Bold").Checked = true;
                Ui.Find<CheckBox>(form, c => c.Text == "Underline").Checked = true;
                Ui.Find<ComboBox>(form, c => c.Items.Contains("24")).SelectedItem = "14";
                Ui.Find<ComboBox>(form, c => c.Items.Contains("Red")).SelectedItem = "Red";

                Assert.True(text.SelectionFont.Bold && text.SelectionFont.Underline);
                Assert.Equal(14f, text.SelectionFont.Size);
                // Colors are compared with ToArgb because Color equality also checks whether the
                // colour is named, and the box may return an unnamed Red.
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), text.SelectionColor.ToArgb());
                form.DeleteNode(child, false, true);
                Assert.Empty(note.Nodes);
            }
        }

        [Fact]
        public void Colour_MovesTheIconToThatColoursBlock()
        {
            using (MainForm form = Ui.Open())
            {
                BelrorexNode notes = (BelrorexNode)Ui.Project(form).Nodes[2];
                Ui.Click(notes, "Orange");
                // Orange picks block 2, so NoteFolder 6 becomes 2×8 + 6 = 22.
                Assert.Equal(2 * 8 + 6, notes.ImageIndex);
                Assert.Equal(notes.ImageIndex, notes.SelectedImageIndex);
            }
        }

        [Fact]
        public void TreeEditing_RenameMoveAndDrag()
        {
            using (MainForm form = Ui.Open())
            {
                NoteGroup notes = (NoteGroup)Ui.Project(form).Nodes[2];
                Note first = Ui.Add<Note>(notes, "Add Note");
                Note second = Ui.Add<Note>(notes, "Add Note");

                // MainForm_KeyDown ignores keys unless the tree has focus and a node is selected.
                form.TreeView.Focus();
                // second was added last, so it is selected. Its index 1 becomes 1 − 1 = 0, and
                // MoveNode reinserts it at 0 and selects it again.
                Ui.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Up));
                Assert.Same(second, notes.Nodes[0]);
                Assert.Same(second, form.TreeView.SelectedNode);

                Ui.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.F2));
                Assert.True(second.IsEditing);
                // The label differs from Name, so Name takes it and SetModified(true) runs. The
                // edit itself is cancelled, and the label is rebuilt from Name.
                Ui.Raise(form.TreeView, "OnAfterLabelEdit", new NodeLabelEditEventArgs(second, "Minutes"));
                Assert.Equal("Minutes", second.Name);

                // The point is taken to screen coordinates because GetDropTarget maps e.X and e.Y
                // back with PointToClient. The 2-pixel offset lands inside second's row.
                System.Drawing.Point target = form.TreeView.PointToScreen(second.Bounds.Location + new System.Drawing.Size(2, 2));
                Ui.Raise(form.TreeView, "OnDragDrop", new DragEventArgs(new DataObject(new DragData(first)), 0, target.X, target.Y, DragDropEffects.Move, DragDropEffects.Move));
                // CanDrop passes because second is not first or below it, and MoveNode appends
                // first at second.Nodes.Count.
                Assert.Same(second, first.Parent);
                Assert.EndsWith(" *", form.Text);
            }
        }

        [Fact]
        public void Files_SaveOpenAndDeleteNotes()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "plan.xml");
            using (MainForm form = Ui.Open())
            {
                Project project = Ui.Project(form);
                User user = Ui.Add<User>((BelrorexNode)project.Nodes[0], "Add Person");
                Task task = Ui.Add<Task>(Ui.Add<Module>((BelrorexNode)project.Nodes[1], "Add Task Group"), "Add Task");
                Ui.Find<ComboBox>(form, c => c.Items.Contains(user)).SelectedItem = user;
                Ui.SetTask(form, "40", "70%");
                Ui.Click(task, "Red");
                Note note = Ui.Add<Note>((BelrorexNode)project.Nodes[2], "Add Note");
                RichTextBox text = Ui.Find<RichTextBox>(form);
                text.Text = "Agenda";
                text.SelectAll();
                Ui.Find<CheckBox>(form, c => c.Text == "Italic").Checked = true;
                Assert.EndsWith(" *", form.Text);

                // SaveProject sets ProjectFilename and then SetModified(false), so the title shows
                // the file name without " *".
                form.SaveProject(file);
                Assert.Equal("BridaNo - plan.xml", form.Text);
                // RtfDirectory is the file name without extension plus "_RTF", here plan_RTF.
                string rtf = Path.Combine(dir, "plan_RTF", note.Guid + ".rtf");
                Assert.True(File.Exists(rtf));

                form.NewProject();
                form.OpenProject(file);
                Task loaded = (Task)TreeViewHelper.GetNode(form.TreeView, task.Guid);
                // Red picks block 3, so Task 5 becomes 3×8 + 5 = 29.
                Assert.Equal(new object[] { 40, 70, user.Guid, 3 * 8 + 5, "Task - 40%" }, new object[] { loaded.PercentageCompleted, loaded.Weight, loaded.AssignedTo, loaded.ImageIndex, loaded.Text });
                Assert.Equal("Project - 40%", Ui.Project(form).Text);
                form.TreeView.SelectedNode = TreeViewHelper.GetNode(form.TreeView, note.Guid);
                // AfterSelect clears both panels and lets the node add fresh controls, so the
                // earlier RichTextBox is no longer on the form.
                text = Ui.Find<RichTextBox>(form);
                Assert.Equal("Agenda", text.Text.TrimEnd());
                text.SelectAll();
                Assert.True(text.SelectionFont.Italic);

                form.DeleteNode((BelrorexNode)form.TreeView.SelectedNode, false, true);
                Assert.False(File.Exists(rtf));
                // Clears the flag so that ConfirmDiscard has nothing to ask if the form is closed.
                form.SetModified(false);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RememberedView_ReopensTheLastProjectAsItWasLeft()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "plan.xml");
            Guid selected;
            try
            {
                using (MainForm form = Ui.Open())
                {
                    Project project = Ui.Project(form);
                    Module group = Ui.Add<Module>((BelrorexNode)project.Nodes[1], "Add Task Group");
                    selected = Ui.Add<Task>(group, "Add Task").Guid;
                    form.SaveProject(file);
                    // SaveProject left the flag clear, so FormClosing stores this ProjectFilename
                    // in Settings.xml under UserAppDataPath without a prompt.
                    form.Close();
                }
                // Load reads the settings, opens the remembered file and calls PostLoad, which
                // restores the selection and expansion checked below.
                using (MainForm form = Ui.Open())
                {
                    Assert.Equal(file, form.ProjectFilename);
                    Assert.Equal(selected, ((BelrorexNode)form.TreeView.SelectedNode).Guid);
                    Assert.True(Ui.Project(form).Nodes[1].Nodes[0].IsExpanded);
                    Assert.False(Ui.Project(form).Nodes[0].IsExpanded);
                    form.Close();
                }
            }
            finally
            {
                // The remembered project is gone, so the next start is a new project.
                Directory.Delete(dir, true);
            }
            // OpenProject now throws inside Load, and the catch falls back to NewProject, which
            // sets ProjectFilename to "".
            using (MainForm form = Ui.Open())
            {
                Assert.Equal("", form.ProjectFilename);
                // Closing saves the empty name, so later starts skip the reopen.
                form.Close();
            }
        }

        [Fact]
        public void Help_OpensFromTheMenuWithItsTabs()
        {
            using (MainForm form = Ui.Open())
            {
                string[] tabs = null;
                // ShowDialog blocks, so this Windows Forms timer ticks inside the modal loop. It
                // reads the tabs and closes the help window, which lets the click return before
                // the assertion.
                Timer timer = new Timer();
                timer.Interval = 100;
                timer.Tick += (sender, args) =>
                {
                    timer.Stop();
                    HelpForm help = Application.OpenForms.OfType<HelpForm>().Single();
                    tabs = Ui.Find<TabControl>(help).TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                    Assert.NotNull(Ui.Find<PictureBox>(help).Image);
                    help.Close();
                };
                timer.Start();
                ((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems[0].PerformClick();
                Assert.Equal(new[] { "Version", "Help" }, tabs);
            }
        }
    }
}
