using System;
using System.Drawing;
using System.Windows.Forms;

namespace RichTextBoxExtended
{
    /// <summary>
    /// The note editor: a RichTextBox (rtb1) under a formatting toolbar, with the encrypt button.
    /// </summary>
    public class RichTextBoxExtended : UserControl
    {
        public RichTextBox rtb1;
        public Button btEncrypt;

        public event EventHandler<EventArgs> EncryptClick;

        public RichTextBoxExtended()
        {
            throw new NotImplementedException(); // [start]
        }

        public RichTextBox RichTextBox { get { return rtb1; } }
        public ToolBar Toolbar { get { throw new NotImplementedException(); } } // [start]
        public bool AcceptsTab { set { throw new NotImplementedException(); } } // [start]
        public bool AutoWordSelection { set { throw new NotImplementedException(); } } // [start]
        public bool DetectURLs { set { throw new NotImplementedException(); } } // [start]
        public bool ReadOnly { set { throw new NotImplementedException(); } } // [start]
        public bool ShowBold { set { throw new NotImplementedException(); } } // [start]
        public bool ShowCenterJustify { set { throw new NotImplementedException(); } } // [start]
        public bool ShowColors { set { throw new NotImplementedException(); } } // [start]
        public bool ShowCopy { set { throw new NotImplementedException(); } } // [start]
        public bool ShowCut { set { throw new NotImplementedException(); } } // [start]
        public bool ShowFont { set { throw new NotImplementedException(); } } // [start]
        public bool ShowFontSize { set { throw new NotImplementedException(); } } // [start]
        public bool ShowItalic { set { throw new NotImplementedException(); } } // [start]
        public bool ShowLeftJustify { set { throw new NotImplementedException(); } } // [start]
        public bool ShowPaste { set { throw new NotImplementedException(); } } // [start]
        public bool ShowRedo { set { throw new NotImplementedException(); } } // [start]
        public bool ShowRightJustify { set { throw new NotImplementedException(); } } // [start]
        public bool ShowStrikeout { set { throw new NotImplementedException(); } } // [start]
        public bool ShowToolBarText { set { throw new NotImplementedException(); } } // [start]
        public bool ShowUnderline { set { throw new NotImplementedException(); } } // [start]
        public bool ShowUndo { set { throw new NotImplementedException(); } } // [start]
        public Color StampColor { set { throw new NotImplementedException(); } } // [start]
    }
}
