/*
 * A borderless tip window whose outline is cut from a bitmap, showing a localized message and
 * title in front of other windows. The Load handler reads both texts from DeviceInfo.liCurrentLan,
 * so the English designer text is only a fallback. A left-button drag anywhere on the form moves
 * it. The OK button and the close glyph both hide the tip, and when a main window was passed in,
 * they also hide that window and set it minimized.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Common;
using JALLAVAN;


namespace JALLAVAN
{
    public class NotDeciveTips : Form
    {
        System.Drawing.Bitmap bmp;
        System.Drawing.Graphics g;

        public String MouseData = String.Empty;
        public String MsgData = String.Empty;
        public String Title = String.Empty;
        public String TxtValue = String.Empty;

        /// <summary>
        /// Main window that is hidden and minimized when the tip is dismissed. It is null after the
        /// parameterless constructor, and then only the tip hides.
        /// </summary>
        Main _main = null;

        private Common.ImageButton BtnOK;
        private PictureBoxEx pictureBoxEx1;
        private System.Windows.Forms.Label label1;
        private System.Drawing.Color _BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public NotDeciveTips()
        {
            InitializeComponent();
        }
        ~NotDeciveTips()
        {
        }
        public NotDeciveTips(Main main)
        {
            InitializeComponent();
            _main = main;
        }
        
        #region 自定义函数

        private void Other_Load(object sender, EventArgs e)
        {
            // Clips the form to the shape of the same NotFunction image used as its
            // BackgroundImage, so the borderless window takes that outline.
            BitmapRegion.CreateControlRegion(this, new Bitmap(JALLAVAN.Properties.Resources.NotFunction));

            // Entry 111 of the current language table becomes the message and entry 116 the window
            // title, replacing the designer's English text.
            label1.Text = DeviceInfo.liCurrentLan[111];

            // Replaces the designer font with the configured font name, keeping the size and
            // weight.
            label1.Font = new System.Drawing.Font(DeviceInfo._fontname, 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            Text = DeviceInfo.liCurrentLan[116];
            TopMost = true;
        }



        #endregion

        #region winfrom自带事件

     

        private void Other_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button drags. Releasing capture and sending 0x112 to this window is
            // the usual way to let the user move a window that has no title bar.
            if (MouseButtons.Left == e.Button)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, 0x112, 0xF011, 0);
            }
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
   
        /// <summary>
        /// Hide, not Close, so this instance can be shown again later. DialogResult ends a modal
        /// showing, which gives the owner back its input; a modeless tip is only hidden.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Hide();

            if (_main != null)
            {
                _main.Hide();
                _main.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// The close glyph does exactly what OK does, so a change to one handler should be copied
        /// to the other.
        /// </summary>
        private void pictureBoxEx1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Hide();

            if (_main != null)
            {
                _main.Hide();
                _main.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotDeciveTips));
            this.BtnOK = new Common.ImageButton();
            this.pictureBoxEx1 = new Common.PictureBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.BtnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnOK
            // 
            this.BtnOK.action = 0;
            this.BtnOK.BackColor = System.Drawing.Color.Transparent;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.BtnOK.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            this.BtnOK.flag = 0;
            this.BtnOK.ForeColor = System.Drawing.Color.White;
            this.BtnOK.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            this.BtnOK.id = 0;
            this.BtnOK.IsSmall = false;
            this.BtnOK.Location = new System.Drawing.Point(146, 105);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
            this.BtnOK.Size = new System.Drawing.Size(77, 28);
            this.BtnOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.BtnOK.TabIndex = 128;
            this.BtnOK.TabStop = false;
            this.BtnOK.Tag = "1";
            this.BtnOK.temptag = ((byte)(0));
            this.BtnOK.Text = "OK";
            this.BtnOK.ToolTipText = null;
            this.BtnOK.value = 0;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // pictureBoxEx1
            // 
            this.pictureBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.DownImage = JALLAVAN.Properties.Resources.KG610CloseDown;
            this.pictureBoxEx1.HoverBackColor = System.Drawing.Color.Empty;
            this.pictureBoxEx1.HoverImage = JALLAVAN.Properties.Resources.KG610CloseHover;
            this.pictureBoxEx1.Image = JALLAVAN.Properties.Resources.KG610CloseNormal;
            this.pictureBoxEx1.IsSmall = false;
            this.pictureBoxEx1.LeaveBackColor = System.Drawing.Color.Empty;
            this.pictureBoxEx1.Location = new System.Drawing.Point(327, 7);
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.NormalImage = JALLAVAN.Properties.Resources.KG610CloseNormal;
            this.pictureBoxEx1.Size = new System.Drawing.Size(19, 19);
            this.pictureBoxEx1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxEx1.TabIndex = 129;
            this.pictureBoxEx1.TabStop = false;
            this.pictureBoxEx1.ToolTipText = null;
            this.pictureBoxEx1.Click += new System.EventHandler(this.pictureBoxEx1_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.5F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(114, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 39);
            this.label1.TabIndex = 130;
            this.label1.Text = "Please connect the keyboard to your computer.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NotDeciveTips
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.BackgroundImage = JALLAVAN.Properties.Resources.NotFunction;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(352, 159);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxEx1);
            this.Controls.Add(this.BtnOK);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(352, 159);
            this.Name = "NotDeciveTips";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Other_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Other_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.BtnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
