namespace JALLAVAN
{
    partial class KeyBoardMain
    {
        private void InitializeTopRowsAndButtons()
        {
            this.btnChu.ToolTipText = null;
            this.btnChu.value = 84;
            this.btnChu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // top row: Esc, F1 - F12, PrtSc, Scroll, Pause and the four media keys
            this.InitKey(this.btnESC, "btnESC", 57, 234, 33, 9, "0", "ESC", 41);
            this.InitKey(this.btnF1, "btnF1", 136, 234, 33, 10, "1", "F1", 58);
            this.InitKey(this.btnF2, "btnF2", 176, 234, 33, 11, "2", "F2", 59);
            this.InitKey(this.btnF3, "btnF3", 216, 234, 33, 12, "3", "F3", 60);
            this.InitKey(this.btnF4, "btnF4", 256, 234, 33, 13, "4", "F4", 61);
            this.InitKey(this.btnF5, "btnF5", 316, 234, 33, 14, "5", "F5", 62);
            this.InitKey(this.btnF6, "btnF6", 356, 234, 33, 15, "6", "F6", 63);
            this.InitKey(this.btnF7, "btnF7", 396, 234, 33, 16, "7", "F7", 64);
            this.InitKey(this.btnF8, "btnF8", 436, 234, 33, 17, "8", "F8", 65);
            this.InitKey(this.btnF9, "btnF9", 496, 234, 33, 18, "9", "F9", 66);
            this.InitKey(this.btnF10, "btnF10", 536, 234, 33, 19, "10", "F10", 67);
            this.InitKey(this.btnF11, "btnF11", 576, 234, 33, 20, "11", "F11", 68);
            this.InitKey(this.btnF12, "btnF12", 615, 234, 33, 21, "12", "F12", 69);
            this.InitKey(this.btnPsc, "btnPsc", 664, 234, 33, 22, "13", "PS", 70);
            this.InitKey(this.btnScroll, "btnScroll", 703, 234, 33, 23, "14", "SL", 71);
            this.InitKey(this.btnPause, "btnPause", 743, 234, 33, 24, "15", "PB", 72);
            this.InitKey(this.imageButton1, "imageButton1", 790, 234, 33, 151, "34", "WINLK", 165);
            this.InitKey(this.imageButton2, "imageButton2", 830, 234, 33, 152, "34", "PREVIOUS", 213);
            this.InitKey(this.imageButton3, "imageButton3", 870, 234, 33, 153, "34", "PAUSE", 211);
            this.InitKey(this.imageButton4, "imageButton4", 910, 234, 33, 154, "34", "NEXT", 214);
            // number row
            this.InitKey(this.btnUpdot, "btnUpdot", 57, 281, 33, 25, "16", "`~", 53);
            this.InitKey(this.btn1, "btn1", 97, 281, 33, 26, "17", "1", 30);
            this.InitKey(this.btn2, "btn2", 136, 281, 33, 27, "18", "2", 31);
            this.InitKey(this.btn3, "btn3", 176, 281, 33, 28, "19", "3", 32);
            this.InitKey(this.btn4, "btn4", 216, 281, 33, 29, "20", "4", 33);
            this.InitKey(this.btn5, "btn5", 256, 281, 33, 30, "21", "5", 34);
            this.InitKey(this.btn6, "btn6", 296, 281, 33, 31, "22", "6", 35);
            this.InitKey(this.btn7, "btn7", 336, 281, 33, 32, "23", "7", 36);
            this.InitKey(this.btn8, "btn8", 376, 281, 33, 33, "24", "8", 37);
            this.InitKey(this.btn9, "btn9", 416, 281, 33, 34, "25", "9", 38);
            this.InitKey(this.btn0, "btn0", 455, 281, 33, 35, "26", "0", 39);
            this.InitKey(this.btn11, "btn11", 495, 281, 33, 36, "27", "_", 45);
            this.InitKey(this.btn12, "btn12", 535, 281, 33, 37, "28", "=", 46);
            this.InitKey(this.btnBack, "btnBack", 577, 281, 68, 39, "30", "BACK", 42);
            this.InitKey(this.btnIns, "btnIns", 663, 281, 33, 40, "31", "INS", 73);
            this.InitKey(this.btnHome, "btnHome", 703, 281, 33, 41, "32", "HM", 74);
            this.InitKey(this.btnNum, "btnNum", 791, 281, 33, 43, "34", "NUMLK", 83);
            this.btnF12.id = 33;
            this.btnPsc.id = 25;
            this.btnScroll.id = 17;
            this.btnPause.id = 9;
            this.imageButton1.id = 1;
            this.imageButton2.id = 1;
            this.imageButton3.id = 1;
            this.imageButton4.id = 1;
            this.btn12.id = 34;
            this.btnBack.id = 26;
            this.btnIns.id = 18;
            this.btnHome.id = 10;
            this.btnNum.id = 1;
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.HoverImage = global::JALLAVAN.Properties.Resources.最小化_红;
            this.btnMin.Image = global::JALLAVAN.Properties.Resources.最小化_原;
            this.btnMin.Location = new System.Drawing.Point(939, 15);
            this.btnMin.Name = "btnMin";
            this.btnMin.NormalImage = global::JALLAVAN.Properties.Resources.最小化_原;
            this.btnMin.Size = new System.Drawing.Size(22, 21);
            this.btnMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMin.TabIndex = 4;
            this.btnMin.TabStop = false;
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.HoverImage = global::JALLAVAN.Properties.Resources.关_红;
            this.btnClose.Image = global::JALLAVAN.Properties.Resources.关_原;
            this.btnClose.Location = new System.Drawing.Point(966, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::JALLAVAN.Properties.Resources.关_原;
            this.btnClose.Size = new System.Drawing.Size(22, 21);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.TabIndex = 3;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // BtnVison
            // 
            this.BtnVison.BackColor = System.Drawing.Color.Transparent;
            this.BtnVison.HoverImage = global::JALLAVAN.Properties.Resources.版本_红;
            this.BtnVison.Image = global::JALLAVAN.Properties.Resources.版本_原;
            this.BtnVison.Location = new System.Drawing.Point(912, 15);
            this.BtnVison.Name = "BtnVison";
            this.BtnVison.NormalImage = global::JALLAVAN.Properties.Resources.版本_原;
            this.BtnVison.Size = new System.Drawing.Size(22, 21);
            this.BtnVison.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnVison.TabIndex = 146;
            this.BtnVison.TabStop = false;
            this.BtnVison.ToolTipText = "键盘更新";
            this.BtnVison.Click += new System.EventHandler(this.BtnVison_Click);
            // 
            // pictureBoxEx1
            // 
            this.pictureBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.HoverImage = global::JALLAVAN.Properties.Resources.帮助_红1;
            this.pictureBoxEx1.Image = global::JALLAVAN.Properties.Resources.帮助_原1;
            this.pictureBoxEx1.Location = new System.Drawing.Point(885, 15);
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.NormalImage = global::JALLAVAN.Properties.Resources.帮助_原1;
            this.pictureBoxEx1.Size = new System.Drawing.Size(22, 21);
            this.pictureBoxEx1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxEx1.TabIndex = 165;
            this.pictureBoxEx1.TabStop = false;
            this.pictureBoxEx1.ToolTipText = "eManual ";
            this.pictureBoxEx1.Click += new System.EventHandler(this.pictureBoxEx1_Click);
            // top buttons: key setting, profile, light, disable, tips light; bottom: reset, OK
            this.InitTopButton(this.BtnTipsLED, "BtnTipsLED", 229, 135, 160, "提示灯设置");
            this.BtnTipsLED.Visible = false;
            this.BtnTipsLED.Click += new System.EventHandler(this.imageButton5_Click);
            this.InitTopButton(this.btnDisable, "btnDisable", 355, 135, 159, "全键无冲设置");
            this.btnDisable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnDisable_MouseClick);
            this.InitTopButton(this.BtnKeySetting, "BtnKeySetting", 481, 135, 150, "按键设置");
            this.BtnKeySetting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnKeySetting_MouseDown);
            this.InitTopButton(this.BtnProfile, "BtnProfile", 607, 135, 149, "配置文件");
            this.BtnProfile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnProfile_MouseDown);
            this.InitTopButton(this.BtnLight, "BtnLight", 733, 135, 148, "灯光设置");
            this.BtnLight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BtnLight_MouseDown);
            this.BtnLight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnLight_MouseUp);
            this.InitTopButton(this.ReSet, "ReSet", 710, 578, 155, "默认");
            this.ReSet.id = 0;
            this.ReSet.Tag = "3";
            this.ReSet.value = 3;
            this.ReSet.Click += new System.EventHandler(this.ReSet_Click);
            this.InitTopButton(this.BTNOK, "BTNOK", 849, 578, 156, "完成");
            this.BTNOK.id = 0;
            this.BTNOK.Tag = "3";
            this.BTNOK.value = 3;
            this.BTNOK.Click += new System.EventHandler(this.BTNOK_Click);
            // 
            // labFW
            // 
            this.labFW.AutoSize = true;
            this.labFW.BackColor = System.Drawing.Color.Transparent;
            this.labFW.Font = new System.Drawing.Font("微软雅黑", 7F, System.Drawing.FontStyle.Bold);
            this.labFW.ForeColor = System.Drawing.Color.DarkGray;
            this.labFW.Location = new System.Drawing.Point(89, 598);
            this.labFW.Name = "labFW";
            this.labFW.Size = new System.Drawing.Size(56, 15);
            this.labFW.TabIndex = 157;
            this.labFW.Text = "F/W 1.0.0";
            // 
            // pictureDecive
            // 
            this.pictureDecive.BackColor = System.Drawing.Color.Transparent;
            this.pictureDecive.Location = new System.Drawing.Point(197, 47);
            this.pictureDecive.Name = "pictureDecive";
            this.pictureDecive.Size = new System.Drawing.Size(400, 19);
            this.pictureDecive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureDecive.TabIndex = 158;
            this.pictureDecive.TabStop = false;
            this.pictureDecive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // lock-key indicators, shown only while the lock-key colour dialog is open
            this.InitLockPicture(this.pictureBoxNum, "pictureBoxNum", global::JALLAVAN.Properties.Resources.NUM_Nor, 785, 276, 44, 161);
            this.InitLockPicture(this.pictureWinlock, "pictureWinlock", global::JALLAVAN.Properties.Resources.WIN_Nor, 785, 229, 44, 162);
            this.InitLockPicture(this.pictureBoxScoll, "pictureBoxScoll", global::JALLAVAN.Properties.Resources.SLOCK_Nor, 697, 229, 44, 163);
            this.InitLockPicture(this.pictureCaps, "pictureCaps", global::JALLAVAN.Properties.Resources.CAPS_Nor, 52, 356, 73, 164);
        }

        private void InitializeMenus()
        {
            // 
            // LightMenuStrip: BtnLight's menu, light panel or lock-key light colours
            // 
            this.LightMenuStrip.AutoSize = false;
            this.LightMenuStrip.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LightMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNormal,
            this.toolStripMenuItemTipsKey});
            this.LightMenuStrip.Name = "LightMenuStrip";
            this.LightMenuStrip.Size = new System.Drawing.Size(120, 56);
            this.InitMenuItem(this.toolStripMenuItemNormal, "toolStripMenuItemNormal", "灯光设置");
            this.toolStripMenuItemNormal.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            this.InitMenuItem(this.toolStripMenuItemTipsKey, "toolStripMenuItemTipsKey", "提示灯设置");
            this.toolStripMenuItemTipsKey.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AutoSize = false;
            this.contextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(120, 56);
            this.InitMenuItem(this.toolStripMenuItem2, "toolStripMenuItem2", "灯光设置");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            this.InitMenuItem(this.toolStripMenuItem3, "toolStripMenuItem3", "提示灯设置");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            this.InitMenuItem(this.灯光设置ToolStripMenuItem, "灯光设置ToolStripMenuItem", "灯光设置");
            this.InitMenuItem(this.提示能设置ToolStripMenuItem, "提示能设置ToolStripMenuItem", "提示能设置");
            // 
            // KeyBoardMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::JALLAVAN.Properties.Resources.GK1050Main;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            // first added is drawn on top: picMain, the drag surface, goes last
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pictureBoxEx1, this.pictureBoxNum, this.pictureWinlock, this.pictureBoxScoll, this.pictureCaps,
            this.BtnTipsLED, this.btnDisable, this.pictureDecive, this.labFW, this.labVer, this.BTNOK, this.ReSet,
            this.BtnKeySetting, this.BtnProfile, this.BtnLight, this.btnKeyboardHook, this.BtnVison, this.btnMin, this.btnClose,
            this.btnESC, this.btnF1, this.btnF2, this.btnF3, this.btnF4, this.btnF5, this.btnF6, this.btnF7, this.btnF8,
            this.btnF9, this.btnF10, this.btnF11, this.btnF12, this.btnPsc, this.btnScroll, this.btnPause,
            this.imageButton1, this.imageButton2, this.imageButton3, this.imageButton4,
            this.btnUpdot, this.btn1, this.btn2, this.btn3, this.btn4, this.btn5, this.btn6, this.btn7, this.btn8, this.btn9,
            this.btn0, this.btn11, this.btn12, this.btnBack, this.btnIns, this.btnHome, this.btnUp, this.btnNum, this.btnChu,
            this.btnChe, this.btnJian, this.btnTab, this.btnQ, this.btnW, this.btnE, this.btnR, this.btnT, this.btnY, this.btnU,
            this.btnI, this.btnO, this.btnP, this.btnAn, this.btnBracketL, this.btnSlashR, this.btnDelete, this.btnEnd,
            this.btnPgDn, this.btnPad7, this.btnPad8, this.btnPad9, this.btnPadAdd, this.btnCaps, this.btnA, this.btnS,
            this.btnD, this.btnF, this.btnG, this.btnH, this.btnJ, this.btnK, this.btnL, this.btnSemicolon, this.btntopdot,
            this.btnReturn, this.btnPad4, this.btnPad5, this.btnPad6, this.btnShiftL, this.btnZ, this.btnX, this.btnC,
            this.btnV, this.btnB, this.btnN, this.btnM, this.btnComma, this.btndowndot, this.btnQI, this.btnShiftR,
            this.btndadUp, this.btnPad1, this.btnPad2, this.btnPad3, this.btnPadEnter, this.btnCtrlL, this.btnWinL,
            this.btnLAlt, this.btnSpace, this.btnAltR, this.btnApp, this.btnCtrlR, this.btnLeft, this.btnDown,
            this.btnRight, this.btnPad0, this.btnPaddot, this.picMain});
            this.Name = "KeyBoardMain";
            this.Size = new System.Drawing.Size(1001, 661);
            this.Load += new System.EventHandler(this.KeyBoardMain_Load);
            // every control that began its initialization is one of the page's children
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                if (control is System.ComponentModel.ISupportInitialize)
                {
                    ((System.ComponentModel.ISupportInitialize)control).EndInit();
                }
            }
            this.LightMenuStrip.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer settings every key shares; a click selects the key through Function_MouseClick.
        /// </summary>
        private void InitKey(Common.ImageButton btn, string name, int x, int y, int width, int tabIndex, string tag, string text, int value)
        {
            btn.BackColor = System.Drawing.Color.Transparent;
            btn.Cursor = System.Windows.Forms.Cursors.Hand;
            btn.ForeColor = System.Drawing.Color.White;
            btn.Location = new System.Drawing.Point(x, y);
            btn.Name = name;
            btn.Size = new System.Drawing.Size(width, 33);
            btn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btn.TabIndex = tabIndex;
            btn.TabStop = false;
            btn.Tag = tag;
            btn.temptag = ((byte)(10));
            btn.Text = text;
            btn.value = value;
            btn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
        }

        private void InitTopButton(Common.ImageButton btn, string name, int x, int y, int tabIndex, string text)
        {
            btn.BackColor = System.Drawing.Color.Transparent;
            btn.DownImage = global::JALLAVAN.Properties.Resources.主界面_顶按钮_红;
            btn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            btn.ForeColor = System.Drawing.Color.White;
            btn.HoverImage = global::JALLAVAN.Properties.Resources.主界面_顶按钮_高光;
            btn.id = 1;
            btn.Location = new System.Drawing.Point(x, y);
            btn.Name = name;
            btn.NormalImage = global::JALLAVAN.Properties.Resources.主界面_顶按钮_原;
            btn.Size = new System.Drawing.Size(120, 31);
            btn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            btn.TabIndex = tabIndex;
            btn.TabStop = false;
            btn.temptag = ((byte)(0));
            btn.Text = text;
            btn.value = 999;
        }

        private void InitLockPicture(System.Windows.Forms.PictureBox picture, string name, System.Drawing.Image image, int x, int y, int width, int tabIndex)
        {
            picture.BackColor = System.Drawing.Color.Transparent;
            picture.Image = image;
            picture.Location = new System.Drawing.Point(x, y);
            picture.Name = name;
            picture.Size = new System.Drawing.Size(width, 44);
            picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picture.TabIndex = tabIndex;
            picture.TabStop = false;
            picture.Visible = false;
        }

        private void InitMenuItem(System.Windows.Forms.ToolStripMenuItem item, string name, string text)
        {
            item.AutoSize = false;
            item.ForeColor = System.Drawing.Color.Black;
            item.Name = name;
            item.Size = new System.Drawing.Size(120, 26);
            item.Text = text;
        }
    }
}
