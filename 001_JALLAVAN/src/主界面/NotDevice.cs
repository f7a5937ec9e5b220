/*
 * Shown in place of the main view when no device is found, this control sets a localized message
 * and the update button's tooltip when it loads. Its image buttons act on the host form reached
 * through _handle, hiding or minimizing it, or open the update dialog. The host must set _handle
 * before any click or left-button drag, since every window action goes through it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace JALLAVAN.主界面
{
    public class NotDevice : UserControl
    {
        public IntPtr _handle;
        private Label title;
        private PictureBoxEx btnClose;
        private PictureBoxEx BtnVison;
        private PictureBoxEx BtnUpdate;
        private IContainer components = null;

        public NotDevice()
        {
            InitializeComponent();
        }

        private void NotDevice_Load(object sender, EventArgs e)
        {
            // Any language other than the three listed falls back to the English text.
            switch (DeviceInfo._CurrentLan)
            {
                case "Chinese":
                    title.Text = "没有找到设备!";
                    break;
                case "English":
                    title.Text = "Not Find Device！";
                    break;
                case "Japanese":
                    title.Text = "デバイスが接続されていません！";
                    break;
                default:
                    title.Text = "Not Find Device！";
                    break;
            }
            // Index 9 of DeviceInfo.liCurrentLan is read with no bounds check, so that list must
            // hold at least ten entries by the time this control loads.
            BtnUpdate.ToolTipText = DeviceInfo.liCurrentLan[9];
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // _handle must be the handle of the hosting Form. Otherwise the "as" cast gives null
            // here and in BtnVison_Click.
            Form form = Control.FromHandle(_handle) as Form;
            // The host form is hidden, not closed or disposed.
            form.Hide();
        }

        private void NotDevice_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                CommonClass.ReleaseCapture();
                // 274 is WM_SYSCOMMAND. It goes to the host form's handle, so a left press
                // anywhere on this control drags the whole window. Capture is released first so
                // the system can take the mouse.
                CommonClass.SendMessage(_handle, 274, 61457, 0);
            }
        }

        /// <summary>
        /// BtnUpdate's Click is wired to this handler in InitializeComponent.
        /// </summary>
        private void BtnHlep_Click(object sender, EventArgs e)
        {
            UpDateFrom upform = new UpDateFrom();
            // Blocks until the update dialog is closed.
            upform.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            upform.Dispose();
        }

        private void BtnVison_Click(object sender, EventArgs e)
        {
            Form form = Control.FromHandle(_handle) as Form;
            form.WindowState = FormWindowState.Minimized;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three buttons sit at the top right at x 965, 942 and 919, 23 pixels apart. The title
        /// text set here is replaced in NotDevice_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NotDevice));
            this.title = new Label();
            this.btnClose = new PictureBoxEx();
            this.BtnVison = new PictureBoxEx();
            this.BtnUpdate = new PictureBoxEx();
            ((ISupportInitialize)(this.btnClose)).BeginInit();
            ((ISupportInitialize)(this.BtnVison)).BeginInit();
            ((ISupportInitialize)(this.BtnUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // title
            // 
            this.title.BackColor = Color.Transparent;
            this.title.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.title.ForeColor = Color.White;
            this.title.Location = new Point(277, 133);
            this.title.Name = "title";
            this.title.Size = new Size(409, 58);
            this.title.TabIndex = 1;
            this.title.Text = "Not Function Device";
            this.title.TextAlign = ContentAlignment.MiddleCenter;
            this.title.Visible = true;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.DownImage = null;
            this.btnClose.HoverBackColor = Color.Empty;
            this.btnClose.HoverImage = ((Image)(resources.GetObject("btnClose.HoverImage")));
            this.btnClose.Image = ((Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.IsSmall = false;
            this.btnClose.LeaveBackColor = Color.Empty;
            this.btnClose.Location = new Point(965, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalImage = ((Image)(resources.GetObject("btnClose.NormalImage")));
            this.btnClose.Size = new Size(22, 21);
            this.btnClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnClose.TabIndex = 5;
            this.btnClose.TabStop = false;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // BtnVison
            // 
            this.BtnVison.BackColor = Color.Transparent;
            this.BtnVison.DownImage = JALLAVAN.Properties.Resources.KG610MinDown;
            this.BtnVison.HoverBackColor = Color.Empty;
            this.BtnVison.HoverImage = ((Image)(resources.GetObject("BtnVison.HoverImage")));
            this.BtnVison.Image = ((Image)(resources.GetObject("BtnVison.Image")));
            this.BtnVison.IsSmall = false;
            this.BtnVison.LeaveBackColor = Color.Empty;
            this.BtnVison.Location = new Point(942, 15);
            this.BtnVison.Name = "BtnVison";
            this.BtnVison.NormalImage = ((Image)(resources.GetObject("BtnVison.NormalImage")));
            this.BtnVison.Size = new Size(22, 21);
            this.BtnVison.SizeMode = PictureBoxSizeMode.AutoSize;
            this.BtnVison.TabIndex = 147;
            this.BtnVison.TabStop = false;
            this.BtnVison.ToolTipText = null;
            this.BtnVison.Click += new EventHandler(this.BtnVison_Click);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.BackColor = Color.Transparent;
            this.BtnUpdate.DownImage = null;
            this.BtnUpdate.HoverBackColor = Color.Empty;
            this.BtnUpdate.HoverImage = ((Image)(resources.GetObject("BtnUpdate.HoverImage")));
            this.BtnUpdate.Image = ((Image)(resources.GetObject("BtnUpdate.Image")));
            this.BtnUpdate.IsSmall = false;
            this.BtnUpdate.LeaveBackColor = Color.Empty;
            this.BtnUpdate.Location = new Point(919, 15);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.NormalImage = ((Image)(resources.GetObject("BtnUpdate.NormalImage")));
            this.BtnUpdate.Size = new Size(22, 21);
            this.BtnUpdate.SizeMode = PictureBoxSizeMode.AutoSize;
            this.BtnUpdate.TabIndex = 148;
            this.BtnUpdate.TabStop = false;
            this.BtnUpdate.ToolTipText = null;
            this.BtnUpdate.Click += new EventHandler(this.BtnHlep_Click);
            // 
            // NotDevice
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.DarkGray;
            this.BackgroundImage = JALLAVAN.Properties.Resources.GK1050Main;
            this.Controls.Add(this.BtnVison);
            this.Controls.Add(this.BtnUpdate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.title);
            this.DoubleBuffered = true;
            this.Name = "NotDevice";
            this.Size = new Size(1001, 661);
            this.Load += new EventHandler(this.NotDevice_Load);
            this.MouseDown += new MouseEventHandler(this.NotDevice_MouseDown);
            ((ISupportInitialize)(this.btnClose)).EndInit();
            ((ISupportInitialize)(this.BtnVison)).EndInit();
            ((ISupportInitialize)(this.BtnUpdate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
