/*
 * Provides a rich text editor with a toolbar for bold, italic, underline, size, colour, bullets,
 * indent and inserted images. When the selection moves, the current formatting is copied into the
 * toolbar under m_SyncingControls, so the handlers do not write it back. User edits call
 * MainForm.Instance.SetModified(true). The text is stored per owning node as a Guid-named .rtf
 * file inside RtfDirectory next to the project file. Save, Load and Delete all build that same
 * path from m_Node's Guid.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace BridaNo
{
    public partial class TextPanel : System.Windows.Forms.UserControl
    {
        #region Basic Dialog stuff
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Both values are in pixels. s_TextIndent is the tab stop, and s_BulletIndent is one
        /// bullet level: two increases give 96.
        /// </summary>
        public static int s_TextIndent = 30;
        public static int s_BulletIndent = 48;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion //dialog stuff

        
        private ComboBox comboBoxFontSize;
        private Label label1;
        private SplitContainer Top_Controls_Bottom_Text;
        private RichTextBox richTextBox;
        private Label label2;
        private ComboBox comboBoxColour;
        private Button buttonInsertImage;
        private CheckBox checkBoxBold;
        private CheckBox checkBoxUnderline;
        private CheckBox checkBoxItalic;
        private Button buttonIncreaseIndent;
        private Button buttonDecreaseIndent;
        private CheckBox checkBoxBulletedList;
        /// <summary>
        /// The owning node. Only its Guid is used here, to name the .rtf file.
        /// </summary>
        private BelrorexNode m_Node = null;
        /// <summary>
        /// True only while richTextBox_SelectionChanged is copying formatting into the toolbar.
        /// </summary>
        private bool m_SyncingControls = false;

        /// <summary>
        /// Choosing the initial size and colour entries fires their handlers, which apply 10 pt
        /// Black to the empty box. The manual SelectionChanged call then shows that formatting
        /// before the first caret move.
        /// </summary>
        public TextPanel(BelrorexNode node)
        {
            m_Node = node;
            InitializeComponent();

            comboBoxFontSize.SelectedIndex = comboBoxFontSize.Items.IndexOf("10");
            comboBoxColour.SelectedIndex = comboBoxColour.Items.IndexOf("Black");
            richTextBox_SelectionChanged(richTextBox, System.EventArgs.Empty);
            // One tab stop at s_TextIndent pixels.
            richTextBox.SelectionTabs = new int[] { s_TextIndent };
            this.Width = 600;
            this.Height = 400;
        }

        /// <summary>
        /// SelectionFont is null when the selection mixes fonts, and then the toolbar keeps its
        /// last state. Size text such as "9.75" has no entry in the list.
        /// </summary>
        private void richTextBox_SelectionChanged(object sender, EventArgs e)
        {
            if (null == richTextBox.SelectionFont)
                return;

            // The control handlers skip these assignments, so moving the caret changes nothing.
            m_SyncingControls = true;
            checkBoxBold.Checked = richTextBox.SelectionFont.Bold;
            checkBoxItalic.Checked = richTextBox.SelectionFont.Italic;
            checkBoxUnderline.Checked = richTextBox.SelectionFont.Underline;
            comboBoxFontSize.SelectedItem = richTextBox.SelectionFont.Size.ToString();
            comboBoxColour.SelectedItem = richTextBox.SelectionColor.Name;
            checkBoxBulletedList.Checked = richTextBox.SelectionBullet;
            buttonDecreaseIndent.Enabled = checkBoxBulletedList.Checked;
            buttonIncreaseIndent.Enabled = checkBoxBulletedList.Checked;
            m_SyncingControls = false;
        }

        /// <summary>
        /// OR adds the style and AND NOT clears it while keeping the other flags; for example,
        /// Bold|Italic with Bold cleared becomes Italic. A new Font is built from the selection's
        /// current font.
        /// </summary>
        private void FontStyleChanged(FontStyle fontStyle, bool set)
        {
            if (null == richTextBox.SelectionFont || m_SyncingControls)
                return;

            FontStyle fs = richTextBox.SelectionFont.Style;
            if (set)
                fs |= fontStyle;
            else
                fs &= ~fontStyle;
            richTextBox.SelectionFont = new Font(richTextBox.SelectionFont, fs);

            MainForm.Instance.SetModified(true);
        }

        private void checkBoxBold_CheckedChanged(object sender, EventArgs e)
        {
            FontStyleChanged(FontStyle.Bold, checkBoxBold.Checked);
        }

        private void checkBoxItalic_CheckedChanged(object sender, EventArgs e)
        {
            FontStyleChanged(FontStyle.Italic, checkBoxItalic.Checked);
        }

        private void checkBoxUnderline_CheckedChanged(object sender, EventArgs e)
        {
            FontStyleChanged(FontStyle.Underline, checkBoxUnderline.Checked);
        }

        private void comboBoxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Under Mono, showing a size that the list lacks clears the selection; nothing is
            // applied then.
            if (null == richTextBox.SelectionFont || -1 == comboBoxFontSize.SelectedIndex || m_SyncingControls)
                return;

            // The entry text, such as "14", becomes 14f; the family and style are kept.
            richTextBox.SelectionFont = new Font(richTextBox.SelectionFont.FontFamily, Convert.ToSingle(comboBoxFontSize.Text), richTextBox.SelectionFont.Style);
            MainForm.Instance.SetModified(true);
        }

        private void comboBoxColour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every colour entry must be a KnownColor name, or Enum.Parse throws. A cleared
            // selection, as for the size, applies nothing.
            if (-1 == comboBoxColour.SelectedIndex || m_SyncingControls)
                return;
            KnownColor color = (KnownColor)Enum.Parse(typeof(KnownColor), comboBoxColour.Text);
            richTextBox.SelectionColor = System.Drawing.Color.FromKnownColor(color);
            MainForm.Instance.SetModified(true);
        }

        /// <summary>
        /// The image reaches the RichTextBox by way of the clipboard, which is then cleared, so
        /// whatever it held before is gone. The dialog opens in the project's folder, or in the
        /// startup path before the first save.
        /// </summary>
        private void buttonInsertImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "Select Image File...";
            dialog.Filter = "Image File|*.jpg;*.gif;*.png";
            dialog.InitialDirectory = String.IsNullOrEmpty(MainForm.Instance.ProjectFilename) ? Application.StartupPath : Path.GetDirectoryName(MainForm.Instance.ProjectFilename);

            if (DialogResult.OK != dialog.ShowDialog())
                return;


            // The image is disposed once the paste has copied it into the box.
            using (Image image = Image.FromFile(dialog.FileName))
            {
                Clipboard.SetImage(image);
                richTextBox.Paste();
            }
            Clipboard.Clear();
            MainForm.Instance.SetModified(true);
        }

        private void richTextBox_TextChanged(object sender, System.EventArgs e)
        {
            MainForm.Instance.SetModified(true);
        }
        /// <summary>
        /// Removes the file that Save wrote for this node's Guid.
        /// </summary>
        public void Delete(String filename)
        {
            String dir = Path.Combine(Path.GetDirectoryName(filename), MainForm.Instance.RtfDirectory);
            String path = Path.Combine(dir, m_Node.Guid.ToString() + ".rtf");
            File.Delete(path);
        }
        /// <summary>
        /// Creates RtfDirectory on first use, then writes the box as RTF, overwriting any earlier
        /// file for this Guid.
        /// </summary>
        public void Save(String filename)
        {
            String dir = Path.Combine(Path.GetDirectoryName(filename), MainForm.Instance.RtfDirectory);
            String path = Path.Combine(dir, m_Node.Guid.ToString() + ".rtf");

            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            richTextBox.SaveFile(path);
        }
        public void Load(String filename)
        {
            String dir = Path.Combine(Path.GetDirectoryName(filename), MainForm.Instance.RtfDirectory);
            String path = Path.Combine(dir, m_Node.Guid.ToString() + ".rtf");

            // Under Mono, making the box's handle later sets its font on all the text, so the
            // handle is made before the file is read.
            IntPtr handle = richTextBox.Handle;
            richTextBox.LoadFile(path);
        }

        /// <summary>
        /// Turning bullets off also resets the indent to 0. The indent buttons are enabled only
        /// while the selection is bulleted.
        /// </summary>
        private void checkBoxBulletedList_CheckedChanged(object sender, EventArgs e)
        {
            if (m_SyncingControls)
                return;
            richTextBox.SelectionBullet = checkBoxBulletedList.Checked;

            if (!richTextBox.SelectionBullet)
                richTextBox.SelectionIndent = 0;

            buttonDecreaseIndent.Enabled = richTextBox.SelectionBullet;
            buttonIncreaseIndent.Enabled = buttonDecreaseIndent.Enabled;
        }

        /// <summary>
        /// Steps back one level at a time, so an indent of 96 goes to 48 and then 0; at 0 nothing
        /// happens.
        /// </summary>
        private void buttonDecreaseIndent_Click(object sender, EventArgs e)
        {
            if (richTextBox.SelectionBullet && richTextBox.SelectionIndent > 0)
                richTextBox.SelectionIndent -= s_BulletIndent;
        }

        /// <summary>
        /// Each click adds one s_BulletIndent level of 48 pixels.
        /// </summary>
        private void buttonIncreaseIndent_Click(object sender, EventArgs e)
        {
            if (richTextBox.SelectionBullet)
                richTextBox.SelectionIndent += s_BulletIndent;
        }
    }
}
