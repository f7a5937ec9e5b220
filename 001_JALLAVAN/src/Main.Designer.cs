namespace JALLAVAN
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.timerSend = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxEx1 = new Common.PictureBoxEx();
            this.tabControlEx1 = new Common.TabControlEx();
            this.GK1050Notif = new System.Windows.Forms.NotifyIcon(this.components);
            this.msp = new Common.ContextMenuStrip(this.components);
            this.最大化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).BeginInit();
            this.msp.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerSend
            // 
            this.timerSend.Interval = 800;
            this.timerSend.Tick += new System.EventHandler(this.timerSend_Tick);
            // 
            // pictureBoxEx1
            // 
            this.pictureBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxEx1.DownImage = null;
            this.pictureBoxEx1.HoverBackColor = System.Drawing.Color.Empty;
            this.pictureBoxEx1.HoverImage = null;
            this.pictureBoxEx1.IsSmall = false;
            this.pictureBoxEx1.LeaveBackColor = System.Drawing.Color.Empty;
            this.pictureBoxEx1.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.NormalImage = null;
            this.pictureBoxEx1.Size = new System.Drawing.Size(1001, 661);
            this.pictureBoxEx1.TabIndex = 0;
            this.pictureBoxEx1.TabStop = false;
            this.pictureBoxEx1.ToolTipText = null;
            // 
            // tabControlEx1
            // 
            this.tabControlEx1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlEx1.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx1.Name = "tabControlEx1";
            this.tabControlEx1.SelectedIndex = 0;
            this.tabControlEx1.Size = new System.Drawing.Size(1001, 661);
            this.tabControlEx1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlEx1.TabIndex = 1;
            // 
            // GK1050Notif
            // 
            this.GK1050Notif.ContextMenuStrip = this.msp;
            this.GK1050Notif.Icon = ((System.Drawing.Icon)(resources.GetObject("GK1050Notif.Icon")));
            this.GK1050Notif.Text = "BRIVERIA GK1100 Gaming KeyBoard";
            this.GK1050Notif.Visible = true;
            this.GK1050Notif.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MainIcon_MouseDoubleClick);
            // 
            // msp
            // 
            this.msp.AutoSize = false;
            this.msp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.msp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.msp.IsMarginColor = false;
            this.msp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.最大化ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.msp.Name = "msp";
            this.msp.Size = new System.Drawing.Size(120, 56);
            this.msp.ThemeColor = System.Drawing.Color.Gray;
            // 
            // 最大化ToolStripMenuItem
            // 
            this.最大化ToolStripMenuItem.AutoSize = false;
            this.最大化ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.最大化ToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.最大化ToolStripMenuItem.Name = "最大化ToolStripMenuItem";
            this.最大化ToolStripMenuItem.Size = new System.Drawing.Size(120, 26);
            this.最大化ToolStripMenuItem.Text = "最大化";
            this.最大化ToolStripMenuItem.Click += new System.EventHandler(this.最大化ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.AutoSize = false;
            this.退出ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.退出ToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(120, 26);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1001, 661);
            this.Controls.Add(this.tabControlEx1);
            this.Controls.Add(this.pictureBoxEx1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1001, 661);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BRIVERIA Gaming KeyBoard";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.LocationChanged += new System.EventHandler(this.Main_LocationChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Main_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).EndInit();
            this.msp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Common.PictureBoxEx pictureBoxEx1;
        private Common.TabControlEx tabControlEx1;
        private System.Windows.Forms.NotifyIcon GK1050Notif;
        private System.Windows.Forms.Timer timerSend;
        private Common.ContextMenuStrip msp;
        private System.Windows.Forms.ToolStripMenuItem 最大化ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
    }
}
