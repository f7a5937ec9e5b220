/*
 * A borderless confirmation dialog with a message, a title badge, OK and Cancel buttons and a "do
 * not show again" box. The constructors only store the texts, and Load copies them into the
 * controls and applies localized captions and fonts. Both buttons record the checkbox, set
 * DialogResult and close, so a caller using ShowDialog gets OK or Cancel back. The form can be
 * dragged from its body or its message label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace JALLAVAN
{
    public class UpdateTipsFrom : Form
    {
        /// <summary>
        /// Message text for msgtxt. Msgtitles is shown on imageButton2 as the title badge.
        /// </summary>
        public String MsgName = String.Empty;
        public String Msgtitles = String.Empty;

        private System.Windows.Forms.Label msgtxt;
        private ImageButton btnOK;
        private ImageButton btnCancel;
        private ImageButton imageButton2;
        private QQCheckBox qqCheckBoxtips;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UpdateTipsFrom( String msg, String title)
        {
            InitializeComponent();
            this.MsgName = msg;
            this.Msgtitles = title;
        }

        /// <summary>
        /// Passing false hides Cancel, leaving OK as the only choice.
        /// </summary>
        public UpdateTipsFrom(String msg, String title,Boolean show)
        {
            InitializeComponent();
            this.MsgName = msg;
            this.Msgtitles = title;

            btnCancel.Visible = show;
        }

        public UpdateTipsFrom(String msg, String title, Boolean show,Boolean ismove)
        {
            InitializeComponent();
            this.MsgName = msg;
            this.Msgtitles = title;

            btnCancel.Visible = show;
        }



        private void Msgtitle_Load(object sender, EventArgs e)
        {
            // The texts are applied here rather than in the constructor, so values assigned to the
            // public fields after construction but before showing are the ones displayed.
            ShowTxt();
            setlan();
        }

        /// <summary>
        /// Entry 95 becomes the Cancel caption, 180 the OK caption and 179 the checkbox text. The
        /// method is public, so it can be run again to relabel an open dialog.
        /// </summary>
        public void setlan()
        {
            btnCancel.Text = DeviceInfo.liCurrentLan[95];
            btnOK.Text = DeviceInfo.liCurrentLan[180];
            this.qqCheckBoxtips.Text = DeviceInfo.liCurrentLan[179];
            SetFont();
        }

        private void SetFont()
        {
            // Runtime fonts replace the designer fonts. The message shrinks from the designer's
            // 10.5 pt to 8 pt.
            msgtxt.Font = new Font(DeviceInfo._fontname, 8F, FontStyle.Bold);
            this.btnCancel.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
            this.btnOK.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
            this.imageButton2.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.qqCheckBoxtips.Font = new Font(DeviceInfo._fontname, 9.0F, FontStyle.Bold);

        }

        public void ShowTxt()
        {
            imageButton2.Text = Msgtitles;
            msgtxt.Text = MsgName;

        }

        /// <summary>
        /// The setting is written only when the box is ticked. An unticked box leaves the stored
        /// setting as it was, so this dialog can switch tips off but never back on.
        /// </summary>
        public void ISTipAgain()
        {
            if (this.qqCheckBoxtips.Checked)
            {
                MyXML.ONUpdateTips();
            }
        }

        #region 自定义事件

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The checkbox is recorded before closing, so the "do not show again" choice holds
            // whichever button is pressed. DialogResult is set first so the caller sees it after
            // Close.
            ISTipAgain();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ISTipAgain();
            // Same order as OK: record the checkbox, then return Cancel.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }


        #endregion

        #region winfrom自带事件


        /// <summary>
        /// Left-button drag on the form body moves the window, because the form has no title bar.
        /// </summary>
        private void Msgtitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, 0x112, 0xF011, 0);
            }
        }


        #endregion

        /// <summary>
        /// The message label covers much of the form and would otherwise take the mouse press, so
        /// it starts the same drag.
        /// </summary>
        private void msgtxt_MouseDown(object sender, MouseEventArgs e)
        {

            if (MouseButtons.Left == e.Button)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, 0x112, 0xF011, 0);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateTipsFrom));
            this.msgtxt = new System.Windows.Forms.Label();
            this.btnOK = new Common.ImageButton();
            this.btnCancel = new Common.ImageButton();
            this.imageButton2 = new Common.ImageButton();
            this.qqCheckBoxtips = new Common.QQCheckBox();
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
            this.msgtxt.Location = new System.Drawing.Point(8, 37);
            this.msgtxt.Name = "msgtxt";
            this.msgtxt.Size = new System.Drawing.Size(326, 68);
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
            this.btnOK.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            this.btnOK.flag = 0;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            this.btnOK.id = 0;
            this.btnOK.IsSmall = false;
            this.btnOK.Location = new System.Drawing.Point(257, 136);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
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
            this.btnCancel.DownImage = JALLAVAN.Properties.Resources.小_红按钮;
            this.btnCancel.flag = 0;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverImage = JALLAVAN.Properties.Resources.小_白按钮;
            this.btnCancel.id = 0;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(162, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = JALLAVAN.Properties.Resources.小_原按钮;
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
            this.imageButton2.NormalImage = JALLAVAN.Properties.Resources.右边_共用主题框;
            this.imageButton2.Size = new System.Drawing.Size(101, 27);
            this.imageButton2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton2.TabIndex = 148;
            this.imageButton2.TabStop = false;
            this.imageButton2.temptag = ((byte)(0));
            this.imageButton2.ToolTipText = null;
            this.imageButton2.value = 0;
            // 
            // qqCheckBoxtips
            // 
            this.qqCheckBoxtips.AutoSize = true;
            this.qqCheckBoxtips.BackColor = System.Drawing.Color.Transparent;
            this.qqCheckBoxtips.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.qqCheckBoxtips.ForeColor = System.Drawing.Color.White;
            this.qqCheckBoxtips.Location = new System.Drawing.Point(9, 109);
            this.qqCheckBoxtips.Name = "qqCheckBoxtips";
            this.qqCheckBoxtips.Size = new System.Drawing.Size(169, 21);
            this.qqCheckBoxtips.TabIndex = 149;
            this.qqCheckBoxtips.Text = "Do Not Show This Again";
            this.qqCheckBoxtips.UseVisualStyleBackColor = false;
            // 
            // UpdateTipsFrom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.BackgroundImage = JALLAVAN.Properties.Resources.GK1050_提示框;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(346, 184);
            this.Controls.Add(this.qqCheckBoxtips);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.msgtxt);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(346, 184);
            this.Name = "UpdateTipsFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Briveria";
            this.Load += new System.EventHandler(this.Msgtitle_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Msgtitle_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
