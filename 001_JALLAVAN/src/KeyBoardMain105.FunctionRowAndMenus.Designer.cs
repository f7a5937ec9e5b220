using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALLAVAN
{
    public partial class KeyBoardMain105 : UserControl
    {
        private void InitializeFunctionRowAndMenus()
        {
            btnF10.Cursor = Cursors.Hand;
            btnF10.ForeColor = Color.White;
            btnF10.id = 0;
            btnF10.Location = new Point(536, 233);
            btnF10.Name = "btnF10";
            btnF10.NormalImage = null;
            btnF10.Size = new Size(33, 33);
            btnF10.SizeMode = PictureBoxSizeMode.AutoSize;
            btnF10.TabIndex = 19;
            btnF10.TabStop = false;
            btnF10.Tag = "10";
            btnF10.temptag = (byte)(10);
            btnF10.Text = "F10";
            btnF10.value = 67;
            btnF10.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnF9
            //
            btnF9.BackColor = Color.Transparent;
            btnF9.Cursor = Cursors.Hand;
            btnF9.ForeColor = Color.White;
            btnF9.id = 0;
            btnF9.Location = new Point(496, 233);
            btnF9.Name = "btnF9";
            btnF9.NormalImage = null;
            btnF9.Size = new Size(33, 33);
            btnF9.SizeMode = PictureBoxSizeMode.AutoSize;
            btnF9.TabIndex = 18;
            btnF9.TabStop = false;
            btnF9.Tag = "9";
            btnF9.temptag = (byte)(10);
            btnF9.Text = "F9";
            btnF9.value = 66;
            btnF9.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnF8
            //
            btnF8.BackColor = Color.Transparent;
            btnF8.Cursor = Cursors.Hand;
            btnF8.ForeColor = Color.White;
            btnF8.id = 0;
            btnF8.Location = new Point(436, 233);
            btnF8.Name = "btnF8";
            btnF8.NormalImage = null;
            btnF8.Size = new Size(33, 33);
            btnF8.SizeMode = PictureBoxSizeMode.AutoSize;
            btnF8.TabIndex = 17;
            btnF8.TabStop = false;
            btnF8.Tag = "8";
            btnF8.temptag = (byte)(10);
            btnF8.Text = "F8";
            btnF8.value = 65;
            btnF8.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnF6
            //
            btnF6.BackColor = Color.Transparent;
            btnF6.Cursor = Cursors.Hand;
            btnF6.ForeColor = Color.White;
            btnF6.id = 0;
            btnF6.Location = new Point(356, 233);
            btnF6.Name = "btnF6";
            btnF6.NormalImage = null;
            btnF6.Size = new Size(33, 33);
            btnF6.SizeMode = PictureBoxSizeMode.AutoSize;
            btnF6.TabIndex = 15;
            btnF6.TabStop = false;
            btnF6.Tag = "6";
            btnF6.temptag = (byte)(10);
            btnF6.Text = "F6";
            btnF6.value = 63;
            btnF6.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnF5
            //
            btnF5.BackColor = Color.Transparent;
            btnF5.Cursor = Cursors.Hand;
            btnF5.ForeColor = Color.White;
            btnF5.id = 0;
            btnF5.Location = new Point(316, 233);
            btnF5.Name = "btnF5";
            btnF5.NormalImage = null;
            btnF5.Size = new Size(33, 33);
            btnF5.SizeMode = PictureBoxSizeMode.AutoSize;
            btnF5.TabIndex = 14;
            btnF5.TabStop = false;
            btnF5.Tag = "5";
            btnF5.temptag = (byte)(10);
            btnF5.Text = "F5";
            btnF5.value = 62;
            btnF5.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnF4
            //
            btnF4.BackColor = Color.Transparent;
            btnF4.Cursor = Cursors.Hand;
            btnF4.ForeColor = Color.White;
            btnF4.id = 0;
            btnF4.Location = new Point(256, 233);
            btnF4.Name = "btnF4";
            btnF4.NormalImage = null;
            btnF4.Size = new Size(33, 33);
            btnF4.SizeMode = PictureBoxSizeMode.AutoSize;
            btnF4.TabIndex = 13;
            btnF4.TabStop = false;
            btnF4.Tag = "4";
            btnF4.temptag = (byte)(10);
            btnF4.Text = "F4";
            btnF4.value = 61;
            btnF4.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnF3
            //
            btnF3.BackColor = Color.Transparent;
            btnF3.Cursor = Cursors.Hand;
            btnF3.ForeColor = Color.White;
            btnF3.id = 0;
            btnF3.Location = new Point(216, 233);
            btnF3.Name = "btnF3";
            btnF3.NormalImage = null;
            btnF3.Size = new Size(33, 33);
            btnF3.SizeMode = PictureBoxSizeMode.AutoSize;
            btnF3.TabIndex = 12;
            btnF3.TabStop = false;
            btnF3.Tag = "3";
            btnF3.temptag = (byte)(10);
            btnF3.Text = "F3";
            btnF3.value = 60;
            btnF3.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnF2
            //
            btnF2.BackColor = Color.Transparent;
            btnF2.Cursor = Cursors.Hand;
            btnF2.ForeColor = Color.White;
            btnF2.id = 0;
            btnF2.Location = new Point(176, 233);
            btnF2.Name = "btnF2";
            btnF2.NormalImage = null;
            btnF2.Size = new Size(33, 33);
            btnF2.SizeMode = PictureBoxSizeMode.AutoSize;
            btnF2.TabIndex = 11;
            btnF2.TabStop = false;
            btnF2.Tag = "2";
            btnF2.temptag = (byte)(10);
            btnF2.Text = "F2";
            btnF2.value = 59;
            btnF2.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnF1
            //
            btnF1.BackColor = Color.Transparent;
            btnF1.Cursor = Cursors.Hand;
            btnF1.ForeColor = Color.White;
            btnF1.id = 0;
            btnF1.Location = new Point(136, 233);
            btnF1.Name = "btnF1";
            btnF1.NormalImage = null;
            btnF1.Size = new Size(33, 33);
            btnF1.SizeMode = PictureBoxSizeMode.AutoSize;
            btnF1.TabIndex = 10;
            btnF1.TabStop = false;
            btnF1.Tag = "1";
            btnF1.temptag = (byte)(10);
            btnF1.Text = "F1";
            btnF1.value = 58;
            btnF1.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnESC
            //
            btnESC.BackColor = Color.Transparent;
            btnESC.Cursor = Cursors.Hand;
            btnESC.ForeColor = Color.White;
            btnESC.id = 0;
            btnESC.Location = new Point(57, 233);
            btnESC.Name = "btnESC";
            btnESC.NormalImage = null;
            btnESC.Size = new Size(33, 33);
            btnESC.SizeMode = PictureBoxSizeMode.AutoSize;
            btnESC.TabIndex = 9;
            btnESC.TabStop = false;
            btnESC.Tag = "0";
            btnESC.temptag = (byte)(10);
            btnESC.Text = "ESC";
            btnESC.value = 41;
            btnESC.MouseClick += new MouseEventHandler(Function_MouseClick);
            //
            // btnMin
            //
            btnMin.BackColor = Color.Transparent;
            btnMin.DownImage = Properties.Resources.最小化_红;
            btnMin.HoverBackColor = Color.Empty;
            btnMin.HoverImage = Properties.Resources.最小化_红;
            btnMin.Image = Properties.Resources.最小化_原;
            btnMin.IsSmall = false;
            btnMin.LeaveBackColor = Color.Empty;
            btnMin.Location = new Point(939, 15);
            btnMin.Name = "btnMin";
            btnMin.NormalImage = Properties.Resources.最小化_原;
            btnMin.Size = new Size(22, 21);
            btnMin.SizeMode = PictureBoxSizeMode.AutoSize;
            btnMin.TabIndex = 4;
            btnMin.TabStop = false;
            btnMin.ToolTipText = null;
            btnMin.Click += new EventHandler(btnMin_Click);
            //
            // LightMenuStrip (opened by BtnLight_MouseUp; setlan widens it for other languages)
            //
            LightMenuStrip.AutoSize = false;
            LightMenuStrip.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            LightMenuStrip.IsMarginColor = false;
            LightMenuStrip.Items.AddRange(new ToolStripItem[] { toolStripMenuItemNormal, toolStripMenuItemTipsKey });
            LightMenuStrip.Name = "LightMenuStrip";
            LightMenuStrip.Size = new Size(120, 64);
            LightMenuStrip.ThemeColor = Color.Gray;
            //
            // toolStripMenuItemNormal
            //
            toolStripMenuItemNormal.AutoSize = false;
            toolStripMenuItemNormal.ForeColor = Color.Black;
            toolStripMenuItemNormal.Name = "toolStripMenuItemNormal";
            toolStripMenuItemNormal.Size = new Size(120, 30);
            toolStripMenuItemNormal.Text = "灯光设置";
            toolStripMenuItemNormal.Click += new EventHandler(toolStripMenuItem2_Click);
            //
            // toolStripMenuItemTipsKey
            //
            toolStripMenuItemTipsKey.AutoSize = false;
            toolStripMenuItemTipsKey.ForeColor = Color.Black;
            toolStripMenuItemTipsKey.Name = "toolStripMenuItemTipsKey";
            toolStripMenuItemTipsKey.Size = new Size(120, 30);
            toolStripMenuItemTipsKey.Text = "提示灯设置";
            toolStripMenuItemTipsKey.Click += new EventHandler(toolStripMenuItem3_Click);
            //
            // contextMenuStrip1
            //
            contextMenuStrip1.IsMarginColor = false;
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { 灯光设置ToolStripMenuItem, 提示能设置ToolStripMenuItem, toolStripMenuItem2, toolStripMenuItem3 });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.ThemeColor = Color.Gray;
            //
            // toolStripMenuItem2
            //
            toolStripMenuItem2.ForeColor = Color.Black;
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(148, 24);
            toolStripMenuItem2.Text = "灯光设置";
            toolStripMenuItem2.Click += new EventHandler(toolStripMenuItem2_Click);
            //
            // toolStripMenuItem3
            //
            toolStripMenuItem3.ForeColor = Color.Black;
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(148, 24);
            toolStripMenuItem3.Text = "提示灯设置";
            toolStripMenuItem3.Click += new EventHandler(toolStripMenuItem3_Click);
            //
            // KeyBoardMain105
            //
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.DarkGray;
            BackgroundImage = Properties.Resources.GK1100_105_UI;
            // first added is in front, so picMain (the drag area) stays behind every key
            Controls.AddRange(new Control[] {
            pictureCaps, pictureBoxScoll, pictureWinlock, pictureBoxNum, labVer, labFW, pictureDecive, btn105,
            pictureBoxEx1, BtnTipsLED, btnDisable, BTNOK, ReSet, btnF7, imageButton4, imageButton3, imageButton2,
            imageButton1, BtnKeySetting, BtnProfile, BtnLight, BtnVison, btnClose, btnShiftR, btnShiftL, btnQI,
            btndowndot, btnComma, btnM, btnN, btnB, btnV, btnC, btnX, btnZ, btnReturn, btnKeyboardHook, btnPad1,
            btnSlashR, btnUp, btnPadEnter, btnPadAdd, btnPad0, btnSpace, btnCtrlR, btnCtrlL, btnCaps, btnTab,
            btnPaddot, btnRight, btnDown, btnLeft, btndadUp, btnApp, btnAltR, btnLAlt, btnWinL, btnPad3, btnPad2,
            btnPad6, btnPad5, btnPad4, btntopdot, btnSemicolon, btnL, btnK, btnJ, btnH, btnG, btnF, btnD, btnS, btnA,
            btnPad9, btnPad8, btnPad7, btnPgDn, btnEnd, btnDelete, btnBracketL, btnAn, btnP, btnO, btnI, btnU, btnY,
            btnT, btnQ, btnR, btnE, btnW, btnJian, btnChe, btnChu, btnNum, btnHome, btnIns, btnBack, btn12, btn11,
            btn0, btn9, btn8, btn7, btn6, btn5, btn4, btn3, btn2, btn1, btnUpdot, btnPause, btnScroll, btnPsc, btnF12,
            btnF11, btnF10, btnF9, btnF8, btnF6, btnF5, btnF4, btnF3, btnF2, btnF1, btnESC, btnMin, picMain });
            DoubleBuffered = true;
            Name = "KeyBoardMain105";
            Size = new Size(1001, 661);
            Load += new EventHandler(KeyBoardMain_Load);
            foreach (Control control in Controls)
            {
                (control as ISupportInitialize)?.EndInit();
            }
            LightMenuStrip.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
