using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace BridaNo
{
    public partial class TextPanel
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Top_Controls_Bottom_Text = new System.Windows.Forms.SplitContainer();
            this.checkBoxBulletedList = new System.Windows.Forms.CheckBox();
            this.buttonIncreaseIndent = new System.Windows.Forms.Button();
            this.buttonDecreaseIndent = new System.Windows.Forms.Button();
            this.checkBoxUnderline = new System.Windows.Forms.CheckBox();
            this.checkBoxItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxBold = new System.Windows.Forms.CheckBox();
            this.buttonInsertImage = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxColour = new System.Windows.Forms.ComboBox();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Top_Controls_Bottom_Text)).BeginInit();
            this.Top_Controls_Bottom_Text.Panel1.SuspendLayout();
            this.Top_Controls_Bottom_Text.Panel2.SuspendLayout();
            this.Top_Controls_Bottom_Text.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontSize.FormattingEnabled = true;
            this.comboBoxFontSize.Items.AddRange(new object[] {
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "20",
            "24"});
            this.comboBoxFontSize.Location = new System.Drawing.Point(274, 6);
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.Size = new System.Drawing.Size(65, 21);
            this.comboBoxFontSize.TabIndex = 3;
            this.comboBoxFontSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxFontSize_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(214, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Font Size:";
            // 
            // Top_Controls_Bottom_Text
            // 
            this.Top_Controls_Bottom_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Top_Controls_Bottom_Text.Location = new System.Drawing.Point(0, 0);
            this.Top_Controls_Bottom_Text.Name = "Top_Controls_Bottom_Text";
            this.Top_Controls_Bottom_Text.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Top_Controls_Bottom_Text.Panel1
            // 
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.checkBoxBulletedList);
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.buttonIncreaseIndent);
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.buttonDecreaseIndent);
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.checkBoxUnderline);
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.checkBoxItalic);
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.checkBoxBold);
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.buttonInsertImage);
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.label2);
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.comboBoxColour);
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.label1);
            this.Top_Controls_Bottom_Text.Panel1.Controls.Add(this.comboBoxFontSize);
            // 
            // Top_Controls_Bottom_Text.Panel2
            // 
            this.Top_Controls_Bottom_Text.Panel2.Controls.Add(this.richTextBox);
            this.Top_Controls_Bottom_Text.Size = new System.Drawing.Size(768, 421);
            this.Top_Controls_Bottom_Text.SplitterDistance = 33;
            this.Top_Controls_Bottom_Text.TabIndex = 5;
            // 
            // checkBoxBulletedList
            // 
            this.checkBoxBulletedList.AutoSize = true;
            this.checkBoxBulletedList.Location = new System.Drawing.Point(510, 9);
            this.checkBoxBulletedList.Name = "checkBoxBulletedList";
            this.checkBoxBulletedList.Size = new System.Drawing.Size(57, 17);
            this.checkBoxBulletedList.TabIndex = 13;
            this.checkBoxBulletedList.Text = "Bullets";
            this.checkBoxBulletedList.UseVisualStyleBackColor = true;
            this.checkBoxBulletedList.CheckedChanged += new System.EventHandler(this.checkBoxBulletedList_CheckedChanged);
            // 
            // buttonIncreaseIndent
            // 
            this.buttonIncreaseIndent.Location = new System.Drawing.Point(609, 4);
            this.buttonIncreaseIndent.Name = "buttonIncreaseIndent";
            this.buttonIncreaseIndent.Size = new System.Drawing.Size(30, 23);
            this.buttonIncreaseIndent.TabIndex = 12;
            this.buttonIncreaseIndent.Text = "-->";
            this.buttonIncreaseIndent.UseVisualStyleBackColor = true;
            this.buttonIncreaseIndent.Click += new System.EventHandler(this.buttonIncreaseIndent_Click);
            // 
            // buttonDecreaseIndent
            // 
            this.buttonDecreaseIndent.Location = new System.Drawing.Point(573, 4);
            this.buttonDecreaseIndent.Name = "buttonDecreaseIndent";
            this.buttonDecreaseIndent.Size = new System.Drawing.Size(30, 23);
            this.buttonDecreaseIndent.TabIndex = 11;
            this.buttonDecreaseIndent.Text = "<--";
            this.buttonDecreaseIndent.UseVisualStyleBackColor = true;
            this.buttonDecreaseIndent.Click += new System.EventHandler(this.buttonDecreaseIndent_Click);
            // 
            // checkBoxUnderline
            // 
            this.checkBoxUnderline.AutoSize = true;
            this.checkBoxUnderline.Location = new System.Drawing.Point(121, 8);
            this.checkBoxUnderline.Name = "checkBoxUnderline";
            this.checkBoxUnderline.Size = new System.Drawing.Size(71, 17);
            this.checkBoxUnderline.TabIndex = 10;
            this.checkBoxUnderline.Text = "Underline";
            this.checkBoxUnderline.UseVisualStyleBackColor = true;
            this.checkBoxUnderline.CheckedChanged += new System.EventHandler(this.checkBoxUnderline_CheckedChanged);
            // 
            // checkBoxItalic
            // 
            this.checkBoxItalic.AutoSize = true;
            this.checkBoxItalic.Location = new System.Drawing.Point(67, 8);
            this.checkBoxItalic.Name = "checkBoxItalic";
            this.checkBoxItalic.Size = new System.Drawing.Size(48, 17);
            this.checkBoxItalic.TabIndex = 9;
            this.checkBoxItalic.Text = "Italic";
            this.checkBoxItalic.UseVisualStyleBackColor = true;
            this.checkBoxItalic.CheckedChanged += new System.EventHandler(this.checkBoxItalic_CheckedChanged);
            // 
            // checkBoxBold
            // 
            this.checkBoxBold.AutoSize = true;
            this.checkBoxBold.Location = new System.Drawing.Point(14, 8);
            this.checkBoxBold.Name = "checkBoxBold";
            this.checkBoxBold.Size = new System.Drawing.Size(47, 17);
            this.checkBoxBold.TabIndex = 8;
            this.checkBoxBold.Text = "Bold";
            this.checkBoxBold.UseVisualStyleBackColor = true;
            this.checkBoxBold.CheckedChanged += new System.EventHandler(this.checkBoxBold_CheckedChanged);
            // 
            // buttonInsertImage
            // 
            this.buttonInsertImage.Location = new System.Drawing.Point(661, 4);
            this.buttonInsertImage.Name = "buttonInsertImage";
            this.buttonInsertImage.Size = new System.Drawing.Size(75, 23);
            this.buttonInsertImage.TabIndex = 7;
            this.buttonInsertImage.Text = "Insert Image";
            this.buttonInsertImage.UseVisualStyleBackColor = true;
            this.buttonInsertImage.Click += new System.EventHandler(this.buttonInsertImage_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(366, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Color:";
            // 
            // comboBoxColour
            // 
            this.comboBoxColour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColour.FormattingEnabled = true;
            this.comboBoxColour.Items.AddRange(new object[] {
            "Black",
            "Green",
            "Red",
            "Blue",
            "Gray"});
            this.comboBoxColour.Location = new System.Drawing.Point(406, 6);
            this.comboBoxColour.Name = "comboBoxColour";
            this.comboBoxColour.Size = new System.Drawing.Size(90, 21);
            this.comboBoxColour.TabIndex = 5;
            this.comboBoxColour.SelectedIndexChanged += new System.EventHandler(this.comboBoxColour_SelectedIndexChanged);
            // 
            // richTextBox
            // 
            this.richTextBox.AcceptsTab = true;
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox.HideSelection = false;
            this.richTextBox.Location = new System.Drawing.Point(0, 0);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(768, 384);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.Text = "";
            this.richTextBox.SelectionChanged += new System.EventHandler(this.richTextBox_SelectionChanged);
            this.richTextBox.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
            // 
            // TextPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Top_Controls_Bottom_Text);
            this.MinimumSize = new System.Drawing.Size(760, 420);
            this.Name = "TextPanel";
            this.Size = new System.Drawing.Size(768, 421);
            this.Top_Controls_Bottom_Text.Panel1.ResumeLayout(false);
            this.Top_Controls_Bottom_Text.Panel1.PerformLayout();
            this.Top_Controls_Bottom_Text.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Top_Controls_Bottom_Text)).EndInit();
            this.Top_Controls_Bottom_Text.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
