namespace JALLAVAN
{
    partial class Msgtitle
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Msgtitle));
            this.msgtxt = new System.Windows.Forms.Label();
            this.btnOK = new Common.ImageButton();
            this.btnCancel = new Common.ImageButton();
            this.imageButton2 = new Common.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).BeginInit();
            this.SuspendLayout();
            // 
            // msgtxt
            // 
            this.msgtxt.BackColor = System.Drawing.Color.Transparent;
            this.msgtxt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msgtxt.ForeColor = System.Drawing.Color.White;
            this.msgtxt.Location = new System.Drawing.Point(16, 62);
            this.msgtxt.Name = "msgtxt";
            this.msgtxt.Size = new System.Drawing.Size(309, 46);
            this.msgtxt.TabIndex = 1;
            this.msgtxt.Text = "需要提示的内容";
            this.msgtxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.msgtxt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.msgtxt_MouseDown);
            // 
            // btnOK
            // 
            this.btnOK.action = 0;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DownImage = global::JALLAVAN.Properties.Resources.小_红按钮;
            this.btnOK.flag = 0;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.HoverImage = global::JALLAVAN.Properties.Resources.小_白按钮;
            this.btnOK.id = 0;
            this.btnOK.IsSmall = false;
            this.btnOK.Location = new System.Drawing.Point(236, 129);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = global::JALLAVAN.Properties.Resources.小_原按钮;
            this.btnOK.Size = new System.Drawing.Size(77, 28);
            this.btnOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnOK.TabIndex = 64;
            this.btnOK.TabStop = false;
            this.btnOK.temptag = ((byte)(0));
            this.btnOK.Text = "确认";
            this.btnOK.ToolTipText = null;
            this.btnOK.value = 0;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.action = 0;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = global::JALLAVAN.Properties.Resources.小_红按钮;
            this.btnCancel.flag = 0;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverImage = global::JALLAVAN.Properties.Resources.小_白按钮;
            this.btnCancel.id = 0;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(139, 129);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::JALLAVAN.Properties.Resources.小_原按钮;
            this.btnCancel.Size = new System.Drawing.Size(77, 28);
            this.btnCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCancel.TabIndex = 65;
            this.btnCancel.TabStop = false;
            this.btnCancel.temptag = ((byte)(0));
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.value = 0;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imageButton2
            // 
            this.imageButton2.action = 0;
            this.imageButton2.BackColor = System.Drawing.Color.Transparent;
            this.imageButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton2.DownImage = null;
            this.imageButton2.flag = 0;
            this.imageButton2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.imageButton2.ForeColor = System.Drawing.Color.White;
            this.imageButton2.HoverImage = null;
            this.imageButton2.id = 0;
            this.imageButton2.IsSmall = false;
            this.imageButton2.Location = new System.Drawing.Point(5, 8);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.NormalImage = global::JALLAVAN.Properties.Resources.长共用主题框;
            this.imageButton2.Size = new System.Drawing.Size(150, 27);
            this.imageButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton2.TabIndex = 148;
            this.imageButton2.TabStop = false;
            this.imageButton2.temptag = ((byte)(0));
            this.imageButton2.ToolTipText = null;
            this.imageButton2.value = 0;
            // 
            // Msgtitle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.BackgroundImage = global::JALLAVAN.Properties.Resources.GK1050_提示框;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(342, 182);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.msgtxt);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(342, 182);
            this.Name = "Msgtitle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Msgtitle_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Msgtitle_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label msgtxt;
        private Common.ImageButton btnOK;
        private Common.ImageButton btnCancel;
        private Common.ImageButton imageButton2;
    }
}
