using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace JALLAVAN
{
    public partial class KeyBoardMain105 : UserControl
    {
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KeyBoardMain105));
            picMain = new PictureBox();
            labVer = new Label();
            labFW = new Label();
            pictureDecive = new PictureBox();
            pictureBoxNum = new PictureBox();
            pictureWinlock = new PictureBox();
            pictureBoxScoll = new PictureBox();
            pictureCaps = new PictureBox();
            灯光设置ToolStripMenuItem = new ToolStripMenuItem();
            提示能设置ToolStripMenuItem = new ToolStripMenuItem();
            btn105 = new Common.ImageButton();
            pictureBoxEx1 = new Common.PictureBoxEx();
            BtnTipsLED = new Common.ImageButton();
            btnDisable = new Common.ImageButton();
            BTNOK = new Common.ImageButton();
            ReSet = new Common.ImageButton();
            btnF7 = new Common.ImageButton();
            imageButton4 = new Common.ImageButton();
            imageButton3 = new Common.ImageButton();
            imageButton2 = new Common.ImageButton();
            imageButton1 = new Common.ImageButton();
            BtnKeySetting = new Common.ImageButton();
            BtnProfile = new Common.ImageButton();
            BtnLight = new Common.ImageButton();
            BtnVison = new Common.PictureBoxEx();
            btnClose = new Common.PictureBoxEx();
            btnShiftR = new Common.ImageButton();
            btnShiftL = new Common.ImageButton();
            btnQI = new Common.ImageButton();
            btndowndot = new Common.ImageButton();
            btnComma = new Common.ImageButton();
            btnM = new Common.ImageButton();
            btnN = new Common.ImageButton();
            btnB = new Common.ImageButton();
            btnV = new Common.ImageButton();
            btnC = new Common.ImageButton();
            btnX = new Common.ImageButton();
            btnZ = new Common.ImageButton();
            btnReturn = new Common.ImageButton();
            btnKeyboardHook = new Common.ImageButton();
            btnPad1 = new Common.ImageButton();
            btnSlashR = new Common.ImageButton();
            btnUp = new Common.ImageButton();
            btnPadEnter = new Common.ImageButton();
            btnPadAdd = new Common.ImageButton();
            btnPad0 = new Common.ImageButton();
            btnSpace = new Common.ImageButton();
            btnCtrlR = new Common.ImageButton();
            btnCtrlL = new Common.ImageButton();
            btnCaps = new Common.ImageButton();
            btnTab = new Common.ImageButton();
            btnPaddot = new Common.ImageButton();
            btnRight = new Common.ImageButton();
            btnDown = new Common.ImageButton();
            btnLeft = new Common.ImageButton();
            btndadUp = new Common.ImageButton();
            btnApp = new Common.ImageButton();
            btnAltR = new Common.ImageButton();
            btnLAlt = new Common.ImageButton();
            btnWinL = new Common.ImageButton();
            btnPad3 = new Common.ImageButton();
            btnPad2 = new Common.ImageButton();
            btnPad6 = new Common.ImageButton();
            btnPad5 = new Common.ImageButton();
            btnPad4 = new Common.ImageButton();
            btntopdot = new Common.ImageButton();
            btnSemicolon = new Common.ImageButton();
            btnL = new Common.ImageButton();
            btnK = new Common.ImageButton();
            btnJ = new Common.ImageButton();
            btnH = new Common.ImageButton();
            btnG = new Common.ImageButton();
            btnF = new Common.ImageButton();
            btnD = new Common.ImageButton();
            btnS = new Common.ImageButton();
            btnA = new Common.ImageButton();
            btnPad9 = new Common.ImageButton();
            btnPad8 = new Common.ImageButton();
            btnPad7 = new Common.ImageButton();
            btnPgDn = new Common.ImageButton();
            btnEnd = new Common.ImageButton();
            btnDelete = new Common.ImageButton();
            btnBracketL = new Common.ImageButton();
            btnAn = new Common.ImageButton();
            btnP = new Common.ImageButton();
            btnO = new Common.ImageButton();
            btnI = new Common.ImageButton();
            btnU = new Common.ImageButton();
            btnY = new Common.ImageButton();
            btnT = new Common.ImageButton();
            btnQ = new Common.ImageButton();
            btnR = new Common.ImageButton();
            btnE = new Common.ImageButton();
            btnW = new Common.ImageButton();
            btnJian = new Common.ImageButton();
            btnChe = new Common.ImageButton();
            btnChu = new Common.ImageButton();
            btnNum = new Common.ImageButton();
            btnHome = new Common.ImageButton();
            btnIns = new Common.ImageButton();
            btnBack = new Common.ImageButton();
            btn12 = new Common.ImageButton();
            btn11 = new Common.ImageButton();
            btn0 = new Common.ImageButton();
            btn9 = new Common.ImageButton();
            btn8 = new Common.ImageButton();
            btn7 = new Common.ImageButton();
            btn6 = new Common.ImageButton();
            btn5 = new Common.ImageButton();
            btn4 = new Common.ImageButton();
            btn3 = new Common.ImageButton();
            btn2 = new Common.ImageButton();
            btn1 = new Common.ImageButton();
            btnUpdot = new Common.ImageButton();
            btnPause = new Common.ImageButton();
            btnScroll = new Common.ImageButton();
            btnPsc = new Common.ImageButton();
            btnF12 = new Common.ImageButton();
            btnF11 = new Common.ImageButton();
            btnF10 = new Common.ImageButton();
            btnF9 = new Common.ImageButton();
            btnF8 = new Common.ImageButton();
            btnF6 = new Common.ImageButton();
            btnF5 = new Common.ImageButton();
            btnF4 = new Common.ImageButton();
            btnF3 = new Common.ImageButton();
            btnF2 = new Common.ImageButton();
            btnF1 = new Common.ImageButton();
            btnESC = new Common.ImageButton();
            btnMin = new Common.PictureBoxEx();
            toolStripMenuItemNormal = new ToolStripMenuItem();
            toolStripMenuItemTipsKey = new ToolStripMenuItem();
            LightMenuStrip = new Common.ContextMenuStrip(components);
            contextMenuStrip1 = new Common.ContextMenuStrip(components);
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            ((ISupportInitialize)(picMain)).BeginInit();
            ((ISupportInitialize)(pictureDecive)).BeginInit();
            ((ISupportInitialize)(pictureBoxNum)).BeginInit();
            ((ISupportInitialize)(pictureWinlock)).BeginInit();
            ((ISupportInitialize)(pictureBoxScoll)).BeginInit();
            ((ISupportInitialize)(pictureCaps)).BeginInit();
            ((ISupportInitialize)(btn105)).BeginInit();
            ((ISupportInitialize)(pictureBoxEx1)).BeginInit();
            ((ISupportInitialize)(BtnTipsLED)).BeginInit();
            ((ISupportInitialize)(btnDisable)).BeginInit();
            ((ISupportInitialize)(BTNOK)).BeginInit();
            ((ISupportInitialize)(ReSet)).BeginInit();
            ((ISupportInitialize)(btnF7)).BeginInit();
            ((ISupportInitialize)(imageButton4)).BeginInit();
            ((ISupportInitialize)(imageButton3)).BeginInit();
            ((ISupportInitialize)(imageButton2)).BeginInit();
            ((ISupportInitialize)(imageButton1)).BeginInit();
            ((ISupportInitialize)(BtnKeySetting)).BeginInit();
            ((ISupportInitialize)(BtnProfile)).BeginInit();
            ((ISupportInitialize)(BtnLight)).BeginInit();
            ((ISupportInitialize)(BtnVison)).BeginInit();
            ((ISupportInitialize)(btnClose)).BeginInit();
            ((ISupportInitialize)(btnShiftR)).BeginInit();
            ((ISupportInitialize)(btnShiftL)).BeginInit();
            ((ISupportInitialize)(btnQI)).BeginInit();
            ((ISupportInitialize)(btndowndot)).BeginInit();
            ((ISupportInitialize)(btnComma)).BeginInit();
            ((ISupportInitialize)(btnM)).BeginInit();
            ((ISupportInitialize)(btnN)).BeginInit();
            ((ISupportInitialize)(btnB)).BeginInit();
            ((ISupportInitialize)(btnV)).BeginInit();
            ((ISupportInitialize)(btnC)).BeginInit();
            ((ISupportInitialize)(btnX)).BeginInit();
            ((ISupportInitialize)(btnZ)).BeginInit();
            ((ISupportInitialize)(btnReturn)).BeginInit();
            ((ISupportInitialize)(btnKeyboardHook)).BeginInit();
            ((ISupportInitialize)(btnPad1)).BeginInit();
            ((ISupportInitialize)(btnSlashR)).BeginInit();
            ((ISupportInitialize)(btnUp)).BeginInit();
            ((ISupportInitialize)(btnPadEnter)).BeginInit();
            ((ISupportInitialize)(btnPadAdd)).BeginInit();
            ((ISupportInitialize)(btnPad0)).BeginInit();
            ((ISupportInitialize)(btnSpace)).BeginInit();
            ((ISupportInitialize)(btnCtrlR)).BeginInit();
            ((ISupportInitialize)(btnCtrlL)).BeginInit();
            ((ISupportInitialize)(btnCaps)).BeginInit();
            ((ISupportInitialize)(btnTab)).BeginInit();
            ((ISupportInitialize)(btnPaddot)).BeginInit();
            ((ISupportInitialize)(btnRight)).BeginInit();
            ((ISupportInitialize)(btnDown)).BeginInit();
            ((ISupportInitialize)(btnLeft)).BeginInit();
            ((ISupportInitialize)(btndadUp)).BeginInit();
            ((ISupportInitialize)(btnApp)).BeginInit();
            ((ISupportInitialize)(btnAltR)).BeginInit();
            ((ISupportInitialize)(btnLAlt)).BeginInit();
            ((ISupportInitialize)(btnWinL)).BeginInit();
            ((ISupportInitialize)(btnPad3)).BeginInit();
            ((ISupportInitialize)(btnPad2)).BeginInit();
            ((ISupportInitialize)(btnPad6)).BeginInit();
            ((ISupportInitialize)(btnPad5)).BeginInit();
            ((ISupportInitialize)(btnPad4)).BeginInit();
            ((ISupportInitialize)(btntopdot)).BeginInit();
            ((ISupportInitialize)(btnSemicolon)).BeginInit();
            ((ISupportInitialize)(btnL)).BeginInit();
            ((ISupportInitialize)(btnK)).BeginInit();
            ((ISupportInitialize)(btnJ)).BeginInit();
            ((ISupportInitialize)(btnH)).BeginInit();
            ((ISupportInitialize)(btnG)).BeginInit();
            ((ISupportInitialize)(btnF)).BeginInit();
            ((ISupportInitialize)(btnD)).BeginInit();
            ((ISupportInitialize)(btnS)).BeginInit();
            ((ISupportInitialize)(btnA)).BeginInit();
            ((ISupportInitialize)(btnPad9)).BeginInit();
            ((ISupportInitialize)(btnPad8)).BeginInit();
            ((ISupportInitialize)(btnPad7)).BeginInit();
            ((ISupportInitialize)(btnPgDn)).BeginInit();
            ((ISupportInitialize)(btnEnd)).BeginInit();
            ((ISupportInitialize)(btnDelete)).BeginInit();
            ((ISupportInitialize)(btnBracketL)).BeginInit();
            ((ISupportInitialize)(btnAn)).BeginInit();
            ((ISupportInitialize)(btnP)).BeginInit();
            ((ISupportInitialize)(btnO)).BeginInit();
            ((ISupportInitialize)(btnI)).BeginInit();
            ((ISupportInitialize)(btnU)).BeginInit();
            ((ISupportInitialize)(btnY)).BeginInit();
            ((ISupportInitialize)(btnT)).BeginInit();
            ((ISupportInitialize)(btnQ)).BeginInit();
            ((ISupportInitialize)(btnR)).BeginInit();
            ((ISupportInitialize)(btnE)).BeginInit();
            ((ISupportInitialize)(btnW)).BeginInit();
            ((ISupportInitialize)(btnJian)).BeginInit();
            ((ISupportInitialize)(btnChe)).BeginInit();
            ((ISupportInitialize)(btnChu)).BeginInit();
            ((ISupportInitialize)(btnNum)).BeginInit();
            ((ISupportInitialize)(btnHome)).BeginInit();
            ((ISupportInitialize)(btnIns)).BeginInit();
            ((ISupportInitialize)(btnBack)).BeginInit();
            ((ISupportInitialize)(btn12)).BeginInit();
            ((ISupportInitialize)(btn11)).BeginInit();
            ((ISupportInitialize)(btn0)).BeginInit();
            ((ISupportInitialize)(btn9)).BeginInit();
            ((ISupportInitialize)(btn8)).BeginInit();
            ((ISupportInitialize)(btn7)).BeginInit();
            ((ISupportInitialize)(btn6)).BeginInit();
            ((ISupportInitialize)(btn5)).BeginInit();
            ((ISupportInitialize)(btn4)).BeginInit();
            ((ISupportInitialize)(btn3)).BeginInit();
            ((ISupportInitialize)(btn2)).BeginInit();
            ((ISupportInitialize)(btn1)).BeginInit();
            ((ISupportInitialize)(btnUpdot)).BeginInit();
            ((ISupportInitialize)(btnPause)).BeginInit();
            ((ISupportInitialize)(btnScroll)).BeginInit();
            ((ISupportInitialize)(btnPsc)).BeginInit();
            ((ISupportInitialize)(btnF12)).BeginInit();
            ((ISupportInitialize)(btnF11)).BeginInit();
            ((ISupportInitialize)(btnF10)).BeginInit();
            ((ISupportInitialize)(btnF9)).BeginInit();
            ((ISupportInitialize)(btnF8)).BeginInit();
            ((ISupportInitialize)(btnF6)).BeginInit();
            ((ISupportInitialize)(btnF5)).BeginInit();
            ((ISupportInitialize)(btnF4)).BeginInit();
            ((ISupportInitialize)(btnF3)).BeginInit();
            ((ISupportInitialize)(btnF2)).BeginInit();
            ((ISupportInitialize)(btnF1)).BeginInit();
            ((ISupportInitialize)(btnESC)).BeginInit();
            ((ISupportInitialize)(btnMin)).BeginInit();
            LightMenuStrip.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            //
            // picMain
            //
            picMain.BackColor = Color.Transparent;
            picMain.BackgroundImageLayout = ImageLayout.None;
            picMain.Location = new Point(0, 0);
            picMain.Name = "picMain";
            picMain.Size = new Size(1001, 661);
            picMain.TabIndex = 0;
            picMain.TabStop = false;
            picMain.MouseDown += new MouseEventHandler(picMain_MouseDown);
            //
            // labVer
            //
            labVer.AutoSize = true;
            labVer.BackColor = Color.Transparent;
            labVer.Font = new Font("微软雅黑", 7F, FontStyle.Bold);
            labVer.ForeColor = Color.DarkGray;
            labVer.Location = new Point(50, 598);
            labVer.Name = "labVer";
            labVer.Size = new Size(29, 15);
            labVer.TabIndex = 139;
            labVer.Text = "V2.0";
            //
            // labFW
            //
            labFW.AutoSize = true;
            labFW.BackColor = Color.Transparent;
            labFW.Font = new Font("微软雅黑", 7F, FontStyle.Bold);
            labFW.ForeColor = Color.DarkGray;
            labFW.Location = new Point(89, 598);
            labFW.Name = "labFW";
            labFW.Size = new Size(56, 15);
            labFW.TabIndex = 157;
            labFW.Text = "F/W 1.0.0";
            //
            // pictureDecive
            //
            pictureDecive.BackColor = Color.Transparent;
            pictureDecive.Location = new Point(197, 47);
            pictureDecive.Name = "pictureDecive";
            pictureDecive.Size = new Size(400, 19);
            pictureDecive.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureDecive.TabIndex = 158;
            pictureDecive.TabStop = false;
            pictureDecive.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
            //
            // pictureBoxNum
            //
            pictureBoxNum.BackColor = Color.Transparent;
            pictureBoxNum.Image = Properties.Resources.NUM_Nor;
            pictureBoxNum.Location = new Point(785, 274);
            pictureBoxNum.Name = "pictureBoxNum";
            pictureBoxNum.Size = new Size(44, 44);
            pictureBoxNum.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxNum.TabIndex = 161;
            pictureBoxNum.TabStop = false;
            pictureBoxNum.Visible = false;
            //
            // pictureWinlock
            //
            pictureWinlock.BackColor = Color.Transparent;
            pictureWinlock.Image = Properties.Resources.WIN_Nor;
            pictureWinlock.Location = new Point(785, 227);
            pictureWinlock.Name = "pictureWinlock";
            pictureWinlock.Size = new Size(44, 44);
            pictureWinlock.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureWinlock.TabIndex = 162;
            pictureWinlock.TabStop = false;
            pictureWinlock.Visible = false;
            //
            // pictureBoxScoll
            //
            pictureBoxScoll.BackColor = Color.Transparent;
            pictureBoxScoll.Image = Properties.Resources.SLOCK_Nor;
            pictureBoxScoll.Location = new Point(697, 228);
            pictureBoxScoll.Name = "pictureBoxScoll";
            pictureBoxScoll.Size = new Size(44, 44);
            pictureBoxScoll.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxScoll.TabIndex = 163;
            pictureBoxScoll.TabStop = false;
            pictureBoxScoll.Visible = false;
            //
            // pictureCaps
            //
            pictureCaps.BackColor = Color.Transparent;
            pictureCaps.Image = Properties.Resources.CAPS_Nor;
            pictureCaps.Location = new Point(51, 355);
            pictureCaps.Name = "pictureCaps";
            pictureCaps.Size = new Size(73, 44);
            pictureCaps.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureCaps.TabIndex = 164;
            pictureCaps.TabStop = false;
            pictureCaps.Visible = false;
            //
            // 灯光设置ToolStripMenuItem
            //
            灯光设置ToolStripMenuItem.ForeColor = Color.Black;
            灯光设置ToolStripMenuItem.Name = "灯光设置ToolStripMenuItem";
            灯光设置ToolStripMenuItem.Size = new Size(148, 24);
            灯光设置ToolStripMenuItem.Text = "灯光设置";
            //
            // 提示能设置ToolStripMenuItem
            //
            提示能设置ToolStripMenuItem.ForeColor = Color.Black;
            提示能设置ToolStripMenuItem.Name = "提示能设置ToolStripMenuItem";
            提示能设置ToolStripMenuItem.Size = new Size(148, 24);
            提示能设置ToolStripMenuItem.Text = "提示能设置";
            //
            // btn105
            //
            btn105.action = 0;
            btn105.BackColor = Color.Transparent;
            btn105.Cursor = Cursors.Hand;
            btn105.DialogResult = DialogResult.None;
            btn105.DownImage = null;
            btn105.flag = 0;
            btn105.ForeColor = Color.White;
            btn105.HoverImage = null;
            btn105.id = 0;
            btn105.IsSmall = false;
            btn105.Location = new Point(106, 398);
            btn105.Name = "btn105";
            btn105.NormalImage = null;
            btn105.Size = new Size(33, 33);
            btn105.SizeMode = PictureBoxSizeMode.AutoSize;
            btn105.TabIndex = 166;
            btn105.TabStop = false;
            btn105.Tag = "75";
            btn105.temptag = (byte)(10);
            btn105.Text = "|\\";
            btn105.ToolTipText = null;
            btn105.value = 100;
            btn105.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // pictureBoxEx1
            //
            pictureBoxEx1.BackColor = Color.Transparent;
            pictureBoxEx1.DownImage = null;
            pictureBoxEx1.HoverBackColor = Color.Empty;
            pictureBoxEx1.HoverImage = Properties.Resources.帮助_红1;
            pictureBoxEx1.Image = Properties.Resources.帮助_原1;
            pictureBoxEx1.IsSmall = false;
            pictureBoxEx1.LeaveBackColor = Color.Empty;
            pictureBoxEx1.Location = new Point(885, 15);
            pictureBoxEx1.Name = "pictureBoxEx1";
            pictureBoxEx1.NormalImage = Properties.Resources.帮助_原1;
            pictureBoxEx1.Size = new Size(22, 21);
            pictureBoxEx1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBoxEx1.TabIndex = 165;
            pictureBoxEx1.TabStop = false;
            pictureBoxEx1.ToolTipText = "eManual ";
            pictureBoxEx1.Click += new EventHandler(pictureBoxEx1_Click);
            //
            // BtnTipsLED
            //
            BtnTipsLED.action = 0;
            BtnTipsLED.BackColor = Color.Transparent;
            BtnTipsLED.DialogResult = DialogResult.None;
            BtnTipsLED.DownImage = Properties.Resources.主界面_顶按钮_红;
            BtnTipsLED.flag = 0;
            BtnTipsLED.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            BtnTipsLED.ForeColor = Color.White;
            BtnTipsLED.HoverImage = (Image)(resources.GetObject("BtnTipsLED.HoverImage"));
            BtnTipsLED.id = 1;
            BtnTipsLED.IsSmall = false;
            BtnTipsLED.Location = new Point(229, 135);
            BtnTipsLED.Name = "BtnTipsLED";
            BtnTipsLED.NormalImage = (Image)(resources.GetObject("BtnTipsLED.NormalImage"));
            BtnTipsLED.Size = new Size(120, 31);
            BtnTipsLED.SizeMode = PictureBoxSizeMode.AutoSize;
            BtnTipsLED.TabIndex = 160;
            BtnTipsLED.TabStop = false;
            BtnTipsLED.temptag = (byte)(0);
            BtnTipsLED.Text = "提示灯设置";
            BtnTipsLED.ToolTipText = null;
            BtnTipsLED.value = 999;
            BtnTipsLED.Visible = false;
            BtnTipsLED.Click += new EventHandler(imageButton5_Click);
            //
            // btnDisable
            //
            btnDisable.action = 0;
            btnDisable.BackColor = Color.Transparent;
            btnDisable.DialogResult = DialogResult.None;
            btnDisable.DownImage = Properties.Resources.主界面_顶按钮_红;
            btnDisable.flag = 0;
            btnDisable.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            btnDisable.ForeColor = Color.White;
            btnDisable.HoverImage = (Image)(resources.GetObject("btnDisable.HoverImage"));
            btnDisable.id = 1;
            btnDisable.IsSmall = false;
            btnDisable.Location = new Point(355, 135);
            btnDisable.Name = "btnDisable";
            btnDisable.NormalImage = (Image)(resources.GetObject("btnDisable.NormalImage"));
            btnDisable.Size = new Size(120, 31);
            btnDisable.SizeMode = PictureBoxSizeMode.AutoSize;
            btnDisable.TabIndex = 159;
            btnDisable.TabStop = false;
            btnDisable.temptag = (byte)(0);
            btnDisable.Text = "全键无冲设置";
            btnDisable.ToolTipText = null;
            btnDisable.value = 999;
            btnDisable.MouseClick += new MouseEventHandler(btnDisable_MouseClick);
            //
            // BTNOK
            //
            BTNOK.action = 0;
            BTNOK.BackColor = Color.Transparent;
            BTNOK.DialogResult = DialogResult.None;
            BTNOK.DownImage = Properties.Resources.主界面_顶按钮_红;
            BTNOK.flag = 0;
            BTNOK.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            BTNOK.ForeColor = Color.White;
            BTNOK.HoverImage = Properties.Resources.主界面_顶按钮_高光;
            BTNOK.id = 0;
            BTNOK.IsSmall = false;
            BTNOK.Location = new Point(849, 578);
            BTNOK.Name = "BTNOK";
            BTNOK.NormalImage = Properties.Resources.主界面_顶按钮_原;
            BTNOK.Size = new Size(120, 31);
            BTNOK.SizeMode = PictureBoxSizeMode.AutoSize;
            BTNOK.TabIndex = 156;
            BTNOK.TabStop = false;
            BTNOK.Tag = "3";
            BTNOK.temptag = (byte)(0);
            BTNOK.Text = "完成";
            BTNOK.ToolTipText = null;
            BTNOK.value = 3;
            BTNOK.Click += new EventHandler(BTNOK_Click);
            //
            // ReSet
            //
            ReSet.action = 0;
            ReSet.BackColor = Color.Transparent;
            ReSet.DialogResult = DialogResult.None;
            ReSet.DownImage = Properties.Resources.主界面_顶按钮_红;
            ReSet.flag = 0;
            ReSet.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            ReSet.ForeColor = Color.White;
            ReSet.HoverImage = Properties.Resources.主界面_顶按钮_高光;
            ReSet.id = 0;
            ReSet.IsSmall = false;
            ReSet.Location = new Point(710, 578);
            ReSet.Name = "ReSet";
            ReSet.NormalImage = Properties.Resources.主界面_顶按钮_原;
            ReSet.Size = new Size(120, 31);
            ReSet.SizeMode = PictureBoxSizeMode.AutoSize;
            ReSet.TabIndex = 155;
            ReSet.TabStop = false;
            ReSet.Tag = "3";
            ReSet.temptag = (byte)(0);
            ReSet.Text = "默认";
            ReSet.ToolTipText = null;
            ReSet.value = 3;
            ReSet.Click += new EventHandler(ReSet_Click);
            //
            // btnF7
            //
            btnF7.action = 0;
            btnF7.BackColor = Color.Transparent;
            btnF7.Cursor = Cursors.Hand;
            btnF7.DialogResult = DialogResult.None;
            btnF7.DownImage = null;
            btnF7.flag = 0;
            btnF7.ForeColor = Color.White;
            btnF7.HoverImage = null;
            btnF7.id = 0;
            btnF7.IsSmall = false;
            btnF7.Location = new Point(396, 233);
            btnF7.Name = "btnF7";
            btnF7.NormalImage = null;
            btnF7.Size = new Size(33, 33);
            btnF7.SizeMode = PictureBoxSizeMode.AutoSize;
            btnF7.TabIndex = 16;
            btnF7.TabStop = false;
            btnF7.Tag = "7";
            btnF7.temptag = (byte)(10);
            btnF7.Text = "F7";
            btnF7.ToolTipText = null;
            btnF7.value = 64;
            btnF7.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // imageButton4
            //
            imageButton4.action = 0;
            imageButton4.BackColor = Color.Transparent;
            imageButton4.Cursor = Cursors.Hand;
            imageButton4.DialogResult = DialogResult.None;
            imageButton4.DownImage = null;
            imageButton4.flag = 0;
            imageButton4.ForeColor = Color.White;
            imageButton4.HoverImage = null;
            imageButton4.id = 1;
            imageButton4.IsSmall = false;
            imageButton4.Location = new Point(910, 233);
            imageButton4.Name = "imageButton4";
            imageButton4.NormalImage = null;
            imageButton4.Size = new Size(33, 33);
            imageButton4.SizeMode = PictureBoxSizeMode.AutoSize;
            imageButton4.TabIndex = 154;
            imageButton4.TabStop = false;
            imageButton4.Tag = "34";
            imageButton4.temptag = (byte)(10);
            imageButton4.Text = "NEXT";
            imageButton4.ToolTipText = null;
            imageButton4.value = 214;
            imageButton4.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // imageButton3
            //
            imageButton3.action = 0;
            imageButton3.BackColor = Color.Transparent;
            imageButton3.Cursor = Cursors.Hand;
            imageButton3.DialogResult = DialogResult.None;
            imageButton3.DownImage = null;
            imageButton3.flag = 0;
            imageButton3.ForeColor = Color.White;
            imageButton3.HoverImage = null;
            imageButton3.id = 1;
            imageButton3.IsSmall = false;
            imageButton3.Location = new Point(870, 233);
            imageButton3.Name = "imageButton3";
            imageButton3.NormalImage = null;
            imageButton3.Size = new Size(33, 33);
            imageButton3.SizeMode = PictureBoxSizeMode.AutoSize;
            imageButton3.TabIndex = 153;
            imageButton3.TabStop = false;
            imageButton3.Tag = "34";
            imageButton3.temptag = (byte)(10);
            imageButton3.Text = "PAUSE";
            imageButton3.ToolTipText = null;
            imageButton3.value = 211;
            imageButton3.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // imageButton2
            //
            imageButton2.action = 0;
            imageButton2.BackColor = Color.Transparent;
            imageButton2.Cursor = Cursors.Hand;
            imageButton2.DialogResult = DialogResult.None;
            imageButton2.DownImage = null;
            imageButton2.flag = 0;
            imageButton2.ForeColor = Color.White;
            imageButton2.HoverImage = null;
            imageButton2.id = 1;
            imageButton2.IsSmall = false;
            imageButton2.Location = new Point(830, 233);
            imageButton2.Name = "imageButton2";
            imageButton2.NormalImage = null;
            imageButton2.Size = new Size(33, 33);
            imageButton2.SizeMode = PictureBoxSizeMode.AutoSize;
            imageButton2.TabIndex = 152;
            imageButton2.TabStop = false;
            imageButton2.Tag = "34";
            imageButton2.temptag = (byte)(10);
            imageButton2.Text = "PREVIOUS";
            imageButton2.ToolTipText = null;
            imageButton2.value = 213;
            imageButton2.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // imageButton1
            //
            imageButton1.action = 0;
            imageButton1.BackColor = Color.Transparent;
            imageButton1.Cursor = Cursors.Hand;
            imageButton1.DialogResult = DialogResult.None;
            imageButton1.DownImage = null;
            imageButton1.flag = 0;
            imageButton1.ForeColor = Color.White;
            imageButton1.HoverImage = null;
            imageButton1.id = 1;
            imageButton1.IsSmall = false;
            imageButton1.Location = new Point(790, 233);
            imageButton1.Name = "imageButton1";
            imageButton1.NormalImage = null;
            imageButton1.Size = new Size(33, 33);
            imageButton1.SizeMode = PictureBoxSizeMode.AutoSize;
            imageButton1.TabIndex = 151;
            imageButton1.TabStop = false;
            imageButton1.Tag = "34";
            imageButton1.temptag = (byte)(10);
            imageButton1.Text = "WINLK";
            imageButton1.ToolTipText = null;
            imageButton1.value = 165;
            imageButton1.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // BtnKeySetting
            //
            BtnKeySetting.action = 0;
            BtnKeySetting.BackColor = Color.Transparent;
            BtnKeySetting.DialogResult = DialogResult.None;
            BtnKeySetting.DownImage = Properties.Resources.主界面_顶按钮_红;
            BtnKeySetting.flag = 0;
            BtnKeySetting.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            BtnKeySetting.ForeColor = Color.White;
            BtnKeySetting.HoverImage = (Image)(resources.GetObject("BtnKeySetting.HoverImage"));
            BtnKeySetting.id = 1;
            BtnKeySetting.IsSmall = false;
            BtnKeySetting.Location = new Point(481, 135);
            BtnKeySetting.Name = "BtnKeySetting";
            BtnKeySetting.NormalImage = (Image)(resources.GetObject("BtnKeySetting.NormalImage"));
            BtnKeySetting.Size = new Size(120, 31);
            BtnKeySetting.SizeMode = PictureBoxSizeMode.AutoSize;
            BtnKeySetting.TabIndex = 150;
            BtnKeySetting.TabStop = false;
            BtnKeySetting.temptag = (byte)(0);
            BtnKeySetting.Text = "按键设置";
            BtnKeySetting.ToolTipText = null;
            BtnKeySetting.value = 999;
            BtnKeySetting.MouseDown += new MouseEventHandler(BtnKeySetting_MouseDown);
            //
            // BtnProfile
            //
            BtnProfile.action = 0;
            BtnProfile.BackColor = Color.Transparent;
            BtnProfile.DialogResult = DialogResult.None;
            BtnProfile.DownImage = Properties.Resources.主界面_顶按钮_红;
            BtnProfile.flag = 0;
            BtnProfile.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            BtnProfile.ForeColor = Color.White;
            BtnProfile.HoverImage = (Image)(resources.GetObject("BtnProfile.HoverImage"));
            BtnProfile.id = 1;
            BtnProfile.IsSmall = false;
            BtnProfile.Location = new Point(607, 135);
            BtnProfile.Name = "BtnProfile";
            BtnProfile.NormalImage = (Image)(resources.GetObject("BtnProfile.NormalImage"));
            BtnProfile.Size = new Size(120, 31);
            BtnProfile.SizeMode = PictureBoxSizeMode.AutoSize;
            BtnProfile.TabIndex = 149;
            BtnProfile.TabStop = false;
            BtnProfile.temptag = (byte)(0);
            BtnProfile.Text = "配置文件";
            BtnProfile.ToolTipText = null;
            BtnProfile.value = 999;
            BtnProfile.MouseDown += new MouseEventHandler(BtnProfile_MouseDown);
            //
            // BtnLight
            //
            BtnLight.action = 0;
            BtnLight.BackColor = Color.Transparent;
            BtnLight.DialogResult = DialogResult.None;
            BtnLight.DownImage = Properties.Resources.主界面_顶按钮_红;
            BtnLight.flag = 0;
            BtnLight.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            BtnLight.ForeColor = Color.White;
            BtnLight.HoverImage = (Image)(resources.GetObject("BtnLight.HoverImage"));
            BtnLight.id = 1;
            BtnLight.IsSmall = false;
            BtnLight.Location = new Point(733, 135);
            BtnLight.Name = "BtnLight";
            BtnLight.NormalImage = (Image)(resources.GetObject("BtnLight.NormalImage"));
            BtnLight.Size = new Size(120, 31);
            BtnLight.SizeMode = PictureBoxSizeMode.AutoSize;
            BtnLight.TabIndex = 148;
            BtnLight.TabStop = false;
            BtnLight.temptag = (byte)(0);
            BtnLight.Text = "灯光设置";
            BtnLight.ToolTipText = null;
            BtnLight.value = 999;
            BtnLight.MouseDown += new MouseEventHandler(BtnLight_MouseDown);
            BtnLight.MouseUp += new MouseEventHandler(BtnLight_MouseUp);
            //
            // BtnVison
            //
            BtnVison.BackColor = Color.Transparent;
            BtnVison.DownImage = null;
            BtnVison.HoverBackColor = Color.Empty;
            BtnVison.HoverImage = (Image)(resources.GetObject("BtnVison.HoverImage"));
            BtnVison.Image = (Image)(resources.GetObject("BtnVison.Image"));
            BtnVison.IsSmall = false;
            BtnVison.LeaveBackColor = Color.Empty;
            BtnVison.Location = new Point(912, 15);
            BtnVison.Name = "BtnVison";
            BtnVison.NormalImage = (Image)(resources.GetObject("BtnVison.NormalImage"));
            BtnVison.Size = new Size(22, 21);
            BtnVison.SizeMode = PictureBoxSizeMode.AutoSize;
            BtnVison.TabIndex = 146;
            BtnVison.TabStop = false;
            BtnVison.ToolTipText = "键盘更新";
            BtnVison.Click += new EventHandler(BtnVison_Click);
            //
            // btnClose
            //
            btnClose.BackColor = Color.Transparent;
            btnClose.DownImage = (Image)(resources.GetObject("btnClose.DownImage"));
            btnClose.HoverBackColor = Color.Empty;
            btnClose.HoverImage = (Image)(resources.GetObject("btnClose.HoverImage"));
            btnClose.Image = (Image)(resources.GetObject("btnClose.Image"));
            btnClose.IsSmall = false;
            btnClose.LeaveBackColor = Color.Empty;
            btnClose.Location = new Point(966, 15);
            btnClose.Name = "btnClose";
            btnClose.NormalImage = (Image)(resources.GetObject("btnClose.NormalImage"));
            btnClose.Size = new Size(22, 21);
            btnClose.SizeMode = PictureBoxSizeMode.AutoSize;
            btnClose.TabIndex = 3;
            btnClose.TabStop = false;
            btnClose.ToolTipText = null;
            btnClose.Click += new EventHandler(btnClose_Click);
            //
            // btnShiftR
            //
            btnShiftR.action = 0;
            btnShiftR.BackColor = Color.Transparent;
            btnShiftR.Cursor = Cursors.Hand;
            btnShiftR.DialogResult = DialogResult.None;
            btnShiftR.DownImage = null;
            btnShiftR.flag = 0;
            btnShiftR.ForeColor = Color.White;
            btnShiftR.HoverImage = null;
            btnShiftR.id = 0;
            btnShiftR.IsSmall = false;
            btnShiftR.Location = new Point(548, 399);
            btnShiftR.Name = "btnShiftR";
            btnShiftR.NormalImage = null;
            btnShiftR.Size = new Size(95, 33);
            btnShiftR.SizeMode = PictureBoxSizeMode.AutoSize;
            btnShiftR.TabIndex = 110;
            btnShiftR.TabStop = false;
            btnShiftR.Tag = "86";
            btnShiftR.temptag = (byte)(10);
            btnShiftR.Text = "SHIFT";
            btnShiftR.ToolTipText = null;
            btnShiftR.value = 181;
            btnShiftR.MouseDown += new MouseEventHandler(btnTab_MouseDown);
            //
            // btnShiftL
            //
            btnShiftL.action = 0;
            btnShiftL.BackColor = Color.Transparent;
            btnShiftL.Cursor = Cursors.Hand;
            btnShiftL.DialogResult = DialogResult.None;
            btnShiftL.DownImage = null;
            btnShiftL.flag = 0;
            btnShiftL.ForeColor = Color.White;
            btnShiftL.HoverImage = null;
            btnShiftL.id = 0;
            btnShiftL.IsSmall = false;
            btnShiftL.Location = new Point(59, 400);
            btnShiftL.Name = "btnShiftL";
            btnShiftL.NormalImage = null;
            btnShiftL.Size = new Size(39, 33);
            btnShiftL.SizeMode = PictureBoxSizeMode.AutoSize;
            btnShiftL.TabIndex = 108;
            btnShiftL.TabStop = false;
            btnShiftL.Tag = "74";
            btnShiftL.temptag = (byte)(10);
            btnShiftL.Text = "SHIFT";
            btnShiftL.ToolTipText = null;
            btnShiftL.value = 177;
            btnShiftL.MouseDown += new MouseEventHandler(btnShiftL_MouseDown);
            //
            // btnQI
            //
            btnQI.action = 0;
            btnQI.BackColor = Color.Transparent;
            btnQI.Cursor = Cursors.Hand;
            btnQI.DialogResult = DialogResult.None;
            btnQI.DownImage = null;
            btnQI.flag = 0;
            btnQI.ForeColor = Color.White;
            btnQI.HoverImage = null;
            btnQI.id = 0;
            btnQI.IsSmall = false;
            btnQI.Location = new Point(505, 400);
            btnQI.Name = "btnQI";
            btnQI.NormalImage = null;
            btnQI.Size = new Size(33, 33);
            btnQI.SizeMode = PictureBoxSizeMode.AutoSize;
            btnQI.TabIndex = 89;
            btnQI.TabStop = false;
            btnQI.Tag = "84";
            btnQI.temptag = (byte)(10);
            btnQI.Text = "/";
            btnQI.ToolTipText = null;
            btnQI.value = 56;
            btnQI.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btndowndot
            //
            btndowndot.action = 0;
            btndowndot.BackColor = Color.Transparent;
            btndowndot.Cursor = Cursors.Hand;
            btndowndot.DialogResult = DialogResult.None;
            btndowndot.DownImage = null;
            btndowndot.flag = 0;
            btndowndot.ForeColor = Color.White;
            btndowndot.HoverImage = null;
            btndowndot.id = 0;
            btndowndot.IsSmall = false;
            btndowndot.Location = new Point(465, 400);
            btndowndot.Name = "btndowndot";
            btndowndot.NormalImage = null;
            btndowndot.Size = new Size(33, 33);
            btndowndot.SizeMode = PictureBoxSizeMode.AutoSize;
            btndowndot.TabIndex = 88;
            btndowndot.TabStop = false;
            btndowndot.Tag = "83";
            btndowndot.temptag = (byte)(10);
            btndowndot.Text = ">";
            btndowndot.ToolTipText = null;
            btndowndot.value = 55;
            btndowndot.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnComma
            //
            btnComma.action = 0;
            btnComma.BackColor = Color.Transparent;
            btnComma.Cursor = Cursors.Hand;
            btnComma.DialogResult = DialogResult.None;
            btnComma.DownImage = null;
            btnComma.flag = 0;
            btnComma.ForeColor = Color.White;
            btnComma.HoverImage = null;
            btnComma.id = 0;
            btnComma.IsSmall = false;
            btnComma.Location = new Point(425, 400);
            btnComma.Name = "btnComma";
            btnComma.NormalImage = null;
            btnComma.Size = new Size(33, 33);
            btnComma.SizeMode = PictureBoxSizeMode.AutoSize;
            btnComma.TabIndex = 87;
            btnComma.TabStop = false;
            btnComma.Tag = "82";
            btnComma.temptag = (byte)(10);
            btnComma.Text = "<";
            btnComma.ToolTipText = null;
            btnComma.value = 54;
            btnComma.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnM
            //
            btnM.action = 0;
            btnM.BackColor = Color.Transparent;
            btnM.Cursor = Cursors.Hand;
            btnM.DialogResult = DialogResult.None;
            btnM.DownImage = null;
            btnM.flag = 0;
            btnM.ForeColor = Color.White;
            btnM.HoverImage = null;
            btnM.id = 0;
            btnM.IsSmall = false;
            btnM.Location = new Point(386, 401);
            btnM.Name = "btnM";
            btnM.NormalImage = null;
            btnM.Size = new Size(33, 33);
            btnM.SizeMode = PictureBoxSizeMode.AutoSize;
            btnM.TabIndex = 86;
            btnM.TabStop = false;
            btnM.Tag = "81";
            btnM.temptag = (byte)(10);
            btnM.Text = "M";
            btnM.ToolTipText = null;
            btnM.value = 16;
            btnM.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnN
            //
            btnN.action = 0;
            btnN.BackColor = Color.Transparent;
            btnN.Cursor = Cursors.Hand;
            btnN.DialogResult = DialogResult.None;
            btnN.DownImage = null;
            btnN.flag = 0;
            btnN.ForeColor = Color.White;
            btnN.HoverImage = null;
            btnN.id = 0;
            btnN.IsSmall = false;
            btnN.Location = new Point(347, 400);
            btnN.Name = "btnN";
            btnN.NormalImage = null;
            btnN.Size = new Size(33, 33);
            btnN.SizeMode = PictureBoxSizeMode.AutoSize;
            btnN.TabIndex = 85;
            btnN.TabStop = false;
            btnN.Tag = "80";
            btnN.temptag = (byte)(10);
            btnN.Text = "N";
            btnN.ToolTipText = null;
            btnN.value = 17;
            btnN.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnB
            //
            btnB.action = 0;
            btnB.BackColor = Color.Transparent;
            btnB.Cursor = Cursors.Hand;
            btnB.DialogResult = DialogResult.None;
            btnB.DownImage = null;
            btnB.flag = 0;
            btnB.ForeColor = Color.White;
            btnB.HoverImage = null;
            btnB.id = 0;
            btnB.IsSmall = false;
            btnB.Location = new Point(306, 399);
            btnB.Name = "btnB";
            btnB.NormalImage = null;
            btnB.Size = new Size(33, 33);
            btnB.SizeMode = PictureBoxSizeMode.AutoSize;
            btnB.TabIndex = 84;
            btnB.TabStop = false;
            btnB.Tag = "79";
            btnB.temptag = (byte)(10);
            btnB.Text = "B";
            btnB.ToolTipText = null;
            btnB.value = 5;
            btnB.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnV
            //
            btnV.action = 0;
            btnV.BackColor = Color.Transparent;
            btnV.Cursor = Cursors.Hand;
            btnV.DialogResult = DialogResult.None;
            btnV.DownImage = null;
            btnV.flag = 0;
            btnV.ForeColor = Color.White;
            btnV.HoverImage = null;
            btnV.id = 0;
            btnV.IsSmall = false;
            btnV.Location = new Point(266, 399);
            btnV.Name = "btnV";
            btnV.NormalImage = null;
            btnV.Size = new Size(33, 33);
            btnV.SizeMode = PictureBoxSizeMode.AutoSize;
            btnV.TabIndex = 83;
            btnV.TabStop = false;
            btnV.Tag = "78";
            btnV.temptag = (byte)(10);
            btnV.Text = "V";
            btnV.ToolTipText = null;
            btnV.value = 25;
            btnV.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnC
            //
            btnC.action = 0;
            btnC.BackColor = Color.Transparent;
            btnC.Cursor = Cursors.Hand;
            btnC.DialogResult = DialogResult.None;
            btnC.DownImage = null;
            btnC.flag = 0;
            btnC.ForeColor = Color.White;
            btnC.HoverImage = null;
            btnC.id = 0;
            btnC.IsSmall = false;
            btnC.Location = new Point(226, 399);
            btnC.Name = "btnC";
            btnC.NormalImage = null;
            btnC.Size = new Size(33, 33);
            btnC.SizeMode = PictureBoxSizeMode.AutoSize;
            btnC.TabIndex = 82;
            btnC.TabStop = false;
            btnC.Tag = "77";
            btnC.temptag = (byte)(10);
            btnC.Text = "C";
            btnC.ToolTipText = null;
            btnC.value = 6;
            btnC.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnX
            //
            btnX.action = 0;
            btnX.BackColor = Color.Transparent;
            btnX.Cursor = Cursors.Hand;
            btnX.DialogResult = DialogResult.None;
            btnX.DownImage = null;
            btnX.flag = 0;
            btnX.ForeColor = Color.White;
            btnX.HoverImage = null;
            btnX.id = 0;
            btnX.IsSmall = false;
            InitializeLowerRows();
            InitializeUpperRows();
            InitializeFunctionRowAndMenus();
        }
    }
}
