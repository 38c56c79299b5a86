using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Holds the data of one note and builds its tile on demand. The child controls exist only
    /// after GetBlogItem has run, so members that touch them need that call first.
    /// </summary>
    public class GridBlogItemNew
    {
        private bool haveShortText = false;
        /// <summary>
        /// Stays -1 until the constructor or NoteId_ sets it. The value ends up in every control
        /// name, for example "lDelete_-1".
        /// </summary>
        private int NoteId = -1;
        private bool encrypted = false;
        private bool openInGridBlog = false;

        private int SpaceBetweenItems = 2;
        public int BlogItemPanelTop = 0;
        public int BlogItemWidth = 200;
        
        private GridBlogNew.ShowMode showMode = GridBlogNew.ShowMode.Medium;

        private string NoteTitle;
        private string NoteText;
        private DateTime NoteCreateDate;
        private bool thisItemIsFiled = false;

        private char eventOrBirthdayPicture;
        private bool haveAttachment;

        private Panel pBlogItemPanel;
        private Panel pTitle;
        private LinkLabel lTitle;
        private Button lDelete, lSelect, btOpen, btEncrypt, btEvent, btAttach;
        private RichTextBox rrtbNote;
        private TextBox tbDown;

        private ToolTip ttMainToolTip;
        private event EventHandler<EventArgs> ShowFileInfo;
        private event EventHandler<EventArgs> DeleteClick;
        private event EventHandler<EventArgs> NoteClick;
        private event EventHandler<EventArgs> EncryptClick;
        private event EventHandler<EventArgs> SelectClick;
        private event EventHandler<EventArgs> OpenInGridBlog;
        private event EventHandler<EventArgs> ShowEventClick;

        /// <summary>
        /// Заметка
        /// </summary>
        /// <param name="pSpaceBetweenItems">Расстояние между заметками по вертикали. По умолчанию 2</param>
        /// <param name="pBlogItemPanelTop">С какой позиции по вертикали начинается заметка</param>
        /// <param name="showMode">Режим отображения заметки</param>
        /// <param name="pBlogItemWidth">Ширина заметки</param>
        /// <param name="pNoteId">ID заметки</param>
        /// <param name="pNoteTitle">Заголовок заметки</param>
        /// <param name="pNoteText">Текст заметки</param>
        /// <param name="eventOrBirthdayPicture">Отображать событие или день рождения</param>
        /// <param name="haveAttachment">Есть ли прикрепленные данные</param>
        /// <param name="pNoteCreateDate">Дата создания заметки</param>
        /// <param name="ttMainToolTip">Класс TTToolTip</param>
        /// <param name="ShowFileInfo">Запуск событий</param>
        /// <param name="DeleteClick">Запуск событий</param>
        /// <param name="NoteClick">Запуск событий</param>
        /// <param name="OpenInGridBlog">Запуск событий</param>
        /// <param name="SelectClick">Запуск событий</param>
        /// <param name="ShowEventClick">Запуск событий</param>
        /// <param name="EncryptClick">Запуск событий</param>
        /// <param name="Encrypted_">Зашифровано</param>
        /// <param name="haveShortText">Краткий текст заметки</param>
        public GridBlogItemNew(int? pSpaceBetweenItems, int pBlogItemPanelTop,
            GridBlogNew.ShowMode showMode, int? pBlogItemWidth, int pNoteId,
            string pNoteTitle, string pNoteText, char eventOrBirthdayPicture, 
            bool haveAttachment, DateTime pNoteCreateDate, ToolTip ttMainToolTip,
            EventHandler<EventArgs> ShowFileInfo, EventHandler<EventArgs> DeleteClick,
            EventHandler<EventArgs> NoteClick, EventHandler<EventArgs> OpenInGridBlog,
            EventHandler<EventArgs> SelectClick, EventHandler<EventArgs> ShowEventClick,
            EventHandler<EventArgs> EncryptClick, bool Encrypted_, bool haveShortText)
        {
            this.encrypted = Encrypted_;

            this.showMode = showMode;
            this.ttMainToolTip = ttMainToolTip;
            this.ShowFileInfo = ShowFileInfo;
            this.DeleteClick = DeleteClick;
            this.NoteClick = NoteClick;
            this.SelectClick = SelectClick;
            this.OpenInGridBlog = OpenInGridBlog;
            this.ShowEventClick = ShowEventClick;
            this.EncryptClick = EncryptClick;

            // A null spacing keeps the default of 2, and a null width keeps the default of 200.
            SpaceBetweenItems = pSpaceBetweenItems == null ? SpaceBetweenItems : pSpaceBetweenItems.Value; // Установить растояние если оно задано, иначе 2
            BlogItemPanelTop = pBlogItemPanelTop; // С какой высоты 
            BlogItemWidth = pBlogItemWidth == null ? BlogItemWidth : pBlogItemWidth.Value; // Ширина заметки     
            NoteId = pNoteId; // Id текущей заметки
            NoteTitle = pNoteTitle; // ЗAголовок заметки
            NoteText = pNoteText; // Текст заметки
            NoteCreateDate = pNoteCreateDate;
            this.eventOrBirthdayPicture = eventOrBirthdayPicture;
            this.haveAttachment = haveAttachment;
            // Only stored here. FillNoteText passes it on to Note.GetNoteTextForGridBlog.
            HaveShortText = haveShortText;
        }

        /// <summary>
        /// Заголовок заметки или пометка Без Заголовка
        /// </summary>
        public string NoteTitle_
        {
            get { return NoteTitle; }
            // Call only after GetBlogItem, because lTitle is created there. The tooltip is
            // refreshed with the label so both show the same text.
            set
            {
                NoteTitle = value;
                this.lTitle.Text = NoteTitle;
                ttMainToolTip.SetToolTip(this.lTitle, this.lTitle.Text);
            }
        }

        /// <summary>
        /// Текст заметки
        /// </summary>
        public string NoteText_
        {
            get { return NoteText; }
            // Only stores the text. The rich text box on the tile keeps whatever it shows until a
            // caller updates it.
            set
            {
                NoteText = value;
            }
        }

        /// <summary>
        /// Была ли заметка залита в GridBlog
        /// </summary>
        public bool ThisItemIsFiled
        {
            get { return thisItemIsFiled; }
            set { thisItemIsFiled = value; }
        }

        /// <summary>
        /// Id заметки
        /// </summary>
        public int NoteId_
        {
            get { return NoteId; }
            set { NoteId = value; }
        }

        /// <summary>
        /// Дата создания ззаметки
        /// </summary>
        public DateTime NoteCreateDate_
        {
            get { return NoteCreateDate; }
            // Call only after GetBlogItem, because tbDown is created there. The text is built the
            // same way as in GetBlogItem so a refresh looks identical.
            set
            {
                NoteCreateDate = value;
                this.tbDown.Text =
                    "  " + Dictionary.GetPhraseByKey("Date create") + ":  " + NoteCreateDate.ToShortDateString() +
                    "  " + NoteCreateDate.ToShortTimeString();

                this.ttMainToolTip.SetToolTip(this.tbDown, this.tbDown.Text); // Описание при наведении
            }
        }

        /// <summary>
        /// Режим отображения заметок
        /// </summary>
        public GridBlogNew.ShowMode ShowMode
        {
            get { return showMode; }
            set { showMode = value; }
        }

        /// <summary>
        /// Панель заметки
        /// </summary>
        public Panel pBlogItemPanel_
        {
            get { return pBlogItemPanel; }
            set { pBlogItemPanel = value; }
        }

        /// <summary>
        /// Панель заголовка
        /// </summary>
        public Panel pTitle_
        {
            get { return pTitle; }
            set { pTitle = value; }
        }

        /// <summary>
        /// Метка заголовка
        /// </summary>
        public LinkLabel lTitle_
        {
            get { return lTitle; }
            set { lTitle = value; }
        }

        /// <summary>
        /// Метка - кнопка Удалить
        /// </summary>
        public Button lDelete_
        {
            get { return lDelete; }
            set { lDelete = value; }
        }

        /// <summary>
        /// Метка - кнопка Выбрать
        /// </summary>
        public Button lSelect_
        {
            get { return lSelect; }
            set { lSelect = value; }
        }

        /// <summary>
        /// Метка - кнопка Открыть
        /// </summary>
        public Button btOpen_
        {
            get { return btOpen; }
            set { btOpen = value; }
        }

        /// <summary>
        /// Метка - кнопка Шифрование
        /// </summary>
        public Button btEncrypt_
        {
            get { return btEncrypt; }
            set { btEncrypt = value; }
        }


        /// <summary>
        /// Метка - кнопка событие / день рождения
        /// </summary>
        public Button btEvent_
        {
            get { return btEvent; }
            set { btEvent = value; }
        }

        /// <summary>
        /// Метка - кнопка Прикрепленные ссылки
        /// </summary>
        public Button btAttach_
        {
            get { return btAttach; }
            set { btAttach = value; }
        }

        /// <summary>
        /// Текстовое поле текста заметки
        /// </summary>
        public RichTextBox rrtbNote_
        {
            get { return rrtbNote; }
            set { rrtbNote = value; }
        }

        /// <summary>
        /// Цата создания заметки
        /// </summary>
        public TextBox tbDown_
        {
            get { return tbDown; }
            set { tbDown = value; }
        }

        /// <summary>
        /// Зашифрована ли заметка
        /// </summary>
        public bool Encrypted
        {
            get { return encrypted; }
            set { encrypted = value; }
        }

        /// <summary>
        /// Есть ли краткий текст заметки
        /// </summary>
        public bool HaveShortText
        {
            get { return haveShortText; }
            set { haveShortText = value; }
        }

        /// <summary>
        /// Set to true by GetBlogItem whenever the tile is built in Big mode. Nothing in this class
        /// clears it again, so a later rebuild in a smaller mode still shows the collapse image.
        /// </summary>
        public bool OpenInGridBlogFlag
        {
            get { return openInGridBlog; }
            set { openInGridBlog = value; }
        }

        /// <summary>
        /// Получить панель заметки - uc_BlogItem
        /// </summary>
        public Panel GetBlogItem(bool selected)
        {
            // Each call makes a new set of controls and replaces the field references. Panels
            // returned by earlier calls keep their own controls, and the properties no longer
            // point at them.
            pBlogItemPanel = new Panel();
            pTitle = new Panel();
            lTitle = new LinkLabel();
            lDelete = new Button();
            lSelect = new Button();
            btOpen = new Button();
            btEncrypt = new Button();
            btEvent = new Button();
            btAttach = new Button();
            rrtbNote = new RichTextBox();
            tbDown = new TextBox();

            #region Контейнер uc_BlogItem

            #region Настройки uc_Blog_Item Контейнера

            pBlogItemPanel.TabIndex = 0;
            pBlogItemPanel.TabStop = false;

            #endregion

            #region Настройки Панели Заголовка

            pTitle.TabIndex = 0;
            pTitle.TabStop = false;
            // A single click on the bare title strip acts like a click on the title, and a double
            // click on either one selects the note.
            pTitle.Click += new EventHandler(lTitle_Click);
            pTitle.DoubleClick += new EventHandler(pTitle_DoubleClick);

			#endregion
			
            #region Настройки Метки - кнопки "Заголовок Заметки"

            lTitle.TabIndex = 0;
            lTitle.TabStop = false;
            lTitle.Click += new EventHandler(lTitle_Click);
            lTitle.DoubleClick += new EventHandler(lTitle_DoubleClick);

            #endregion

            #region Настройки Метки - кнопки "Открыть Заметку"

            btOpen.TabIndex = 0;
            btOpen.TabStop = false;
            btOpen.Click += new EventHandler(lOpenNote_Click);

            #endregion

            #region Настройки Метки - кнопки "Выбрать Заметку"

            lSelect.TabIndex = 0;
            lSelect.TabStop = false;
            lSelect.Click += new EventHandler(lSelect_Click);

            #endregion

            #region Настройки Метки - кнопки "Удалить Заметку"

            lDelete.TabIndex = 0;
            lDelete.TabStop = false;
            lDelete.Click += new EventHandler(lDelete_Click);

            #endregion

            #region Настройки Текстового поля "Текст заметки"

            rrtbNote.TabIndex = 0;
            rrtbNote.TabStop = false;
            rrtbNote.LinkClicked +=
                new LinkClickedEventHandler(this.rrtbNote_LinkClicked);

            #endregion

            #region Настройки Метки - кнопки "Шифрование"

            btEncrypt.TabIndex = 0;
            btEncrypt.TabStop = false;
            btEncrypt.Click += new EventHandler(btEncrypt_Click);

            #endregion

            #region Настройки Метки - кнопки "Событие / День рождения"

            btEvent.TabIndex = 0;
            btEvent.TabStop = false;
            btEvent.Click += new EventHandler(btShowEvent_Click);

            #endregion

            #region Настройки Метки - кнопки "Прикрепленные ссылки"

            btAttach.TabIndex = 0;
            btAttach.TabStop = false;
            btAttach.Click += new EventHandler(lShowFileInfo_Click);

            #endregion

            #region Настройки TextBox(tbDown)
            
            tbDown.TabIndex = 0;
            tbDown.TabStop = false;


            #endregion

            rrtbNote.Click += new EventHandler(rrtbNote_Click);

            int spaceBetweenItems = SpaceBetweenItems;

            pBlogItemPanel.Name =  "pBlogItemPanel_" + NoteId; //Имя пнели
            pBlogItemPanel.Width = BlogItemWidth; // Ширина Заметки      
            // The Small height is the base height. The switch below only adds to it.
            pBlogItemPanel.Height = Variables.GBIShortHeight + Settings.FontSize; // Высота Заметки
          
            switch (showMode)
            {
                case GridBlogNew.ShowMode.Small:
                    pBlogItemPanel.Height += 0; // +0
                    break;
                case GridBlogNew.ShowMode.Medium:
                    // The terms cancel so the total is GBIMediumHeight + 5 * spacing + 10. With
                    // the default spacing of 2 that is GBIMediumHeight + 20, whatever the font
                    // size.
                    pBlogItemPanel.Height += Variables.GBIMediumHeight - Variables.GBIShortHeight - Settings.FontSize + 5 * spaceBetweenItems + 10;
                    break;
                case GridBlogNew.ShowMode.Big:
                    // In the same way the Big total is GBIBigHeight + 5 * spacing + 10.
                    pBlogItemPanel.Height += Variables.GBIBigHeight - Variables.GBIShortHeight - Settings.FontSize + 5 * spaceBetweenItems + 10;
                    break;
            }

            // Widths above 20 are narrowed by 26 and moved 5 px in, so a width of 200 gives a 174
            // px panel at Left 5. Widths of 20 or less keep their full width at Left 0.
            if (BlogItemWidth > 20)
            {
                pBlogItemPanel.Width = BlogItemWidth - 26; // уменьшить если ширина больше 20
                pBlogItemPanel.Left = 5; // Сдвинуть слегка вправо
            }

            pBlogItemPanel.Top = BlogItemPanelTop; // Отступ от начала GridBlog'а
            pBlogItemPanel.BorderStyle = BorderStyle.FixedSingle; // Граница Заметки

            // The right anchor lets the tile stretch with the list when the list is resized.
            pBlogItemPanel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);
          
            pBlogItemPanel.BackColor = Settings.ColorFonNoteBox; // Цвет Заметки

            #endregion

            #region Контейнер pTitle

            pTitle.Name = "pNo_Title_" + NoteId; // Имя Заголовка
            // Every title button below is placed from this width: delete at -22, select at -40,
            // open at -60, event or encrypt at -80, and attach at -80 or -100.
            pTitle.Width = pBlogItemPanel.Width; // Длина панели
            pTitle.Height = Variables.GBIShortHeight + Settings.FontSize; // Высота Заголовка 
            
            if (!selected)
            {
                pTitle.BackColor = Settings.ColorPanelTitleGridBlogItem; // Цвет Заголовка
            }
            else
            {
                pTitle.BackColor = Settings.ColorSelectedTitleGridBlogItem; // Цвет Заголовка если выделена заметка
            }

            pTitle.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right); // Привязать
            pBlogItemPanel.Controls.Add(pTitle); // Добавить в Заметку

            #endregion

            #region Метка "Заголовок заметки"

            // 110 px is kept free on the right for the buttons, which reach as far as width - 100.
            // A 174 px strip leaves 64 px for the title. Strips of 100 px or less get a 1 px
            // label.
            lTitle.Width = pTitle.Width > 100? pTitle.Width - 110:1; // Длина
            lTitle.Height = Variables.GBIShortHeight + Settings.FontSize; // Высота
            lTitle.AutoEllipsis = true; // Включить в-конце-...
            lTitle.Name = "lNo_Title_" + NoteId; // Имя
            lTitle.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right); // Привязать
            lTitle.LinkColor = Settings.ColorLinkText; // Цвет Ссылки
            SetNoteTitle(lTitle, NoteTitle); // Заголовок заметки
            ttMainToolTip.SetToolTip(this.lTitle, this.lTitle.Text); // Описание при наведении
            lTitle.Left = 5; // Начало Метки смещено вправо,на 5 px
            lTitle.Top = 3; // Начал метки на 3px ниже начала панели

            lTitle.Font = new System.Drawing.Font(Settings.FontFamily, System.Convert.ToSingle(Settings.FontSize), System.Drawing.FontStyle.Bold);

            // Настройки работы компонента
            lTitle.TabIndex = 0;
            lTitle.TabStop = false;

            // Добавить метку
            pTitle.Controls.Add(lTitle);

            #endregion

            #region Метка "Событие/ день рождения", метка "Прикрепленные файлы"

            // An encrypted note shows only the lock button in the -80 slot, never the event or
            // attachment buttons.
            if (!encrypted)
            {
                // This must run before SetAttachmentButton, because that method reads btEvent.Name
                // to choose its slot.
                SetEventButton(true, eventOrBirthdayPicture);
                SetAttachmentButton(haveAttachment);
            }
            else
            {
                SetEncryptButton(encrypted);
            }

            #endregion

            #region Метка "Open"

            btOpen.Width = 18; // Длина
            btOpen.Height = 17; // Высота

            btOpen.FlatStyle = FlatStyle.Flat; // Плоский вид
            btOpen.FlatAppearance.BorderSize = 0; // Толщина рамки
            // Отображаемое изображение

            if (openInGridBlog || showMode == GridBlogNew.ShowMode.Big)
            {
                btOpen.BackgroundImage = Properties.Resources.collapse_note;
                openInGridBlog = true;
            }
            else
            {
                btOpen.BackgroundImage = Properties.Resources.expand_note;
            }

            btOpen.BackgroundImageLayout = ImageLayout.Center;

            btOpen.Top = 1; // Отступ Сверху чтобы была продольная граница в 1 px
            btOpen.Left = pTitle.Width - 60; // Отступ Слева 
            btOpen.Anchor = (AnchorStyles.Top | AnchorStyles.Right); // Привязать к Верху и к Право
            btOpen.Name = "btOpen_" + NoteId; // Имя

            this.ttMainToolTip.SetToolTip(this.btOpen, Dictionary.GetPhraseByKey("Collapse")+ "/" + Dictionary.GetPhraseByKey("Expand")); // Описание при наведении
            pTitle.Controls.Add(btOpen); // Добавить метку

            #endregion

            #region Метка "Выбрать"

            if (!selected)
            {
                lSelect.BackgroundImage = Properties.Resources.select;
            }
            else
            {
                lSelect.BackgroundImage = Properties.Resources.select_true;
            }

            lSelect.Width = 18; // Длина
            lSelect.Height = 17; // Высота
            
            lSelect.FlatStyle = FlatStyle.Flat; // Плоский вид
            lSelect.FlatAppearance.BorderSize = 0; // Толщина рамки
            lSelect.BackgroundImageLayout = ImageLayout.Center; // Отображаемое изображение
            lSelect.Top = 1; // Отступ Сверху чтобы была продольная граница в 1 px
            lSelect.Left = pTitle.Width - 40; // Отступ Слева 
            lSelect.Anchor = (AnchorStyles.Top | AnchorStyles.Right); // Привязать к Верху и к Право
            lSelect.Name = "lSelect_" + NoteId; // Имя

            this.ttMainToolTip.SetToolTip(this.lSelect, Dictionary.GetPhraseByKey("Select")); // Описание при наведении
            pTitle.Controls.Add(lSelect); // Добавить метку

            #endregion

            #region Метка "Удалить"

            lDelete.Width = 18;

            lDelete.Height = 18;
           
            lDelete.Image = Properties.Resources.bin;

            lDelete.FlatStyle = FlatStyle.Flat;
            lDelete.FlatAppearance.BorderSize = 0;

            lDelete.BackgroundImageLayout = ImageLayout.Center;

            lDelete.Top = 1;
            lDelete.Left = pTitle.Width - 22;
            lDelete.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            lDelete.Name = "lDelete_" + NoteId;

            this.ttMainToolTip.SetToolTip(this.lDelete, Dictionary.GetPhraseByKey("Delete"));
  
            pTitle.Controls.Add(lDelete);
   
            #endregion

            #region RichTexBox "rTB_NoteText"

            // Без полос прокрутки
            rrtbNote.ScrollBars = RichTextBoxScrollBars.None;

            rrtbNote.Name = "rrtbNoteText_" + NoteId; // Имя
            rrtbNote.Top = 
                pTitle.Height + spaceBetweenItems; // Отступить от заголовка
            rrtbNote.Left = 5; // Отступить слева
            
            // Heights are measured from the title strip, so the title and text together fill the
            // mode's nominal height. In Small mode the text box takes no space at all.
            switch (showMode)
            {
                case GridBlogNew.ShowMode.Small:
                    rrtbNote.Height = 0; // Не показывать текст
                    break;
                case GridBlogNew.ShowMode.Medium:
                    rrtbNote.Height = Variables.GBIMediumHeight - pTitle.Height; // Отрезать текст
                    break;
                case GridBlogNew.ShowMode.Big:
                    rrtbNote.Height = Variables.GBIBigHeight - pTitle.Height; // Отрезать текст
                    break;
            }

            // A panel narrower than 10 px keeps the text box at its default width instead of
            // getting a negative one.
            if (!(pBlogItemPanel.Width - 10 < 0))
                rrtbNote.Width = pBlogItemPanel.Width - 10; // Ширина панели

            rrtbNote.Font = new System.Drawing.Font(Settings.FontFamily, System.Convert.ToSingle(Settings.FontSize), System.Drawing.FontStyle.Regular);
            rrtbNote.BorderStyle = BorderStyle.None; // Без границ
            rrtbNote.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right); // Растянуть

            // Encrypted text is never shown on the tile, only a placeholder phrase. Unencrypted
            // notes show "Loading..." until a caller fills the box.
            if (Encrypted)
            {
                rrtbNote.Text = Dictionary.GetPhraseByKey("Encrypted"); // Сообщение о шифровании заметки
            }
            else
            {
                SetNoteLoadingPicture(rrtbNote); // Поставить надпись Загрузка
            }
          
            rrtbNote.ForeColor = Settings.ColorText; // Цвет текста
            rrtbNote.BackColor = Settings.ColorFonNoteBox; // Цвет Заметки
            rrtbNote.ReadOnly = true; // Только для чтения

            pBlogItemPanel.Controls.Add(rrtbNote); // Добавить текстовое поле

            #endregion

            #region Метка "tbDown"

            tbDown.Multiline = false; // Одна строка
            // Disabled so the date line never takes focus or input.
            tbDown.Enabled = false; // Отключить
            tbDown.Name = "tbCreate_Date" + NoteId; // Имя

            // Ширина Tb зависит от ширины Панели  
            tbDown.Width = pBlogItemPanel.Width;

            // The date sits below the title and the text with two gaps of spacing. In Small mode
            // the text height is 0, so the date follows the title directly.
            tbDown.Top = pTitle.Height + rrtbNote.Height + spaceBetweenItems +
                spaceBetweenItems;

            if (showMode == GridBlogNew.ShowMode.Small)
            {
                tbDown.Height = 0;
            }
            else
            {
                tbDown.Height = 10;
            }

            tbDown.BorderStyle = BorderStyle.None; // Без границ  
            tbDown.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) 
                | AnchorStyles.Right); // Растянуть на оставшуюся часть панели
            // Settings.FontSize is an integer type, so this division drops the fraction: 10 gives
            // 7, 11 gives 8, and 8 gives 6, which the next line raises to 7. The date font is
            // therefore never below 7 pt.
            float FontSize = ((Settings.FontSize * 3) / 4);
            if (FontSize <= 6)
                FontSize = 7;
            System.Drawing.Font dTabFont 
                = new System.Drawing.Font(Settings.FontFamily, 
                    System.Convert.ToSingle(FontSize), System.Drawing.FontStyle.Bold);

            tbDown.Font = dTabFont;
            tbDown.ForeColor = Settings.ColorText; // Цвет текста
            tbDown.Text =
                "  " + Dictionary.GetPhraseByKey("Date create") + ":  " + NoteCreateDate.ToShortDateString() +
                    "  " + NoteCreateDate.ToShortTimeString();

            this.ttMainToolTip.SetToolTip(this.tbDown, this.tbDown.Text); // Описание при наведении
            tbDown.BackColor = Settings.ColorFonNoteBox; // Цвет Заметки
            tbDown.ReadOnly = true; // Только для чтения

            pBlogItemPanel.Controls.Add(tbDown); // Добавить Tb внутрь Панели uc_Blog_Item

            #endregion
                   
            return pBlogItemPanel; // Вернуть Панель-заметку
        }

        /// <summary>
        /// Установить кнопку - метку "Зашифровать Заметку"
        /// </summary>
        /// <param name="Encryption">Установить метку - кнопку если true, удалить метку - кнопку если false</param>
        public void SetEncryptButton(bool Encryption)
        {
            // The lock takes the -80 slot shared with the event and attachment buttons, so those
            // two are removed from the strip whenever the lock is shown.
            if (Encryption)
            {
                btEncrypt.BackgroundImage = Properties.Resources.encrypt_gray;

                btEncrypt.Width = 17; // Длина
                btEncrypt.Height = 17; // Высота
                btEncrypt.FlatStyle = FlatStyle.Flat; // Плоский вид
                btEncrypt.FlatAppearance.BorderSize = 0; // Толщина рамки
                btEncrypt.BackgroundImageLayout = ImageLayout.Center; // Отображаемое изображение
                btEncrypt.Top = 1; // Отступ Сверху чтобы была продольная граница в 1 px
                btEncrypt.Left = pTitle.Width - 80; // Отступ Слева 
                btEncrypt.Anchor = (AnchorStyles.Top | AnchorStyles.Right); // Привязать к Верху и к Право
                btEncrypt.Name = "btEncrypt_" + NoteId; // Имя
                // The Tag carries the note ID, and btEncrypt_Click passes it on as the sender.
                btEncrypt.Tag = NoteId;

                this.ttMainToolTip.SetToolTip(this.btEncrypt, Dictionary.GetPhraseByKey("Encrypted")); // Описание при наведении
                pTitle.Controls.Add(btEncrypt); // Добавить метку

                pTitle.Controls.Remove(btAttach);
                pTitle.Controls.Remove(btEvent);
            }
            else
            {
                pTitle.Controls.Remove(btEncrypt);
            }
        }

        /// <summary>
        /// Установить кнопку - метку "Событие"
        /// </summary>
        /// <param name="haveEvent">Установить метку - событие</param>
        /// <param name="eventOrBirthdayPicture_">'e' - событие, 'b' - день рождения</param>
        public void SetEventButton(bool haveEvent, char eventOrBirthdayPicture_)
        {
            // GetBlogItem always passes true. A character other than 'e' or 'b' then adds no
            // button and leaves btEvent.Name empty.
            if (haveEvent)
            {
                if (eventOrBirthdayPicture_ == 'e')
                {
                    btEvent.BackgroundImage = Properties.Resources.flag_small;

                    btEvent.Width = 17; // Длина
                    btEvent.Height = 17; // Высота
                    btEvent.FlatStyle = FlatStyle.Flat; // Плоский вид
                    btEvent.FlatAppearance.BorderSize = 0; // Толщина рамки
                    btEvent.BackgroundImageLayout = ImageLayout.Center; // Отображаемое изображение
                    btEvent.Top = 1; // Отступ Сверху чтобы была продольная граница в 1 px
                    btEvent.Left = pTitle.Width - 80; // Отступ Слева 
                    btEvent.Anchor = (AnchorStyles.Top | AnchorStyles.Right); // Привязать к Верху и к Право
                    // The name is set only when a button is shown. SetAttachmentButton relies on a
                    // non-empty name to know the -80 slot is taken.
                    btEvent.Name = "lEvent_" + NoteId; // Имя
                    btEvent.Tag = NoteId;

                    this.ttMainToolTip.SetToolTip(this.btEvent, Dictionary.GetPhraseByKey("Event")); // Описание при наведении
                    pTitle.Controls.Add(btEvent); // Добавить метку
                }

                if (eventOrBirthdayPicture_ == 'b')
                {
                    btEvent.BackgroundImage = Properties.Resources.party_small;

                    btEvent.Width = 17; // Длина
                    btEvent.Height = 17; // Высота
                    btEvent.FlatStyle = FlatStyle.Flat; // Плоский вид
                    btEvent.FlatAppearance.BorderSize = 0; // Толщина рамки
                    btEvent.BackgroundImageLayout = ImageLayout.Center; // Отображаемое изображение
                    btEvent.Top = 1; // Отступ Сверху чтобы была продольная граница в 1 px
                    btEvent.Left = pTitle.Width - 80; // Отступ Слева 
                    btEvent.Anchor = (AnchorStyles.Top | AnchorStyles.Right); // Привязать к Верху и к Право
                    btEvent.Name = "lEvent_" + NoteId; // Имя
                    btEvent.Tag = NoteId;

                    this.ttMainToolTip.SetToolTip(this.btEvent, Dictionary.GetPhraseByKey("Birthday")); // Описание при наведении
                    pTitle.Controls.Add(btEvent); // Добавить метку
                }
            }
            else
            {
                pTitle.Controls.Remove(btEvent);
            }
        }

        /// <summary>
        /// Установить кнопку - метку "Открыть прикрепленные файлы"
        /// </summary>
        /// <param name="haveAttachment">Установить метку - кнопку если true, удалить метку - кнопку если false</param>
        public void SetAttachmentButton(bool haveAttachment)
        {
            if (haveAttachment)
            {
                btAttach.BackgroundImage = Properties.Resources.attach;

                btAttach.Width = 17; // Длина
                btAttach.Height = 17; // Высота
                btAttach.FlatStyle = FlatStyle.Flat; // Плоский вид
                btAttach.FlatAppearance.BorderSize = 0; // Толщина рамки
                btAttach.BackgroundImageLayout = ImageLayout.Center; // Отображаемое изображение
                btAttach.Top = 1; // Отступ Сверху чтобы была продольная граница в 1 px
                // A new Button has an empty name, so without an event button the attachment takes
                // the -80 slot. Otherwise it moves left to -100.
                if (string.IsNullOrEmpty(btEvent.Name))
                {
                    btAttach.Left = pTitle.Width - 80; // Отступ Слева 
                }
                else
                {
                    btAttach.Left = pTitle.Width - 100; // Отступ Слева 
                }
                btAttach.Anchor = (AnchorStyles.Top | AnchorStyles.Right); // Привязать к Верху и к Право
                btAttach.Name = "lAttach_" + NoteId; // Имя
                // The Tag carries the note ID, and lShowFileInfo_Click passes it on as the sender.
                btAttach.Tag = NoteId;

                this.ttMainToolTip.SetToolTip(this.btAttach, Dictionary.GetPhraseByKey("Attachment")); // Описание при наведении
                pTitle.Controls.Add(btAttach); // Добавить метку
            }
            else
            {
                pTitle.Controls.Remove(btAttach);
            }
        }

        /// <summary>
        /// Установить заголовок заметки
        /// </summary>
        /// <param name="lTitle">Ссылка - метка для заголовка</param>
        /// <param name="text">Текст</param>
        public void SetNoteTitle(Label lTitle, string text)
        {
          
            // A title made only of spaces shows the localized "no title" phrase, but the stored
            // title keeps the spaces. The text must not be null, because Trim is called on it.
            lTitle.Text = text.Trim() != "" ? text : Dictionary.GetPhraseByKey("< No Title >");
        }

        /// <summary>
        /// Установить надпись Загрузка в текст заметки
        /// </summary>
        /// <param name="rtbNoteText">Текстовое поле заметки</param>
        public void SetNoteLoadingPicture(RichTextBox rtbNoteText)
        {
            rtbNoteText.Text = Dictionary.GetPhraseByKey("Loading") + "...";
        }

        #region Events

        // Открыть ссылку которая находится в тексте заметки
        private void rrtbNote_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The link text goes straight to the shell, which opens it with the default program
            // for that kind of link.
            System.Diagnostics.Process.Start(e.LinkText);
        }

        // Метка для Выбора Заметки
        private void lSelect_Click(object sender, EventArgs e)
        {
            // The handlers are invoked without a null check, so the constructor must get a
            // non-null delegate for every event.
            SelectClick(sender, e);
        }

        // Метка для Открытия Заметки
        private void lOpenNote_Click(object sender, EventArgs e)
        {
            OpenInGridBlog(sender, e);
        }

        // Метка для Шифрования Заметки
        private void btEncrypt_Click(object sender, EventArgs e)
        {
            // Handlers get the note ID from Tag as the sender, not the button.
            EncryptClick(((Button)sender).Tag, e);
        }

        // Метка для Просмотра События
        private void btShowEvent_Click(object sender, EventArgs e)
        {
            // The sender is the note ID from Tag, as with encryption.
            ShowEventClick(((Button)sender).Tag, e);
        }

        // Метка для Получения Заметки по ИД
        private void lTitle_Click(object sender, EventArgs e)
        {
            // The sender here is the clicked title label or title strip, not an ID.
            NoteClick(sender, e);
        }

        // Метка для Просмотра файлов прикрепленных к заметке
        private void lShowFileInfo_Click(object sender, EventArgs e)
        {
            ShowFileInfo(((Button)sender).Tag, e);
        }

        // Метка для Удаления Заметки
        private void lDelete_Click(object sender, EventArgs e)
        {
            // The ID is read back from the control name after the first underscore, so
            // "lDelete_42" gives 42. The name prefix must therefore contain no underscore of its
            // own.
            DeleteClick(
               int.Parse(((Button)sender).Name.Substring(((Button)sender).Name.IndexOf("_") + 1)), e);
        }

        #endregion

        /// <summary>
        /// Заполнить заметку ее текстом
        /// </summary>
        /// <param name="conn">Соединение с БД</param>
        public void FillNoteText(SqlCeConnection conn)
        {
            // Loads the text into NoteText only. The rich text box on the tile is not touched, and
            // ThisItemIsFiled records that the load has run.
            NoteText = Note.GetNoteTextForGridBlog(NoteId, haveShortText, conn);
            thisItemIsFiled = true;
        }

        /// <summary>
        /// Double-clicking the title strip selects the note instead of opening it.
        /// </summary>
        private void pTitle_DoubleClick(object sender, EventArgs e)
        {
           SelectClick(sender, e);
        }

        private void lTitle_DoubleClick(object sender, EventArgs e)
        {
            SelectClick(sender, e);
        }

        /// <summary>
        /// A click on the read-only text sends focus to the list, so no caret stays in the note.
        /// This needs the panel to be placed in a parent.
        /// </summary>
        private void rrtbNote_Click(object sender, EventArgs e)
        {
            this.pBlogItemPanel.Parent.Focus();
        }
    }
}
