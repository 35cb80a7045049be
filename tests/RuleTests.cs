/*
 * Checks the progress arithmetic, the person summary, the task page's entry handling, project
 * loading and tree editing, each against concrete numbers or strings. The arithmetic tests build
 * Task, Module and ModuleGroup nodes directly and call Update or read PercentageCompleted. The
 * rest go through Ui, which opens a shown MainForm, clicks context menu items, finds controls by
 * type and raises protected event methods by reflection. Every test disposes its form through a
 * using block, and the file test deletes its temporary folder in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BridaNo;
using Xunit;

namespace BridaNo.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Builds a Task that is not yet in any tree, so a test can choose where it goes.
        /// </summary>
        private static Task NewTask(int percentage, int weight)
        {
            Task task = new Task();
            task.PercentageCompleted = percentage;
            task.Weight = weight;
            return task;
        }

        [Fact]
        public void Task_WeighsItsSubtasksAndRoundsToTheNearest()
        {
            // Unlike Ui.Open, this form is created but never shown.
            using (new MainForm())
            {
                Task weighted = new Task();
                weighted.Nodes.AddRange(new TreeNode[] { NewTask(80, 100), NewTask(20, 50) });
                // Weighted mean: (80 * 100 + 20 * 50) / 150 = 9000 / 150 = 60.
                weighted.Update();
                Assert.Equal("Task - 60%", weighted.Text);

                Task rounded = new Task();
                // (10 + 15 + 16) / 3 = 13.67, so the expected 14 shows rounding to the nearest
                // rather than truncation.
                rounded.Nodes.AddRange(new TreeNode[] { NewTask(10, 100), NewTask(15, 100), NewTask(16, 100) });
                rounded.Update();
                Assert.Equal(14, rounded.PercentageCompleted);
            }
        }

        [Fact]
        public void Module_CountsAnEmptyGroupAsZeroButShowsNoPercentageForIt()
        {
            using (new MainForm())
            {
                Module empty = new Module();
                Assert.False(empty.HasPercentage);
                Assert.Equal("Task Group", empty.Text);

                // The empty module still weighs in, as 36 + 6 + 0 = 42.
                Module group = new Module();
                group.Nodes.AddRange(new TreeNode[] { NewTask(90, 100), NewTask(30, 50), empty });
                // 90 * 1/2.5 + 30 * 0.5/2.5 + 0 * 1/2.5
                Assert.Equal(42, group.PercentageCompleted);
            }
        }

        [Fact]
        public void ModuleGroup_AveragesOnlyTheGroupsWithAPercentage()
        {
            using (new MainForm())
            {
                // The group with one task at 50% and weight 10 shows 50%, and the other shows
                // 100%.
                Module half = new Module();
                half.Nodes.Add(NewTask(50, 10));
                Module done = new Module();
                done.Nodes.AddRange(new TreeNode[] { NewTask(100, 100), NewTask(100, 20) });
                ModuleGroup groups = new ModuleGroup();
                // The third, empty module is left out, so the result is (50 + 100) / 2 = 75.
                // Counting it as zero would give 50.
                groups.Nodes.AddRange(new TreeNode[] { half, done, new Module() });
                groups.Update();
                Assert.Equal("Task Groups - 75%", groups.Text);
            }
        }

        [Fact]
        public void PersonSummary_TruncatesAPlainAverageAndCountsNoTasksAsDone()
        {
            using (MainForm form = Ui.Open())
            {
                Project project = Ui.Project(form);
                User user = Ui.Add<User>((BelrorexNode)project.Nodes[0], "Add Person");
                // With no tasks, the person is shown as fully done.
                Assert.NotNull(Ui.Find<Label>(form, l => l.Text == "Person has 0 tasks. 100% completed"));

                Module group = Ui.Add<Module>((BelrorexNode)project.Nodes[1], "Add Task Group");
                // The 33% task has weight 10 and the two 34% tasks have weight 100. A plain
                // average gives 101 / 3 = 33.67, truncated to 33, where rounding would give 34.
                foreach (int percentage in new[] { 33, 34, 34 })
                {
                    Task task = NewTask(percentage, percentage == 33 ? 10 : 100);
                    task.AssignedTo = user.Guid;
                    group.Nodes.Add(task);
                }
                // The label is checked after the person is selected again, once the three tasks
                // are assigned.
                form.TreeView.SelectedNode = user;
                Assert.NotNull(Ui.Find<Label>(form, l => l.Text == "Person has 3 tasks. 33% completed"));
            }
        }

        [Fact]
        public void TaskPage_ClampsTheEntryAndShowsAnUnlistedWeightAsFull()
        {
            using (MainForm form = Ui.Open())
            {
                Task task = NewTask(0, 55);
                Ui.Add<Module>((BelrorexNode)Ui.Project(form).Nodes[1], "Add Task Group").Nodes.Add(task);
                form.TreeView.SelectedNode = task;
                // A weight of 55 is not in the list, so the combo box shows "100%" while the task
                // keeps 55.
                Assert.Equal(new object[] { "100%", 55 }, new object[] { Ui.Find<ComboBox>(form, c => c.Items.Contains("10%")).Text, task.Weight });

                // A negative entry is written back into the box as 0.
                Ui.SetTask(form, "-5");
                Assert.Equal("0", Ui.Find<TextBox>(form).Text);
                // Text that is not a number stays as typed and leaves the percentage at its last
                // value.
                Ui.SetTask(form, "abc");
                Assert.Equal("abc", Ui.Find<TextBox>(form).Text);
                Assert.Equal(0, task.PercentageCompleted);
            }
        }

        [Fact]
        public void Open_FillsMissingAttributesAndRejectsBadWeightsAndTypes()
        {
            // A unique folder keeps the saved file apart from other runs and is removed in the
            // finally block.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "plan.xml");
            try
            {
                using (MainForm form = Ui.Open())
                {
                    Module group = Ui.Add<Module>((BelrorexNode)Ui.Project(form).Nodes[1], "Add Task Group");
                    group.Nodes.AddRange(new TreeNode[] { NewTask(40, 70), NewTask(40, 70) });
                    form.SaveProject(file);

                    XmlDocument document = new XmlDocument();
                    document.Load(file);
                    XmlNodeList tasks = document.GetElementsByTagName("Task");
                    foreach (string name in new[] { "PercentageCompleted", "AssignedTo", "TaskWeight", "ImageIndex" })
                        ((XmlElement)tasks[0]).RemoveAttribute(name);
                    ((XmlElement)tasks[1]).SetAttribute("TaskWeight", "150");
                    document.Save(file);
                    // The first task has lost all four attributes, and the second has an
                    // out-of-range weight of 150.
                    form.OpenProject(file);
                    // The indexes match tasks[0] and tasks[1] only if GetAllNodes lists the tasks
                    // in file order.
                    Task[] loaded = TreeViewHelper.GetAllNodes(form.TreeView).OfType<Task>().ToArray();
                    // The defaults used are 0%, weight 100, no assignee and image index 5.
                    Assert.Equal(new object[] { 0, 100, Guid.Empty, 5 }, new object[] { loaded[0].PercentageCompleted, loaded[0].Weight, loaded[0].AssignedTo, loaded[0].ImageIndex });
                    Assert.Equal(100, loaded[1].Weight);

                    ((XmlElement)tasks[1]).SetAttribute("FullType", "System.String");
                    ((XmlElement)tasks[1]).SetAttribute("Assembly", typeof(string).Assembly.FullName);
                    // The saved document still holds the earlier edits, so only the type
                    // attributes differ now.
                    document.Save(file);
                    Assert.Throws<XmlException>(() => form.OpenProject(file));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TreeEditing_RefusesFixedFoldersBadDropsAndMovesPastTheEnds()
        {
            using (MainForm form = Ui.Open())
            {
                Project project = Ui.Project(form);
                NoteGroup notes = (NoteGroup)project.Nodes[2];
                form.TreeView.SelectedNode = notes;
                form.TreeView.Focus();
                // F2 on the fixed Notes folder does not start a label edit.
                Ui.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.F2));
                Assert.False(notes.IsEditing);

                Note note = Ui.Add<Note>(notes, "Add Note");
                Note child = Ui.Add<Note>(note, "Add Note");
                Task task = Ui.Add<Task>(Ui.Add<Module>((BelrorexNode)project.Nodes[1], "Add Task Group"), "Add Task");
                // These checks refuse a task in the notes folder, a note onto itself and a note
                // onto its own child. The last would put a node under its own subtree.
                Assert.False(form.CanDrop(task, notes));
                Assert.False(form.CanDrop(note, note));
                Assert.False(form.CanDrop(note, child));
                Assert.True(form.CanDrop(child, notes));

                // Clearing the modified flag lets the title check at the end show that none of the
                // next three actions changed the project.
                form.SetModified(false);
                form.TreeView.SelectedNode = note;
                // The note is already first, so Ctrl+Up has nowhere to move it.
                Ui.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Up));
                // An empty label is refused, and the note keeps its text "Note".
                Ui.Raise(form.TreeView, "OnAfterLabelEdit", new NodeLabelEditEventArgs(note, ""));
                // The dragged data is only text and holds no node, so the drop changes nothing.
                Ui.Raise(form.TreeView, "OnDragDrop", new DragEventArgs(new DataObject("text"), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Same(note, notes.Nodes[0]);
                Assert.Equal("Note", note.Text);
                Assert.Equal("BridaNo - New Project", form.Text);
            }
        }
    }
}
