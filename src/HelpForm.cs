/*
 * Fills in the help window after the designer has built it. The credits text box gets real line
 * breaks, and both rich text boxes get fixed RTF content: a short about block on the Version tab
 * and the read-only help text on the Help tab.
 */
using System;
using System.Windows.Forms;

namespace BridaNo
{
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();

            // The designer string holds backslash-n pairs as plain characters, and the verbatim
            // @"\n" matches those same two characters, so each pair becomes the platform newline
            // in the multiline box.
            textBox2.Text = textBox2.Text.Replace(@"\n", Environment.NewLine);

            // Assigning Rtf replaces the empty text the designer set, so the string must stay one
            // complete RTF group from {\rtf1 to its closing brace; the setter throws on malformed
            // RTF.
            richTextBoxAbout.Rtf = @"{\rtf1\ansi\ansicpg1252\deff0\deflang3081{\fonttbl{\f0\fnil\fcharset0 Microsoft Sans Serif;}}
{\colortbl ;\red0\green0\blue0;}
\viewkind4\uc1\pard\tx450\cf1\b\f0\fs24 BridaNo 1.2\cf0\b0\fs20\par
\par
Copyright \'a9 2011 by GarteRel\par
http://www.garterel.com\par
}";

            // The bullets use RTF paragraph numbering with the Symbol font, so each bulleted line
            // repeats its own pntext group.
            richTextBoxHelp.Rtf = @"{\rtf1\ansi\ansicpg1252\deff0\deflang3081{\fonttbl{\f0\fnil\fcharset0 Microsoft Sans Serif;}{\f1\fnil Microsoft Sans Serif;}{\f2\fnil\fcharset2 Symbol;}}
{\colortbl ;\red0\green0\blue0;}
\viewkind4\uc1\pard\cf1\ul\b\f0\fs28 BridaNo 1.2\ulnone\par
\b0\f1\fs20\par
\par
\b\f0\fs24 New in 1.2\par
\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent0{\pntxtb\'B7}}\b0\fs20 Support for bulleted list items\f1\par
\f0{\pntext\f2\'B7\tab}Added this help information\f1\par
\f0{\pntext\f2\'B7\tab}Added weights for tasks\f1\par
\pard\par
\par
\b\f0\fs24 Controls\b0\fs20\par
\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent0{\pntxtb\'B7}}\cf0 Right clicking a node will trigger a context to add/delete/colour the nodes\par
{\pntext\f2\'B7\tab}F2 will change name of node\par
{\pntext\f2\'B7\tab}Control + Up/Down will move a node up or down within its level\par
{\pntext\f2\'B7\tab}You can drag and drop nodes in the tree as long as the new parent is valid\par
\pard\f1\par
\par
\b\f0\fs24 Rich Text Editing\par
\b0\f1\fs20\par
\f0 BridaNo saves all the RTF text areas in separate .rft files.\par
These files can be found in the [ProjectName]_RTF folder that is created in the same location as the [ProjectName].xml file.\par
In order to share your project, please include the rtf folder.\par
\par
Feel free to send any bugs or suggestions to cyvozo@hotmail.com\f1\par
}";
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
