using System;
using System.Drawing;
using System.Windows.Forms;

namespace RichTextBoxExtended
{
    /// <summary>
    /// The note editor: a RichTextBox (rtb1) under a formatting toolbar whose buttons the Show*
    /// properties choose and which work on the selection, with the encrypt button btEncrypt at the
    /// toolbar's right end.
    /// </summary>
    public class RichTextBoxExtended : UserControl
    {
        public RichTextBox rtb1;
        public Button btEncrypt;
        private readonly ToolBar tb1;
        private readonly ToolBarButton bold, italic, underline, strikeout, left, center, right, font, fontSize, colors, cut, copy, paste, undo, redo;
        private bool showToolBarText;

        public event EventHandler<EventArgs> EncryptClick;

        public RichTextBoxExtended()
        {
            rtb1 = new RichTextBox { Name = "rtb1", Dock = DockStyle.Fill };
            tb1 = new ToolBar { Name = "tb1", Dock = DockStyle.Top, Appearance = ToolBarAppearance.Flat, ShowToolTips = true };
            tb1.ImageList = new ImageList { ImageSize = new Size(16, 16) };
            tb1.ImageList.Images.Add(new Bitmap(16, 16));
            bold = AddButton("Bold");
            italic = AddButton("Italic");
            underline = AddButton("Underline");
            strikeout = AddButton("Strikeout");
            left = AddButton("Align left");
            center = AddButton("Center");
            right = AddButton("Align right");
            font = AddButton("Font");
            fontSize = AddButton("Font size");
            fontSize.Style = ToolBarButtonStyle.DropDownButton;
            ContextMenu sizes = new ContextMenu();
            foreach (int size in new[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 36 })
            {
                sizes.MenuItems.Add(size.ToString(), delegate { SetFont(size, FontStyle.Regular, false); });
            }
            fontSize.DropDownMenu = sizes;
            colors = AddButton("Color");
            cut = AddButton("Cut");
            copy = AddButton("Copy");
            paste = AddButton("Paste");
            undo = AddButton("Undo");
            redo = AddButton("Redo");
            tb1.ButtonClick += Toolbar_ButtonClick;

            btEncrypt = new Button { Name = "btEncrypt", Size = new Size(20, 20), FlatStyle = FlatStyle.Flat, BackgroundImageLayout = ImageLayout.Center, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btEncrypt.FlatAppearance.BorderSize = 0;
            btEncrypt.Click += delegate
            {
                if (EncryptClick != null) EncryptClick(btEncrypt, EventArgs.Empty);
            };
            tb1.Controls.Add(btEncrypt);
            tb1.Resize += delegate { btEncrypt.Location = new Point(tb1.Width - btEncrypt.Width - 2, 0); };

            Controls.Add(rtb1);
            Controls.Add(tb1);
        }

        public RichTextBox RichTextBox { get { return rtb1; } }
        public ToolBar Toolbar { get { return tb1; } }
        public bool AcceptsTab { set { rtb1.AcceptsTab = value; } }
        public bool AutoWordSelection { set { rtb1.AutoWordSelection = value; } }
        public bool DetectURLs { set { rtb1.DetectUrls = value; } }
        public bool ReadOnly { set { rtb1.ReadOnly = value; } }
        public bool ShowBold { set { bold.Visible = value; } }
        public bool ShowCenterJustify { set { center.Visible = value; } }
        public bool ShowColors { set { colors.Visible = value; } }
        public bool ShowCopy { set { copy.Visible = value; } }
        public bool ShowCut { set { cut.Visible = value; } }
        public bool ShowFont { set { font.Visible = value; } }
        public bool ShowFontSize { set { fontSize.Visible = value; } }
        public bool ShowItalic { set { italic.Visible = value; } }
        public bool ShowLeftJustify { set { left.Visible = value; } }
        public bool ShowPaste { set { paste.Visible = value; } }
        public bool ShowRedo { set { redo.Visible = value; } }
        public bool ShowRightJustify { set { right.Visible = value; } }
        public bool ShowStrikeout { set { strikeout.Visible = value; } }
        public bool ShowUnderline { set { underline.Visible = value; } }
        public bool ShowUndo { set { undo.Visible = value; } }

        /// <summary>
        /// Whether the buttons show their names beside their images.
        /// </summary>
        public bool ShowToolBarText
        {
            set
            {
                showToolBarText = value;
                foreach (ToolBarButton button in tb1.Buttons)
                    button.Text = value ? button.ToolTipText : string.Empty;
            }
        }

        /// <summary>
        /// The colour of the stamps written into the text.
        /// </summary>
        public Color StampColor { get; set; }

        private ToolBarButton AddButton(string name)
        {
            ToolBarButton button = new ToolBarButton { ToolTipText = ProductNote.Dictionary.GetPhraseByKey(name), ImageIndex = 0 };
            if (showToolBarText) button.Text = button.ToolTipText;
            tb1.Buttons.Add(button);
            return button;
        }

        private void Toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            ToolBarButton b = e.Button;
            if (b == bold) SetFont(0, FontStyle.Bold, true);
            else if (b == italic) SetFont(0, FontStyle.Italic, true);
            else if (b == underline) SetFont(0, FontStyle.Underline, true);
            else if (b == strikeout) SetFont(0, FontStyle.Strikeout, true);
            else if (b == left) rtb1.SelectionAlignment = HorizontalAlignment.Left;
            else if (b == center) rtb1.SelectionAlignment = HorizontalAlignment.Center;
            else if (b == right) rtb1.SelectionAlignment = HorizontalAlignment.Right;
            else if (b == font)
            {
                using (FontDialog dialog = new FontDialog { Font = rtb1.SelectionFont ?? rtb1.Font })
                    if (dialog.ShowDialog() == DialogResult.OK) rtb1.SelectionFont = dialog.Font;
            }
            else if (b == colors)
            {
                using (ColorDialog dialog = new ColorDialog { Color = rtb1.SelectionColor })
                    if (dialog.ShowDialog() == DialogResult.OK) rtb1.SelectionColor = dialog.Color;
            }
            else if (b == cut) rtb1.Cut();
            else if (b == copy) rtb1.Copy();
            else if (b == paste) rtb1.Paste();
            else if (b == undo) rtb1.Undo();
            else if (b == redo) rtb1.Redo();
            rtb1.Focus();
        }

        /// <summary>
        /// Gives the selection another size, or switches one style on or off.
        /// </summary>
        private void SetFont(float size, FontStyle style, bool toggle)
        {
            Font current = rtb1.SelectionFont ?? rtb1.Font;
            FontStyle newStyle = toggle ? current.Style ^ style : current.Style;
            rtb1.SelectionFont = new Font(current.FontFamily, size > 0 ? size : current.Size, newStyle);
        }
    }
}
