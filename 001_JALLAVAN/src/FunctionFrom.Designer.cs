namespace JALLAVAN
{
    partial class FunctionFrom
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionFrom));
            this.MacroType1 = new System.Windows.Forms.RadioButton();
            this.MacroType2 = new System.Windows.Forms.RadioButton();
            this.MacroType3 = new System.Windows.Forms.RadioButton();
            this.panelMarroType = new System.Windows.Forms.Panel();
            this.groupBoxspeed = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.myFunctoinBox = new KangCtrl.MyComboBox();
            this.myComTypeBox = new KangCtrl.MyComboBox();
            this.imageButton4 = new Common.ImageButton();
            this.imageButtontip = new Common.ImageButton();
            this.BtnSend = new Common.ImageButton();
            this.btnClose = new Common.PictureBoxEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnkeyText = new System.Windows.Forms.Label();
            this.panelMarroType.SuspendLayout();
            this.groupBoxspeed.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtontip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MacroType1
            // 
            this.MacroType1.Checked = true;
            this.MacroType1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.MacroType1.ForeColor = System.Drawing.Color.White;
            this.MacroType1.Location = new System.Drawing.Point(4, 18);
            this.MacroType1.Name = "MacroType1";
            this.MacroType1.Size = new System.Drawing.Size(172, 31);
            this.MacroType1.TabIndex = 78;
            this.MacroType1.TabStop = true;
            this.MacroType1.Text = "执行一次";
            this.MacroType1.UseVisualStyleBackColor = true;
            // 
            // MacroType2
            // 
            this.MacroType2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.MacroType2.ForeColor = System.Drawing.Color.White;
            this.MacroType2.Location = new System.Drawing.Point(4, 52);
            this.MacroType2.Name = "MacroType2";
            this.MacroType2.Size = new System.Drawing.Size(169, 50);
            this.MacroType2.TabIndex = 79;
            this.MacroType2.TabStop = true;
            this.MacroType2.Text = "按下执行";
            this.MacroType2.UseVisualStyleBackColor = true;
            // 
            // MacroType3
            // 
            this.MacroType3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.MacroType3.ForeColor = System.Drawing.Color.White;
            this.MacroType3.Location = new System.Drawing.Point(4, 105);
            this.MacroType3.Name = "MacroType3";
            this.MacroType3.Size = new System.Drawing.Size(169, 40);
            this.MacroType3.TabIndex = 80;
            this.MacroType3.TabStop = true;
            this.MacroType3.Text = "循环执行";
            this.MacroType3.UseVisualStyleBackColor = true;
            // 
            // panelMarroType
            // 
            this.panelMarroType.BackColor = System.Drawing.Color.Transparent;
            this.panelMarroType.Controls.Add(this.groupBoxspeed);
            this.panelMarroType.Location = new System.Drawing.Point(31, 287);
            this.panelMarroType.Name = "panelMarroType";
            this.panelMarroType.Size = new System.Drawing.Size(208, 177);
            this.panelMarroType.TabIndex = 81;
            // 
            // groupBoxspeed
            // 
            this.groupBoxspeed.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxspeed.Controls.Add(this.MacroType3);
            this.groupBoxspeed.Controls.Add(this.MacroType2);
            this.groupBoxspeed.Controls.Add(this.MacroType1);
            this.groupBoxspeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.groupBoxspeed.ForeColor = System.Drawing.Color.White;
            this.groupBoxspeed.Location = new System.Drawing.Point(17, 10);
            this.groupBoxspeed.Name = "groupBoxspeed";
            this.groupBoxspeed.Size = new System.Drawing.Size(182, 152);
            this.groupBoxspeed.TabIndex = 148;
            this.groupBoxspeed.TabStop = false;
            this.groupBoxspeed.Text = "执行模式";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.myFunctoinBox);
            this.panel1.Controls.Add(this.myComTypeBox);
            this.panel1.Location = new System.Drawing.Point(3, 207);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(288, 72);
            this.panel1.TabIndex = 82;
            // 
            // myFunctoinBox
            // 
            this.myFunctoinBox.BackColor = System.Drawing.Color.Black;
            this.myFunctoinBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myFunctoinBox.DropDownHeight = 250;
            this.myFunctoinBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myFunctoinBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.myFunctoinBox.ForeColor = System.Drawing.Color.White;
            this.myFunctoinBox.FormattingEnabled = true;
            this.myFunctoinBox.IntegralHeight = false;
            this.myFunctoinBox.ItemHeight = 24;
            this.myFunctoinBox.Location = new System.Drawing.Point(44, 36);
            this.myFunctoinBox.Name = "myFunctoinBox";
            this.myFunctoinBox.Size = new System.Drawing.Size(184, 30);
            this.myFunctoinBox.TabIndex = 77;
            this.myFunctoinBox.SelectedIndexChanged += new System.EventHandler(this.myFunctoinBox_SelectedIndexChanged);
            this.myFunctoinBox.DropDownClosed += new System.EventHandler(this.myFunctoinBox_DropDownClosed);
            this.myFunctoinBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.myFunctoinBox_KeyDown);
            this.myFunctoinBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.myFunctoinBox_MouseDown);
            // 
            // myComTypeBox
            // 
            this.myComTypeBox.BackColor = System.Drawing.Color.Black;
            this.myComTypeBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myComTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComTypeBox.DropDownWidth = 184;
            this.myComTypeBox.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myComTypeBox.ForeColor = System.Drawing.Color.White;
            this.myComTypeBox.FormattingEnabled = true;
            this.myComTypeBox.ItemHeight = 24;
            this.myComTypeBox.Location = new System.Drawing.Point(44, 3);
            this.myComTypeBox.Name = "myComTypeBox";
            this.myComTypeBox.Size = new System.Drawing.Size(184, 30);
            this.myComTypeBox.TabIndex = 0;
            this.myComTypeBox.SelectedIndexChanged += new System.EventHandler(this.myComTypeBox_SelectedIndexChanged);
            this.myComTypeBox.DropDownClosed += new System.EventHandler(this.myComTypeBox_DropDownClosed);
            this.myComTypeBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.myComTypeBox_KeyDown);
            // 
            // imageButton4
            // 
            this.imageButton4.action = 0;
            this.imageButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton4.DownImage = global::JALLAVAN.Properties.Resources.小_红按钮_100;
            this.imageButton4.flag = 0;
            this.imageButton4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.imageButton4.ForeColor = System.Drawing.Color.White;
            this.imageButton4.HoverImage = global::JALLAVAN.Properties.Resources.小_白按钮_100;
            this.imageButton4.id = 0;
            this.imageButton4.IsSmall = false;
            this.imageButton4.Location = new System.Drawing.Point(37, 496);
            this.imageButton4.Name = "imageButton4";
            this.imageButton4.NormalImage = global::JALLAVAN.Properties.Resources.小_原按钮_100;
            this.imageButton4.Size = new System.Drawing.Size(100, 28);
            this.imageButton4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton4.TabIndex = 75;
            this.imageButton4.TabStop = false;
            this.imageButton4.temptag = ((byte)(0));
            this.imageButton4.Text = "默认";
            this.imageButton4.ToolTipText = null;
            this.imageButton4.value = 0;
            this.imageButton4.Click += new System.EventHandler(this.imageButton4_Click);
            // 
            // imageButtontip
            // 
            this.imageButtontip.action = 0;
            this.imageButtontip.BackColor = System.Drawing.Color.Transparent;
            this.imageButtontip.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButtontip.DownImage = null;
            this.imageButtontip.flag = 0;
            this.imageButtontip.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.imageButtontip.ForeColor = System.Drawing.Color.White;
            this.imageButtontip.HoverImage = null;
            this.imageButtontip.id = 0;
            this.imageButtontip.IsSmall = false;
            this.imageButtontip.Location = new System.Drawing.Point(17, 78);
            this.imageButtontip.Name = "imageButtontip";
            this.imageButtontip.NormalImage = global::JALLAVAN.Properties.Resources.长共用主题框;
            this.imageButtontip.Size = new System.Drawing.Size(150, 27);
            this.imageButtontip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButtontip.TabIndex = 71;
            this.imageButtontip.TabStop = false;
            this.imageButtontip.temptag = ((byte)(0));
            this.imageButtontip.Text = "按键设置";
            this.imageButtontip.ToolTipText = null;
            this.imageButtontip.value = 0;
            // 
            // BtnSend
            // 
            this.BtnSend.action = 0;
            this.BtnSend.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnSend.DownImage = global::JALLAVAN.Properties.Resources.小_红按钮_100;
            this.BtnSend.flag = 0;
            this.BtnSend.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.BtnSend.ForeColor = System.Drawing.Color.White;
            this.BtnSend.HoverImage = global::JALLAVAN.Properties.Resources.小_白按钮_100;
            this.BtnSend.id = 0;
            this.BtnSend.IsSmall = false;
            this.BtnSend.Location = new System.Drawing.Point(150, 496);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.NormalImage = global::JALLAVAN.Properties.Resources.小_原按钮_100;
            this.BtnSend.Size = new System.Drawing.Size(100, 28);
            this.BtnSend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnSend.TabIndex = 69;
            this.BtnSend.TabStop = false;
            this.BtnSend.temptag = ((byte)(0));
            this.BtnSend.Text = "应用";
            this.BtnSend.ToolTipText = null;
            this.BtnSend.value = 0;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DownImage = global::JALLAVAN.Properties.Resources.KG610CloseDown;
            this.btnClose.HoverBackColor = System.Drawing.Color.Empty;
            this.btnClose.HoverImage = global::JALLAVAN.Properties.Resources.KG610CloseHover;
            this.btnClose.Image = global::JALLAVAN.Properties.Resources.KG610CloseNormal;
            this.btnClose.IsSmall = false;
            this.btnClose.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnClose.Location = new System.Drawing.Point(17, 18);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = global::JALLAVAN.Properties.Resources.KG610CloseNormal;
            this.btnClose.Size = new System.Drawing.Size(19, 19);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.TabIndex = 67;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::JALLAVAN.Properties.Resources.ASS按键_加长框;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.BtnkeyText);
            this.panel2.Location = new System.Drawing.Point(47, 182);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(184, 26);
            this.panel2.TabIndex = 83;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 23);
            this.label2.TabIndex = 85;
            this.label2.Text = "选定按键";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnkeyText
            // 
            this.BtnkeyText.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.BtnkeyText.ForeColor = System.Drawing.Color.White;
            this.BtnkeyText.Location = new System.Drawing.Point(93, 0);
            this.BtnkeyText.Name = "BtnkeyText";
            this.BtnkeyText.Size = new System.Drawing.Size(90, 23);
            this.BtnkeyText.TabIndex = 84;
            this.BtnkeyText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FunctionFrom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.BackgroundImage = global::JALLAVAN.Properties.Resources.左边主底图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(293, 661);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelMarroType);
            this.Controls.Add(this.imageButton4);
            this.Controls.Add(this.imageButtontip);
            this.Controls.Add(this.BtnSend);
            this.Controls.Add(this.btnClose);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(293, 661);
            this.MinimumSize = new System.Drawing.Size(293, 661);
            this.Name = "FunctionFrom";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FunctionFrom_FormClosing);
            this.Load += new System.EventHandler(this.Other_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FunctionFrom_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FunctionFrom_KeyPress);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Other_MouseDown);
            this.panelMarroType.ResumeLayout(false);
            this.groupBoxspeed.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtontip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.PictureBoxEx btnClose;
        private Common.ImageButton BtnSend;
        private Common.ImageButton imageButtontip;
        private Common.ImageButton imageButton4;
        private KangCtrl.MyComboBox myComTypeBox;
        private KangCtrl.MyComboBox myFunctoinBox;
        private System.Windows.Forms.RadioButton MacroType1;
        private System.Windows.Forms.RadioButton MacroType2;
        private System.Windows.Forms.RadioButton MacroType3;
        private System.Windows.Forms.Panel panelMarroType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label BtnkeyText;
        private System.Windows.Forms.GroupBox groupBoxspeed;
    }
}
