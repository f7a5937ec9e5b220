namespace JALLAVAN
{
    partial class KeyBoardMain
    {
        private void InitializeMiddleRows()
        {
            this.btndadUp.DownImage = null;
            this.btndadUp.flag = 0;
            this.btndadUp.ForeColor = System.Drawing.Color.White;
            this.btndadUp.HoverImage = null;
            this.btndadUp.id = 0;
            this.btndadUp.IsSmall = false;
            this.btndadUp.Location = new System.Drawing.Point(703, 400);
            this.btndadUp.Name = "btndadUp";
            this.btndadUp.NormalImage = null;
            this.btndadUp.Size = new System.Drawing.Size(33, 33);
            this.btndadUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btndadUp.TabIndex = 101;
            this.btndadUp.TabStop = false;
            this.btndadUp.Tag = "87";
            this.btndadUp.temptag = ((byte)(10));
            this.btndadUp.Text = "↑";
            this.btndadUp.ToolTipText = null;
            this.btndadUp.value = 82;
            this.btndadUp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnApp
            // 
            this.btnApp.action = 0;
            this.btnApp.BackColor = System.Drawing.Color.Transparent;
            this.btnApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnApp.DownImage = null;
            this.btnApp.flag = 0;
            this.btnApp.ForeColor = System.Drawing.Color.White;
            this.btnApp.HoverImage = null;
            this.btnApp.id = 0;
            this.btnApp.IsSmall = false;
            this.btnApp.Location = new System.Drawing.Point(558, 440);
            this.btnApp.Name = "btnApp";
            this.btnApp.NormalImage = null;
            this.btnApp.Size = new System.Drawing.Size(40, 33);
            this.btnApp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnApp.TabIndex = 100;
            this.btnApp.TabStop = false;
            this.btnApp.Tag = "100";
            this.btnApp.temptag = ((byte)(10));
            this.btnApp.Text = "APP";
            this.btnApp.ToolTipText = null;
            this.btnApp.value = 101;
            this.btnApp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnAltR
            // 
            this.btnAltR.action = 0;
            this.btnAltR.BackColor = System.Drawing.Color.Transparent;
            this.btnAltR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAltR.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAltR.DownImage = null;
            this.btnAltR.flag = 0;
            this.btnAltR.ForeColor = System.Drawing.Color.White;
            this.btnAltR.HoverImage = null;
            this.btnAltR.id = 0;
            this.btnAltR.IsSmall = false;
            this.btnAltR.Location = new System.Drawing.Point(457, 440);
            this.btnAltR.Name = "btnAltR";
            this.btnAltR.NormalImage = null;
            this.btnAltR.Size = new System.Drawing.Size(42, 33);
            this.btnAltR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnAltR.TabIndex = 99;
            this.btnAltR.TabStop = false;
            this.btnAltR.Tag = "99";
            this.btnAltR.temptag = ((byte)(10));
            this.btnAltR.Text = "ALT";
            this.btnAltR.ToolTipText = null;
            this.btnAltR.value = 182;
            this.btnAltR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnLAlt
            // 
            this.btnLAlt.action = 0;
            this.btnLAlt.BackColor = System.Drawing.Color.Transparent;
            this.btnLAlt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLAlt.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLAlt.DownImage = null;
            this.btnLAlt.flag = 0;
            this.btnLAlt.ForeColor = System.Drawing.Color.White;
            this.btnLAlt.HoverImage = null;
            this.btnLAlt.id = 0;
            this.btnLAlt.IsSmall = false;
            this.btnLAlt.Location = new System.Drawing.Point(159, 440);
            this.btnLAlt.Name = "btnLAlt";
            this.btnLAlt.NormalImage = null;
            this.btnLAlt.Size = new System.Drawing.Size(42, 33);
            this.btnLAlt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnLAlt.TabIndex = 95;
            this.btnLAlt.TabStop = false;
            this.btnLAlt.Tag = "94";
            this.btnLAlt.temptag = ((byte)(10));
            this.btnLAlt.Text = "ALT";
            this.btnLAlt.ToolTipText = null;
            this.btnLAlt.value = 178;
            this.btnLAlt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnWinL
            // 
            this.btnWinL.action = 0;
            this.btnWinL.BackColor = System.Drawing.Color.Transparent;
            this.btnWinL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWinL.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnWinL.DownImage = null;
            this.btnWinL.flag = 0;
            this.btnWinL.ForeColor = System.Drawing.Color.White;
            this.btnWinL.HoverImage = null;
            this.btnWinL.id = 0;
            this.btnWinL.IsSmall = false;
            this.btnWinL.Location = new System.Drawing.Point(109, 440);
            this.btnWinL.Name = "btnWinL";
            this.btnWinL.NormalImage = null;
            this.btnWinL.Size = new System.Drawing.Size(42, 33);
            this.btnWinL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnWinL.TabIndex = 94;
            this.btnWinL.TabStop = false;
            this.btnWinL.Tag = "93";
            this.btnWinL.temptag = ((byte)(10));
            this.btnWinL.Text = "WIN";
            this.btnWinL.ToolTipText = null;
            this.btnWinL.value = 179;
            this.btnWinL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnPad3
            // 
            this.btnPad3.action = 0;
            this.btnPad3.BackColor = System.Drawing.Color.Transparent;
            this.btnPad3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPad3.DownImage = null;
            this.btnPad3.flag = 0;
            this.btnPad3.ForeColor = System.Drawing.Color.White;
            this.btnPad3.HoverImage = null;
            this.btnPad3.id = 15;
            this.btnPad3.IsSmall = false;
            this.btnPad3.Location = new System.Drawing.Point(871, 400);
            this.btnPad3.Name = "btnPad3";
            this.btnPad3.NormalImage = null;
            this.btnPad3.Size = new System.Drawing.Size(33, 33);
            this.btnPad3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPad3.TabIndex = 93;
            this.btnPad3.TabStop = false;
            this.btnPad3.Tag = "90";
            this.btnPad3.temptag = ((byte)(10));
            this.btnPad3.Text = "(3)";
            this.btnPad3.ToolTipText = null;
            this.btnPad3.value = 91;
            this.btnPad3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnPad2
            // 
            this.btnPad2.action = 0;
            this.btnPad2.BackColor = System.Drawing.Color.Transparent;
            this.btnPad2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPad2.DownImage = null;
            this.btnPad2.flag = 0;
            this.btnPad2.ForeColor = System.Drawing.Color.White;
            this.btnPad2.HoverImage = null;
            this.btnPad2.id = 22;
            this.btnPad2.IsSmall = false;
            this.btnPad2.Location = new System.Drawing.Point(831, 400);
            this.btnPad2.Name = "btnPad2";
            this.btnPad2.NormalImage = null;
            this.btnPad2.Size = new System.Drawing.Size(33, 33);
            this.btnPad2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPad2.TabIndex = 92;
            this.btnPad2.TabStop = false;
            this.btnPad2.Tag = "89";
            this.btnPad2.temptag = ((byte)(10));
            this.btnPad2.Text = "(2)";
            this.btnPad2.ToolTipText = null;
            this.btnPad2.value = 90;
            this.btnPad2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnPad6
            // 
            this.btnPad6.action = 0;
            this.btnPad6.BackColor = System.Drawing.Color.Transparent;
            this.btnPad6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPad6.DownImage = null;
            this.btnPad6.flag = 0;
            this.btnPad6.ForeColor = System.Drawing.Color.White;
            this.btnPad6.HoverImage = null;
            this.btnPad6.id = 0;
            this.btnPad6.IsSmall = false;
            this.btnPad6.Location = new System.Drawing.Point(871, 362);
            this.btnPad6.Name = "btnPad6";
            this.btnPad6.NormalImage = null;
            this.btnPad6.Size = new System.Drawing.Size(33, 33);
            this.btnPad6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPad6.TabIndex = 79;
            this.btnPad6.TabStop = false;
            this.btnPad6.Tag = "73";
            this.btnPad6.temptag = ((byte)(10));
            this.btnPad6.Text = "(6)";
            this.btnPad6.ToolTipText = null;
            this.btnPad6.value = 94;
            this.btnPad6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnPad5
            // 
            this.btnPad5.action = 0;
            this.btnPad5.BackColor = System.Drawing.Color.Transparent;
            this.btnPad5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPad5.DownImage = null;
            this.btnPad5.flag = 0;
            this.btnPad5.ForeColor = System.Drawing.Color.White;
            this.btnPad5.HoverImage = null;
            this.btnPad5.id = 0;
            this.btnPad5.IsSmall = false;
            this.btnPad5.Location = new System.Drawing.Point(831, 362);
            this.btnPad5.Name = "btnPad5";
            this.btnPad5.NormalImage = null;
            this.btnPad5.Size = new System.Drawing.Size(33, 33);
            this.btnPad5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPad5.TabIndex = 78;
            this.btnPad5.TabStop = false;
            this.btnPad5.Tag = "72";
            this.btnPad5.temptag = ((byte)(10));
            this.btnPad5.Text = "(5)";
            this.btnPad5.ToolTipText = null;
            this.btnPad5.value = 93;
            this.btnPad5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnPad4
            // 
            this.btnPad4.action = 0;
            this.btnPad4.BackColor = System.Drawing.Color.Transparent;
            this.btnPad4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPad4.DownImage = null;
            this.btnPad4.flag = 0;
            this.btnPad4.ForeColor = System.Drawing.Color.White;
            this.btnPad4.HoverImage = null;
            this.btnPad4.id = 0;
            this.btnPad4.IsSmall = false;
            this.btnPad4.Location = new System.Drawing.Point(791, 361);
            this.btnPad4.Name = "btnPad4";
            this.btnPad4.NormalImage = null;
            this.btnPad4.Size = new System.Drawing.Size(33, 33);
            this.btnPad4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPad4.TabIndex = 77;
            this.btnPad4.TabStop = false;
            this.btnPad4.Tag = "71";
            this.btnPad4.temptag = ((byte)(10));
            this.btnPad4.Text = "(4)";
            this.btnPad4.ToolTipText = null;
            this.btnPad4.value = 92;
            this.btnPad4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btntopdot
            // 
            this.btntopdot.action = 0;
            this.btntopdot.BackColor = System.Drawing.Color.Transparent;
            this.btntopdot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btntopdot.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btntopdot.DownImage = null;
            this.btntopdot.flag = 0;
            this.btntopdot.ForeColor = System.Drawing.Color.White;
            this.btntopdot.HoverImage = null;
            this.btntopdot.id = 0;
            this.btntopdot.IsSmall = false;
            this.btntopdot.Location = new System.Drawing.Point(525, 361);
            this.btntopdot.Name = "btntopdot";
            this.btntopdot.NormalImage = null;
            this.btntopdot.Size = new System.Drawing.Size(33, 33);
            this.btntopdot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btntopdot.TabIndex = 75;
            this.btntopdot.TabStop = false;
            this.btntopdot.Tag = "69";
            this.btntopdot.temptag = ((byte)(10));
            this.btntopdot.Text = "\'";
            this.btntopdot.ToolTipText = null;
            this.btntopdot.value = 52;
            this.btntopdot.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnSemicolon
            // 
            this.btnSemicolon.action = 0;
            this.btnSemicolon.BackColor = System.Drawing.Color.Transparent;
            this.btnSemicolon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSemicolon.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSemicolon.DownImage = null;
            this.btnSemicolon.flag = 0;
            this.btnSemicolon.ForeColor = System.Drawing.Color.White;
            this.btnSemicolon.HoverImage = null;
            this.btnSemicolon.id = 36;
            this.btnSemicolon.IsSmall = false;
            this.btnSemicolon.Location = new System.Drawing.Point(486, 361);
            this.btnSemicolon.Name = "btnSemicolon";
            this.btnSemicolon.NormalImage = null;
            this.btnSemicolon.Size = new System.Drawing.Size(33, 33);
            this.btnSemicolon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSemicolon.TabIndex = 74;
            this.btnSemicolon.TabStop = false;
            this.btnSemicolon.Tag = "68";
            this.btnSemicolon.temptag = ((byte)(10));
            this.btnSemicolon.Text = ";";
            this.btnSemicolon.ToolTipText = null;
            this.btnSemicolon.value = 51;
            this.btnSemicolon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnL
            // 
            this.btnL.action = 0;
            this.btnL.BackColor = System.Drawing.Color.Transparent;
            this.btnL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnL.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnL.DownImage = null;
            this.btnL.flag = 0;
            this.btnL.ForeColor = System.Drawing.Color.White;
            this.btnL.HoverImage = null;
            this.btnL.id = 0;
            this.btnL.IsSmall = false;
            this.btnL.Location = new System.Drawing.Point(446, 361);
            this.btnL.Name = "btnL";
            this.btnL.NormalImage = null;
            this.btnL.Size = new System.Drawing.Size(33, 33);
            this.btnL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnL.TabIndex = 73;
            this.btnL.TabStop = false;
            this.btnL.Tag = "67";
            this.btnL.temptag = ((byte)(10));
            this.btnL.Text = "L";
            this.btnL.ToolTipText = null;
            this.btnL.value = 15;
            this.btnL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnK
            // 
            this.btnK.action = 0;
            this.btnK.BackColor = System.Drawing.Color.Transparent;
            this.btnK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnK.DownImage = null;
            this.btnK.flag = 0;
            this.btnK.ForeColor = System.Drawing.Color.White;
            this.btnK.HoverImage = null;
            this.btnK.id = 0;
            this.btnK.IsSmall = false;
            this.btnK.Location = new System.Drawing.Point(406, 361);
            this.btnK.Name = "btnK";
            this.btnK.NormalImage = null;
            this.btnK.Size = new System.Drawing.Size(33, 33);
            this.btnK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnK.TabIndex = 72;
            this.btnK.TabStop = false;
            this.btnK.Tag = "66";
            this.btnK.temptag = ((byte)(10));
            this.btnK.Text = "K";
            this.btnK.ToolTipText = null;
            this.btnK.value = 14;
            this.btnK.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnJ
            // 
            this.btnJ.action = 0;
            this.btnJ.BackColor = System.Drawing.Color.Transparent;
            this.btnJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJ.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnJ.DownImage = null;
            this.btnJ.flag = 0;
            this.btnJ.ForeColor = System.Drawing.Color.White;
            this.btnJ.HoverImage = null;
            this.btnJ.id = 0;
            this.btnJ.IsSmall = false;
            this.btnJ.Location = new System.Drawing.Point(366, 361);
            this.btnJ.Name = "btnJ";
            this.btnJ.NormalImage = null;
            this.btnJ.Size = new System.Drawing.Size(33, 33);
            this.btnJ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnJ.TabIndex = 71;
            this.btnJ.TabStop = false;
            this.btnJ.Tag = "65";
            this.btnJ.temptag = ((byte)(10));
            this.btnJ.Text = "J";
            this.btnJ.ToolTipText = null;
            this.btnJ.value = 13;
            this.btnJ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnH
            // 
            this.btnH.action = 0;
            this.btnH.BackColor = System.Drawing.Color.Transparent;
            this.btnH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnH.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnH.DownImage = null;
            this.btnH.flag = 0;
            this.btnH.ForeColor = System.Drawing.Color.White;
            this.btnH.HoverImage = null;
            this.btnH.id = 0;
            this.btnH.IsSmall = false;
            this.btnH.Location = new System.Drawing.Point(326, 361);
            this.btnH.Name = "btnH";
            this.btnH.NormalImage = null;
            this.btnH.Size = new System.Drawing.Size(33, 33);
            this.btnH.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnH.TabIndex = 70;
            this.btnH.TabStop = false;
            this.btnH.Tag = "65";
            this.btnH.temptag = ((byte)(10));
            this.btnH.Text = "H";
            this.btnH.ToolTipText = null;
            this.btnH.value = 11;
            this.btnH.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnG
            // 
            this.btnG.action = 0;
            this.btnG.BackColor = System.Drawing.Color.Transparent;
            this.btnG.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnG.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnG.DownImage = null;
            this.btnG.flag = 0;
            this.btnG.ForeColor = System.Drawing.Color.White;
            this.btnG.HoverImage = null;
            this.btnG.id = 0;
            this.btnG.IsSmall = false;
            this.btnG.Location = new System.Drawing.Point(287, 361);
            this.btnG.Name = "btnG";
            this.btnG.NormalImage = null;
            this.btnG.Size = new System.Drawing.Size(33, 33);
            this.btnG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnG.TabIndex = 69;
            this.btnG.TabStop = false;
            this.btnG.Tag = "64";
            this.btnG.temptag = ((byte)(10));
            this.btnG.Text = "G";
            this.btnG.ToolTipText = null;
            this.btnG.value = 10;
            this.btnG.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnF
            // 
            this.btnF.action = 0;
            this.btnF.BackColor = System.Drawing.Color.Transparent;
            this.btnF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnF.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnF.DownImage = null;
            this.btnF.flag = 0;
            this.btnF.ForeColor = System.Drawing.Color.White;
            this.btnF.HoverImage = null;
            this.btnF.id = 0;
            this.btnF.IsSmall = false;
            this.btnF.Location = new System.Drawing.Point(247, 361);
            this.btnF.Name = "btnF";
            this.btnF.NormalImage = null;
            this.btnF.Size = new System.Drawing.Size(33, 33);
            this.btnF.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnF.TabIndex = 68;
            this.btnF.TabStop = false;
            this.btnF.Tag = "63";
            this.btnF.temptag = ((byte)(10));
            this.btnF.Text = "F";
            this.btnF.ToolTipText = null;
            this.btnF.value = 9;
            this.btnF.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnD
            // 
            this.btnD.action = 0;
            this.btnD.BackColor = System.Drawing.Color.Transparent;
            this.btnD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnD.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnD.DownImage = null;
            this.btnD.flag = 0;
            this.btnD.ForeColor = System.Drawing.Color.White;
            this.btnD.HoverImage = null;
            this.btnD.id = 0;
            this.btnD.IsSmall = false;
            this.btnD.Location = new System.Drawing.Point(206, 361);
            this.btnD.Name = "btnD";
            this.btnD.NormalImage = null;
            this.btnD.Size = new System.Drawing.Size(33, 33);
            this.btnD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnD.TabIndex = 67;
            this.btnD.TabStop = false;
            this.btnD.Tag = "62";
            this.btnD.temptag = ((byte)(10));
            this.btnD.Text = "D";
            this.btnD.ToolTipText = null;
            this.btnD.value = 7;
            this.btnD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnS
            // 
            this.btnS.action = 0;
            this.btnS.BackColor = System.Drawing.Color.Transparent;
            this.btnS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnS.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnS.DownImage = null;
            this.btnS.flag = 0;
            this.btnS.ForeColor = System.Drawing.Color.White;
            this.btnS.HoverImage = null;
            this.btnS.id = 0;
            this.btnS.IsSmall = false;
            this.btnS.Location = new System.Drawing.Point(166, 361);
            this.btnS.Name = "btnS";
            this.btnS.NormalImage = null;
            this.btnS.Size = new System.Drawing.Size(33, 33);
            this.btnS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnS.TabIndex = 66;
            this.btnS.TabStop = false;
            this.btnS.Tag = "61";
            this.btnS.temptag = ((byte)(10));
            this.btnS.Text = "S";
            this.btnS.ToolTipText = null;
            this.btnS.value = 22;
            this.btnS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnA
            // 
            this.btnA.action = 0;
            this.btnA.BackColor = System.Drawing.Color.Transparent;
            this.btnA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnA.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnA.DownImage = null;
            this.btnA.flag = 0;
            this.btnA.ForeColor = System.Drawing.Color.White;
            this.btnA.HoverImage = null;
            this.btnA.id = 0;
            this.btnA.IsSmall = false;
            this.btnA.Location = new System.Drawing.Point(127, 361);
            this.btnA.Name = "btnA";
            this.btnA.NormalImage = null;
            this.btnA.Size = new System.Drawing.Size(33, 33);
            this.btnA.TabIndex = 65;
            this.btnA.TabStop = false;
            this.btnA.Tag = "60";
            this.btnA.temptag = ((byte)(10));
            this.btnA.Text = "A";
            this.btnA.ToolTipText = null;
            this.btnA.value = 4;
            this.btnA.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnPad9
            // 
            this.btnPad9.action = 0;
            this.btnPad9.BackColor = System.Drawing.Color.Transparent;
            this.btnPad9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPad9.DownImage = null;
            this.btnPad9.flag = 0;
            this.btnPad9.ForeColor = System.Drawing.Color.White;
            this.btnPad9.HoverImage = null;
            this.btnPad9.id = 14;
            this.btnPad9.IsSmall = false;
            this.btnPad9.Location = new System.Drawing.Point(871, 320);
            this.btnPad9.Name = "btnPad9";
            this.btnPad9.NormalImage = null;
            this.btnPad9.Size = new System.Drawing.Size(33, 33);
            this.btnPad9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPad9.TabIndex = 64;
            this.btnPad9.TabStop = false;
            this.btnPad9.Tag = "57";
            this.btnPad9.temptag = ((byte)(10));
            this.btnPad9.Text = "(9)";
            this.btnPad9.ToolTipText = null;
            this.btnPad9.value = 97;
            this.btnPad9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnPad8
            // 
            this.btnPad8.action = 0;
            this.btnPad8.BackColor = System.Drawing.Color.Transparent;
            this.btnPad8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPad8.DownImage = null;
            this.btnPad8.flag = 0;
            this.btnPad8.ForeColor = System.Drawing.Color.White;
            this.btnPad8.HoverImage = null;
            this.btnPad8.id = 5;
            this.btnPad8.IsSmall = false;
            this.btnPad8.Location = new System.Drawing.Point(831, 322);
            this.btnPad8.Name = "btnPad8";
            this.btnPad8.NormalImage = null;
            this.btnPad8.Size = new System.Drawing.Size(33, 33);
            this.btnPad8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPad8.TabIndex = 63;
            this.btnPad8.TabStop = false;
            this.btnPad8.Tag = "56";
            this.btnPad8.temptag = ((byte)(10));
            this.btnPad8.Text = "(8)";
            this.btnPad8.ToolTipText = null;
            this.btnPad8.value = 96;
            this.btnPad8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnPad7
            // 
            this.btnPad7.action = 0;
            this.btnPad7.BackColor = System.Drawing.Color.Transparent;
            this.btnPad7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPad7.DownImage = null;
            this.btnPad7.flag = 0;
            this.btnPad7.ForeColor = System.Drawing.Color.White;
            this.btnPad7.HoverImage = null;
            this.btnPad7.id = 13;
            this.btnPad7.IsSmall = false;
            this.btnPad7.Location = new System.Drawing.Point(791, 322);
            this.btnPad7.Name = "btnPad7";
            this.btnPad7.NormalImage = null;
            this.btnPad7.Size = new System.Drawing.Size(33, 33);
            this.btnPad7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPad7.TabIndex = 62;
            this.btnPad7.TabStop = false;
            this.btnPad7.Tag = "55";
            this.btnPad7.temptag = ((byte)(10));
            this.btnPad7.Text = "(7)";
            this.btnPad7.ToolTipText = null;
            this.btnPad7.value = 95;
            this.btnPad7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnPgDn
            // 
            this.btnPgDn.action = 0;
            this.btnPgDn.BackColor = System.Drawing.Color.Transparent;
            this.btnPgDn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPgDn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPgDn.DownImage = null;
            this.btnPgDn.flag = 0;
            this.btnPgDn.ForeColor = System.Drawing.Color.White;
            this.btnPgDn.HoverImage = null;
            this.btnPgDn.id = 21;
            this.btnPgDn.IsSmall = false;
            this.btnPgDn.Location = new System.Drawing.Point(743, 321);
            this.btnPgDn.Name = "btnPgDn";
            this.btnPgDn.NormalImage = null;
            this.btnPgDn.Size = new System.Drawing.Size(33, 33);
            this.btnPgDn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPgDn.TabIndex = 61;
            this.btnPgDn.TabStop = false;
            this.btnPgDn.Tag = "54";
            this.btnPgDn.temptag = ((byte)(10));
            this.btnPgDn.Text = "PD";
            this.btnPgDn.ToolTipText = null;
            this.btnPgDn.value = 78;
            this.btnPgDn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnEnd
            // 
            this.btnEnd.action = 0;
            this.btnEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEnd.DownImage = null;
            this.btnEnd.flag = 0;
            this.btnEnd.ForeColor = System.Drawing.Color.White;
            this.btnEnd.HoverImage = null;
            this.btnEnd.id = 29;
            this.btnEnd.IsSmall = false;
            this.btnEnd.Location = new System.Drawing.Point(704, 320);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.NormalImage = null;
            this.btnEnd.Size = new System.Drawing.Size(33, 33);
            this.btnEnd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnEnd.TabIndex = 60;
            this.btnEnd.TabStop = false;
            this.btnEnd.Tag = "53";
            this.btnEnd.temptag = ((byte)(10));
            this.btnEnd.Text = "END";
            this.btnEnd.ToolTipText = null;
            this.btnEnd.value = 77;
            this.btnEnd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnDelete
            // 
            this.btnDelete.action = 0;
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDelete.DownImage = null;
            this.btnDelete.flag = 0;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.HoverImage = null;
            this.btnDelete.id = 0;
            this.btnDelete.IsSmall = false;
            this.btnDelete.Location = new System.Drawing.Point(663, 321);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormalImage = null;
            this.btnDelete.Size = new System.Drawing.Size(33, 33);
            this.btnDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnDelete.TabIndex = 59;
            this.btnDelete.TabStop = false;
            this.btnDelete.Tag = "52";
            this.btnDelete.temptag = ((byte)(10));
            this.btnDelete.Text = "DEL";
            this.btnDelete.ToolTipText = null;
            this.btnDelete.value = 76;
            this.btnDelete.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnBracketL
            // 
            this.btnBracketL.action = 0;
            this.btnBracketL.BackColor = System.Drawing.Color.Transparent;
            this.btnBracketL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBracketL.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBracketL.DownImage = null;
            this.btnBracketL.flag = 0;
            this.btnBracketL.ForeColor = System.Drawing.Color.White;
            this.btnBracketL.HoverImage = null;
            this.btnBracketL.id = 3;
            this.btnBracketL.IsSmall = false;
            this.btnBracketL.Location = new System.Drawing.Point(556, 320);
            this.btnBracketL.Name = "btnBracketL";
            this.btnBracketL.NormalImage = null;
            this.btnBracketL.Size = new System.Drawing.Size(33, 33);
            this.btnBracketL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnBracketL.TabIndex = 58;
            this.btnBracketL.TabStop = false;
            this.btnBracketL.Tag = "50";
            this.btnBracketL.temptag = ((byte)(10));
            this.btnBracketL.Text = "]";
            this.btnBracketL.ToolTipText = null;
            this.btnBracketL.value = 48;
            this.btnBracketL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnAn
            // 
            this.btnAn.action = 0;
            this.btnAn.BackColor = System.Drawing.Color.Transparent;
            this.btnAn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAn.DownImage = null;
            this.btnAn.flag = 0;
            this.btnAn.ForeColor = System.Drawing.Color.White;
            this.btnAn.HoverImage = null;
            this.btnAn.id = 11;
            this.btnAn.IsSmall = false;
            this.btnAn.Location = new System.Drawing.Point(516, 320);
            this.btnAn.Name = "btnAn";
            this.btnAn.NormalImage = null;
            this.btnAn.Size = new System.Drawing.Size(33, 33);
            this.btnAn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnAn.TabIndex = 57;
            this.btnAn.TabStop = false;
            this.btnAn.Tag = "49";
            this.btnAn.temptag = ((byte)(10));
            this.btnAn.Text = "[";
            this.btnAn.ToolTipText = null;
            this.btnAn.value = 47;
            this.btnAn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnP
            // 
            this.btnP.action = 0;
            this.btnP.BackColor = System.Drawing.Color.Transparent;
            this.btnP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnP.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnP.DownImage = null;
            this.btnP.flag = 0;
            this.btnP.ForeColor = System.Drawing.Color.White;
            this.btnP.HoverImage = null;
            this.btnP.id = 19;
            this.btnP.IsSmall = false;
            this.btnP.Location = new System.Drawing.Point(476, 320);
            this.btnP.Name = "btnP";
            this.btnP.NormalImage = null;
            this.btnP.Size = new System.Drawing.Size(33, 33);
            this.btnP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnP.TabIndex = 56;
            this.btnP.TabStop = false;
            this.btnP.Tag = "48";
            this.btnP.temptag = ((byte)(10));
            this.btnP.Text = "P";
            this.btnP.ToolTipText = null;
            this.btnP.value = 19;
            this.btnP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnO
            // 
            this.btnO.action = 0;
            this.btnO.BackColor = System.Drawing.Color.Transparent;
            this.btnO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnO.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnO.DownImage = null;
            this.btnO.flag = 0;
            this.btnO.ForeColor = System.Drawing.Color.White;
            this.btnO.HoverImage = null;
            this.btnO.id = 27;
            this.btnO.IsSmall = false;
            this.btnO.Location = new System.Drawing.Point(436, 320);
            this.btnO.Name = "btnO";
            this.btnO.NormalImage = null;
            this.btnO.Size = new System.Drawing.Size(33, 33);
            this.btnO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnO.TabIndex = 55;
            this.btnO.TabStop = false;
            this.btnO.Tag = "47";
            this.btnO.temptag = ((byte)(10));
            this.btnO.Text = "O";
            this.btnO.ToolTipText = null;
            this.btnO.value = 18;
            this.btnO.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnI
            // 
            this.btnI.action = 0;
            this.btnI.BackColor = System.Drawing.Color.Transparent;
            this.btnI.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnI.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnI.DownImage = null;
            this.btnI.flag = 0;
            this.btnI.ForeColor = System.Drawing.Color.White;
            this.btnI.HoverImage = null;
            this.btnI.id = 35;
            this.btnI.IsSmall = false;
            this.btnI.Location = new System.Drawing.Point(396, 320);
            this.btnI.Name = "btnI";
            this.btnI.NormalImage = null;
            this.btnI.Size = new System.Drawing.Size(33, 33);
            this.btnI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnI.TabIndex = 54;
            this.btnI.TabStop = false;
            this.btnI.Tag = "46";
            this.btnI.temptag = ((byte)(10));
            this.btnI.Text = "I";
            this.btnI.ToolTipText = null;
            this.btnI.value = 12;
            this.btnI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnU
            // 
            this.btnU.action = 0;
            this.btnU.BackColor = System.Drawing.Color.Transparent;
            this.btnU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnU.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnU.DownImage = null;
            this.btnU.flag = 0;
            this.btnU.ForeColor = System.Drawing.Color.White;
            this.btnU.HoverImage = null;
            this.btnU.id = 0;
            this.btnU.IsSmall = false;
            this.btnU.Location = new System.Drawing.Point(356, 320);
            this.btnU.Name = "btnU";
            this.btnU.NormalImage = null;
            this.btnU.Size = new System.Drawing.Size(33, 33);
            this.btnU.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnU.TabIndex = 53;
            this.btnU.TabStop = false;
            this.btnU.Tag = "45";
            this.btnU.temptag = ((byte)(10));
            this.btnU.Text = "U";
            this.btnU.ToolTipText = null;
            this.btnU.value = 24;
            this.btnU.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnY
            // 
            this.btnY.action = 0;
            this.btnY.BackColor = System.Drawing.Color.Transparent;
            this.btnY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnY.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnY.DownImage = null;
            this.btnY.flag = 0;
            this.btnY.ForeColor = System.Drawing.Color.White;
            this.btnY.HoverImage = null;
            this.btnY.id = 0;
            this.btnY.IsSmall = false;
            this.btnY.Location = new System.Drawing.Point(316, 320);
            this.btnY.Name = "btnY";
            this.btnY.NormalImage = null;
            this.btnY.Size = new System.Drawing.Size(33, 33);
            this.btnY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnY.TabIndex = 52;
            this.btnY.TabStop = false;
            this.btnY.Tag = "44";
            this.btnY.temptag = ((byte)(10));
            this.btnY.Text = "Y";
            this.btnY.ToolTipText = null;
            this.btnY.value = 28;
            this.btnY.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnT
            // 
            this.btnT.action = 0;
            this.btnT.BackColor = System.Drawing.Color.Transparent;
            this.btnT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnT.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnT.DownImage = null;
            this.btnT.flag = 0;
            this.btnT.ForeColor = System.Drawing.Color.White;
            this.btnT.HoverImage = null;
            this.btnT.id = 0;
            this.btnT.IsSmall = false;
            this.btnT.Location = new System.Drawing.Point(276, 320);
            this.btnT.Name = "btnT";
            this.btnT.NormalImage = null;
            this.btnT.Size = new System.Drawing.Size(33, 33);
            this.btnT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnT.TabIndex = 51;
            this.btnT.TabStop = false;
            this.btnT.Tag = "43";
            this.btnT.temptag = ((byte)(10));
            this.btnT.Text = "T";
            this.btnT.ToolTipText = null;
            this.btnT.value = 23;
            this.btnT.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnQ
            // 
            this.btnQ.action = 0;
            this.btnQ.BackColor = System.Drawing.Color.Transparent;
            this.btnQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQ.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQ.DownImage = null;
            this.btnQ.flag = 0;
            this.btnQ.ForeColor = System.Drawing.Color.White;
            this.btnQ.HoverImage = null;
            this.btnQ.id = 0;
            this.btnQ.IsSmall = false;
            this.btnQ.Location = new System.Drawing.Point(117, 320);
            this.btnQ.Name = "btnQ";
            this.btnQ.NormalImage = null;
            this.btnQ.Size = new System.Drawing.Size(33, 33);
            this.btnQ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnQ.TabIndex = 50;
            this.btnQ.TabStop = false;
            this.btnQ.Tag = "0";
            this.btnQ.temptag = ((byte)(10));
            this.btnQ.Text = "Q";
            this.btnQ.ToolTipText = null;
            this.btnQ.value = 20;
            this.btnQ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnR
            // 
            this.btnR.action = 0;
            this.btnR.BackColor = System.Drawing.Color.Transparent;
            this.btnR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnR.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnR.DownImage = null;
            this.btnR.flag = 0;
            this.btnR.ForeColor = System.Drawing.Color.White;
            this.btnR.HoverImage = null;
            this.btnR.id = 0;
            this.btnR.IsSmall = false;
            this.btnR.Location = new System.Drawing.Point(237, 320);
            this.btnR.Name = "btnR";
            this.btnR.NormalImage = null;
            this.btnR.Size = new System.Drawing.Size(33, 33);
            this.btnR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnR.TabIndex = 49;
            this.btnR.TabStop = false;
            this.btnR.Tag = "42";
            this.btnR.temptag = ((byte)(10));
            this.btnR.Text = "R";
            this.btnR.ToolTipText = null;
            this.btnR.value = 21;
            this.btnR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnE
            // 
            this.btnE.action = 0;
            this.btnE.BackColor = System.Drawing.Color.Transparent;
            this.btnE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnE.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnE.DownImage = null;
            this.btnE.flag = 0;
            this.btnE.ForeColor = System.Drawing.Color.White;
            this.btnE.HoverImage = null;
            this.btnE.id = 0;
            this.btnE.IsSmall = false;
            this.btnE.Location = new System.Drawing.Point(197, 320);
            this.btnE.Name = "btnE";
            this.btnE.NormalImage = null;
            this.btnE.Size = new System.Drawing.Size(33, 33);
            this.btnE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnE.TabIndex = 48;
            this.btnE.TabStop = false;
            this.btnE.Tag = "41";
            this.btnE.temptag = ((byte)(10));
            this.btnE.Text = "E";
            this.btnE.ToolTipText = null;
            this.btnE.value = 8;
            this.btnE.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnW
            // 
            this.btnW.action = 0;
            this.btnW.BackColor = System.Drawing.Color.Transparent;
            this.btnW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnW.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnW.DownImage = null;
            this.btnW.flag = 0;
            this.btnW.ForeColor = System.Drawing.Color.White;
            this.btnW.HoverImage = null;
            this.btnW.id = 0;
            this.btnW.IsSmall = false;
            this.btnW.Location = new System.Drawing.Point(157, 320);
            this.btnW.Name = "btnW";
            this.btnW.NormalImage = null;
            this.btnW.Size = new System.Drawing.Size(33, 33);
            this.btnW.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnW.TabIndex = 47;
            this.btnW.TabStop = false;
            this.btnW.Tag = "40";
            this.btnW.temptag = ((byte)(10));
            this.btnW.Text = "W";
            this.btnW.ToolTipText = null;
            this.btnW.value = 26;
            this.btnW.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnJian
            // 
            this.btnJian.action = 0;
            this.btnJian.BackColor = System.Drawing.Color.Transparent;
            this.btnJian.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJian.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnJian.DownImage = null;
            this.btnJian.flag = 0;
            this.btnJian.ForeColor = System.Drawing.Color.White;
            this.btnJian.HoverImage = null;
            this.btnJian.id = 7;
            this.btnJian.IsSmall = false;
            this.btnJian.Location = new System.Drawing.Point(911, 281);
            this.btnJian.Name = "btnJian";
            this.btnJian.NormalImage = null;
            this.btnJian.Size = new System.Drawing.Size(33, 33);
            this.btnJian.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnJian.TabIndex = 46;
            this.btnJian.TabStop = false;
            this.btnJian.Tag = "37";
            this.btnJian.temptag = ((byte)(10));
            this.btnJian.Text = "(-)";
            this.btnJian.ToolTipText = null;
            this.btnJian.value = 86;
            this.btnJian.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnChe
            // 
            this.btnChe.action = 0;
            this.btnChe.BackColor = System.Drawing.Color.Transparent;
            this.btnChe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChe.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChe.DownImage = null;
            this.btnChe.flag = 0;
            this.btnChe.ForeColor = System.Drawing.Color.White;
            this.btnChe.HoverImage = null;
            this.btnChe.id = 4;
            this.btnChe.IsSmall = false;
            this.btnChe.Location = new System.Drawing.Point(870, 281);
            this.btnChe.Name = "btnChe";
            this.btnChe.NormalImage = null;
            this.btnChe.Size = new System.Drawing.Size(33, 33);
            this.btnChe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnChe.TabIndex = 45;
            this.btnChe.TabStop = false;
            this.btnChe.Tag = "36";
            this.btnChe.temptag = ((byte)(10));
            this.btnChe.Text = "(*)";
            this.btnChe.ToolTipText = null;
            this.btnChe.value = 85;
            this.btnChe.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Function_MouseClick);
            // 
            // btnChu
            // 
            this.btnChu.action = 0;
            this.btnChu.BackColor = System.Drawing.Color.Transparent;
            this.btnChu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChu.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChu.DownImage = null;
            this.btnChu.flag = 0;
            this.btnChu.ForeColor = System.Drawing.Color.White;
            this.btnChu.HoverImage = null;
            this.btnChu.id = 6;
            this.btnChu.IsSmall = false;
            this.btnChu.Location = new System.Drawing.Point(831, 281);
            this.btnChu.Name = "btnChu";
            this.btnChu.NormalImage = null;
            this.btnChu.Size = new System.Drawing.Size(33, 33);
            this.btnChu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnChu.TabIndex = 44;
            this.btnChu.TabStop = false;
            this.btnChu.Tag = "35";
            this.btnChu.temptag = ((byte)(10));
            this.btnChu.Text = "(/)";
        }
    }
}
