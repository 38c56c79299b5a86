/*
 * Shows a horizontal strip of file tiles with a context menu to open, save-as, save-all and delete
 * files, and hands each action to host callbacks given at construction. InsertFile records each
 * file as an object[] of name, extension and id in alFiles, then builds a tile whose position
 * comes from CurrentCountFiles. A mouse-down on a tile borders it and sets FileSelectedId, which
 * the double-click and menu handlers pass on. DeleteFile removes the entry and rebuilds every tile
 * from alFiles, and deleteMode stops InsertFile from adding the entries again. SetScrolling keeps
 * the separate scroll bar in step with panelMain's auto-scroll extent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class ucFilesArea : UserControl
    {
        public delegate void delOpenFile(int FileId);
        public delOpenFile del_OpenFile;

        public delegate void delSaveFileAs(int FileId);
        public delSaveFileAs del_SaveFileAs;

        public delegate void delSaveAllFiles(ArrayList FileIds);
        public delSaveAllFiles del_SaveAllFiles;

        public delegate void delDeleteFile(int FileId);
        public delDeleteFile del_DeleteFile;

        public Bitmap ImageFile;

        /// <summary>
        /// Each entry is object[] { name, extension, id }; list order is tile order, because tiles
        /// are placed by insertion index.
        /// </summary>
        public ArrayList alFiles = new ArrayList();
        public int CurrentCountFiles = 0;
        public int CurrentFileWidth = 100;
        public int CurrentFilePadding = 5;
        public int CurrentFileTop = 1;
        /// <summary>
        /// Set only by a right-click on a tile and cleared when the menu opens, so the per-file
        /// items are enabled only for the menu that follows such a click.
        /// </summary>
        bool FileSelected = false;
        public int FileSelectedId = -1;
        /// <summary>
        /// True only while DeleteFile re-inserts the remaining entries, so InsertFile builds their
        /// tiles without appending them to alFiles again.
        /// </summary>
        bool deleteMode = false;

        public ucFilesArea(delOpenFile local_del_OpenFile,
                           delSaveFileAs local_del_SaveFileAs,
                           delSaveAllFiles local_del_SaveAllFiles,
                           delDeleteFile local_del_DeleteFile,
                           Bitmap file_im)
        {
            InitializeComponent();

            del_OpenFile = local_del_OpenFile;
            del_SaveFileAs = local_del_SaveFileAs;
            del_SaveAllFiles = local_del_SaveAllFiles;
            del_DeleteFile = local_del_DeleteFile;
            ImageFile = file_im;
        
            SetScrolling();
        }

        void SetScrolling()
        {
            // A zero-width bar cannot be sized, as before layout; panelMain_Resize calls this
            // again later.
            if (sbScroll.Width == 0) return;
            panelMain.AutoScroll = true;
            // With AutoScroll on, DisplayRectangle spans every tile, so a width no larger than the
            // panel means nothing lies out of view.
            if (panelMain.DisplayRectangle.Width <= panelMain.Width)
            {
                sbScroll.Enabled = false;
            }
            else
            {
                sbScroll.Enabled = true;
                sbScroll.Minimum = 0;
                sbScroll.Maximum = panelMain.DisplayRectangle.Width;
                // Maximum / Width is integer division done before the cast, so rounding changes
                // nothing: Maximum 630 and Width 297 give 2 + 297 = 299.
                sbScroll.LargeChange = (int)Math.Round((decimal)(sbScroll.Maximum / sbScroll.Width + panelMain.Width), 0);
                sbScroll.SmallChange = sbScroll.LargeChange / 2;
                // AutoScrollPosition.X reads as zero or negative once scrolled, so its absolute
                // value is the bar position.
                sbScroll.Value = Math.Abs(panelMain.AutoScrollPosition.X);
            }
        }        
                             
        public void InsertFile(string file_name, string file_ext, int file_id)
        {
            if (!deleteMode) alFiles.Add(new object[] { file_name, file_ext, file_id });

            Panel pFileOne = new Panel();
            // The tile, its icon and its label share both handlers, and each name ends in "_" plus
            // the id so the handler can recover the id.
            pFileOne.MouseDown += this.pFileOne_MouseDown;
            pFileOne.DoubleClick += this.pFileOne_DoubleClick;
            pFileOne.Name = "pFileOne_" + file_id;
            pFileOne.Size = new Size(CurrentFileWidth, panelOuter.Height - CurrentFileTop - 1);
            // Tiles sit side by side: the third file (count 2) gets 5 + 2 * (100 + 5) = 215.
            pFileOne.Left = CurrentFilePadding + (CurrentCountFiles) * (CurrentFileWidth + CurrentFilePadding);
            pFileOne.Top = CurrentFileTop;

            Panel pImImagPer = new Panel();
            pImImagPer.MouseDown += this.pFileOne_MouseDown;
            pImImagPer.DoubleClick += this.pFileOne_DoubleClick;
            pImImagPer.Name = "pImageFile_" + file_id;
            pImImagPer.Width = 13;
            pImImagPer.Height = 16;
            pImImagPer.BackgroundImageLayout = ImageLayout.Center;
            pImImagPer.Top = 1;
            // Centres the icon: 100 / 2 - 13 / 2 = 50 - 6 = 44.
            pImImagPer.Left = CurrentFileWidth / 2 - pImImagPer.Width / 2;
            pImImagPer.BackgroundImage = ImageFile;
                        
            Label lFileName = new Label();
            lFileName.MouseDown += this.pFileOne_MouseDown;            
            lFileName.DoubleClick += this.pFileOne_DoubleClick;
            lFileName.Name = "lFileName_" + file_id;
                        
            // Each label gets its own font, which DisposeFileTiles disposes along with the tile.
            lFileName.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 6.5f);
            lFileName.Top = pImImagPer.Height + 1 + 1;
            lFileName.Left = 1;
            lFileName.Width = pFileOne.Width - 1 - 1;
            lFileName.Text = file_name;
            SetLabelWidthAndText(ref lFileName, pFileOne.Width - 2);

            pFileOne.Controls.Add(pImImagPer);
            pFileOne.Controls.Add(lFileName);

            panelMain.Controls.Add(pFileOne);

            // Raised after placement so the next tile lands one slot further right.
            CurrentCountFiles++;            

            SetScrolling();
        }

        public void DeleteFile(int file_id)
        {
            int n = 0;
            bool file_found = false;
            // Finds the index of the first entry with this id, for RemoveAt.
            foreach (object o in alFiles)
            {
                if ((int)((object[])o)[2]==file_id) 
                    {
                        file_found=true;
                        break;
                    };
                n++;
            }      

            // An unknown id leaves the list and tiles unchanged.
            if (!file_found) return;

            alFiles.RemoveAt(n);

            // Controls.Clear only detaches controls, so the tiles and fonts are disposed first.
            DisposeFileTiles();
            panelMain.Controls.Clear();
            CurrentCountFiles = 0;

            foreach (object o in alFiles)
            {
                deleteMode = true;
                InsertFile((string)((object[])o)[0], (string)((object[])o)[1], (int)((object[])o)[2]);
                deleteMode = false;
            }

            // Also covers an empty list, where no InsertFile call runs to update the bar.
            SetScrolling();
        }      

        void pFileOne_MouseDown(object sender, MouseEventArgs e)
        {     
            foreach (object o in alFiles)
            {
                // Clears every border among panelMain's direct children; each alFiles entry has a
                // tile of this name because InsertFile creates one.
                Panel p_one = (Panel)(panelMain.Controls.Find("pFileOne_" + (int)((object[])o)[2], false)[0]);
                p_one.BorderStyle = BorderStyle.None;
            }

            string pId = "";
            // The id is the text after the first underscore: "lFileName_7" and "pFileOne_7" both
            // give "7".
            if (sender is Label) pId = ((Label)sender).Name.Substring(((Label)sender).Name.IndexOf('_') + 1);
            if (sender is Panel) pId = ((Panel)sender).Name.Substring(((Panel)sender).Name.IndexOf('_') + 1);

            Panel p = (Panel)panelMain.Controls.Find("pFileOne_" + pId, true)[0];
            p.BorderStyle = BorderStyle.FixedSingle;

            // Only a right-click arms the context menu items; any button still changes the
            // selection below.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                FileSelected = true;
            }

            FileSelectedId = Int32.Parse(pId);
        }
        
        void pFileOne_DoubleClick(object sender, EventArgs e)
        {          
            // Uses the id set by the mouse-down that comes before the double-click.
            del_OpenFile(FileSelectedId);
        }

        private void cmsFileContext_Opening(object sender, CancelEventArgs e)
        {
            if (alFiles.Count == 0)
            {
                miSaveAllFiles.Enabled = false;
            }
            else
            {
                miSaveAllFiles.Enabled = true;
            }

            // Captions are looked up again on every opening.
            miOpenFile.Text = Dictionary.GetPhraseByKey("Open file");
            miSaveFileAs.Text = Dictionary.GetPhraseByKey("Save file as");
            miSaveAllFiles.Text = Dictionary.GetPhraseByKey("Save all files");
            miDeleteFile.Text = Dictionary.GetPhraseByKey("Delete file");        

            miOpenFile.Enabled = false;
            miSaveFileAs.Enabled = false;
            miDeleteFile.Enabled = false;

            if (FileSelected)
            {
                miOpenFile.Enabled = true;
                miSaveFileAs.Enabled = true;
                miDeleteFile.Enabled = true;                
                FileSelected = false;
            }
        }

        /// <summary>
        /// Disposes the file tiles as they leave the strip, with the font that InsertFile gave the
        /// name label, the tile's second control.
        /// </summary>
        private void DisposeFileTiles()
        {
            // Disposing a tile removes it from panelMain.Controls, so the loop walks a copy; the
            // font is read first because the label, added second, is Controls[1].
            foreach (Control tile in new ArrayList(panelMain.Controls))
            {
                Font nameFont = tile.Controls[1].Font;
                tile.Dispose();
                nameFont.Dispose();
            }
        }

        /// <summary>
        /// Resets tiles, list and selection state to match a freshly built control.
        /// </summary>
        public void ClearAllFiles()
        {
            DisposeFileTiles();
            panelMain.Controls.Clear();
            alFiles.Clear();
            CurrentCountFiles = 0;
            FileSelected = false;
            FileSelectedId = -1;
            deleteMode = false;
        }
               
        private void miOpenFile_Click(object sender, EventArgs e)
        {
            del_OpenFile(FileSelectedId);
        }

        private void miSaveFileAs_Click(object sender, EventArgs e)
        {
            del_SaveFileAs(FileSelectedId);
        }

        private void miSaveAllFiles_Click(object sender, EventArgs e)
        {
            ArrayList alFileIds = new ArrayList();
            foreach(object o in alFiles)
            {
                alFileIds.Add((int)((object[])o)[2]);
            }
                        
            del_SaveAllFiles(alFileIds);
        }       

        private void miDeleteFile_Click(object sender, EventArgs e)
        {
            // The strip is updated first; DeleteFile leaves FileSelectedId alone, so the callback
            // gets the same id.
            DeleteFile(FileSelectedId);
            del_DeleteFile(FileSelectedId);
        }

        private void panelMain_Resize(object sender, EventArgs e)
        {
            SetScrolling();
        }

        private void sbScroll_Scroll(object sender, ScrollEventArgs e)
        {
            // Setting AutoScrollPosition takes a positive offset, unlike the negative value it
            // reads back; DoEvents lets the panel repaint during a drag.
            panelMain.AutoScrollPosition = new System.Drawing.Point(sbScroll.Value, 0);
            sbScroll.Invalidate();
            Application.DoEvents();
        }


        /// <summary>
        /// Fits the label's text to the width, cutting the end and marking the cut with "...".
        /// </summary>
        private void SetLabelWidthAndText(ref Label label, int maxWidth)
        {
            string text = label.Text;
            if (TextRenderer.MeasureText(text, label.Font).Width > maxWidth)
            {
                // Drops one character at a time until the text plus "..." fits; if nothing fits,
                // only "..." remains.
                while (text.Length > 0 && TextRenderer.MeasureText(text + "...", label.Font).Width > maxWidth)
                    text = text.Substring(0, text.Length - 1);
                label.Text = text + "...";
            }
            // The width is set whether or not the text was cut.
            label.Width = maxWidth;
        }
     }
   
}
