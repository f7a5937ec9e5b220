/*
 * Dialog that shows the device's IsFKNPable flag as an on/off pair of radio buttons, and on
 * confirm writes the choice both to that shared flag and to the device as a 64-byte message. On
 * Load it first reads the flag into the radio buttons, then applies localized texts and fonts from
 * DeviceInfo. The constructors store the message and title strings and can hide Cancel. The form
 * has no border and reacts to left mouse presses through a Win32 message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using JALLAVAN.Properties;
using System.Drawing.Imaging;


namespace JALLAVAN
{
    public class DisableFrom : Form
    {
        private ImageButton btnOK;
        private ImageButton btnCancel;
        private ImageButton imageButton2;

        private RadioButton RadioBtnON;
        private RadioButton RadioBtnOff;

        /// <summary>
        /// Set by the constructors that take a message and title; the default constructor leaves
        /// both empty.
        /// </summary>
        public string MsgName = string.Empty;
        public string Msgtitles = string.Empty;

        private IContainer components = null;

        public DisableFrom(String msg, string title)
        {
            InitializeComponent();
            MsgName = msg;
            Msgtitles = title;
        }

        public DisableFrom()
        {
            InitializeComponent();
        }

        public DisableFrom(String msg, string title, bool show)
        {
            InitializeComponent();
            MsgName = msg;
            Msgtitles = title;
            // Passing false hides Cancel, so the dialog can then only be left through OK, which
            // always sends the setting.
            btnCancel.Visible = show;
        }

        public DisableFrom(String msg, string title, bool show, bool ismove)
        {
            InitializeComponent();
            MsgName = msg;
            Msgtitles = title;
            btnCancel.Visible = show;
        }
        private void Msgtitle_Load(object sender, EventArgs e)
        {
            GetDisableTpye();
            setlan();

        }

        /// <summary>
        /// Runs on Load, so exactly one radio button is checked before the user can press OK.
        /// </summary>
        public void GetDisableTpye()
        {
            if (DeviceInfo._findHidBll._myHid.IsFKNPable)
            {
                this.RadioBtnON.Checked = true;
            }
            else
            {
                this.RadioBtnOff.Checked = true;
            }
        }

        /// <summary>
        /// Texts come from the current language list by fixed index; the header and the window
        /// caption share entry 151.
        /// </summary>
        public void setlan()
        {

            this.btnCancel.Text = DeviceInfo.liCurrentLan[95];
            this.btnOK.Text = DeviceInfo.liCurrentLan[94];
            this.imageButton2.Text = DeviceInfo.liCurrentLan[151];
            this.Text = DeviceInfo.liCurrentLan[151];
            RadioBtnON.Text = DeviceInfo.liCurrentLan[152];
            RadioBtnOff.Text = DeviceInfo.liCurrentLan[153];

            SetFont();


        }

        /// <summary>
        /// Runs after setlan so the localized texts are drawn in DeviceInfo._fontname instead of
        /// the designer font.
        /// </summary>
        private void SetFont()
        {
            imageButton2.Font = new System.Drawing.Font(DeviceInfo._fontname, 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            RadioBtnON.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            RadioBtnOff.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            btnOK.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold);
            btnCancel.Font = new System.Drawing.Font(DeviceInfo._fontname, 9F, System.Drawing.FontStyle.Bold);
            if (MyXML.Mylanguage == "German")
            {
                this.imageButton2.Font = new System.Drawing.Font(DeviceInfo._fontname, 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            }
        }

        /// <summary>
        /// Replaces the header text; Load calls setlan, which sets the header again, so a call made
        /// before the form loads is overwritten.
        /// </summary>
        public void ShowTxt()
        {
            imageButton2.Text = Msgtitles;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Bytes 0 to 2 are fixed at 6, 13 and 0; the other 59 bytes stay zero apart from the
            // choice.
            byte[] szl = new byte[64];
            szl[0] = 6;
            szl[1] = 13;
            szl[2] = 0;

            // On writes 0 to bytes 3 and 4, Off writes 1 to both, and the shared flag is updated
            // to match before sending.
            if(RadioBtnON.Checked==true)
            {
                szl[3] = 0;
                szl[4] = 0;
                
                DeviceInfo._findHidBll._myHid.IsFKNPable = true;
            }

            if(RadioBtnOff.Checked==true)
            {
                szl[3] = 1;
                szl[4] = 1;
                DeviceInfo._findHidBll._myHid.IsFKNPable = false;
            }
                        
            // Sent once per OK press, after which the dialog closes.
            DeviceInfo._findHidBll._myHid.SendToDevice64(szl, false, 0);
            this.Close();

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Msgtitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button is handled; capture is released before the message is sent to
            // this window's handle.
            if (MouseButtons.Left == e.Button)
            {
                CommonClass.ReleaseCapture();
                CommonClass.SendMessage(this.Handle, 274, 61457, 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DisableFrom));
            this.btnOK = new ImageButton();
            this.btnCancel = new ImageButton();
            this.imageButton2 = new ImageButton();
            this.RadioBtnON = new RadioButton();
            this.RadioBtnOff = new RadioButton();
            ((ISupportInitialize)(this.btnOK)).BeginInit();
            ((ISupportInitialize)(this.btnCancel)).BeginInit();
            ((ISupportInitialize)(this.imageButton2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.action = 0;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.DownImage = Resources.小_红按钮;
            this.btnOK.flag = 0;
            this.btnOK.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.HoverImage = Resources.小_白按钮;
            this.btnOK.id = 0;
            this.btnOK.IsSmall = false;
            this.btnOK.Location = new Point(237, 129);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = Resources.小_原按钮;
            this.btnOK.Size = new Size(77, 28);
            this.btnOK.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnOK.TabIndex = 64;
            this.btnOK.TabStop = false;
            this.btnOK.temptag = ((byte)(0));
            this.btnOK.Text = "确认";
            this.btnOK.ToolTipText = null;
            this.btnOK.value = 0;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.action = 0;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.DialogResult = DialogResult.None;
            this.btnCancel.DownImage = Resources.小_红按钮;
            this.btnCancel.flag = 0;
            this.btnCancel.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.HoverImage = Resources.小_白按钮;
            this.btnCancel.id = 0;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new Point(142, 129);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = Resources.小_原按钮;
            this.btnCancel.Size = new Size(77, 28);
            this.btnCancel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.btnCancel.TabIndex = 65;
            this.btnCancel.TabStop = false;
            this.btnCancel.temptag = ((byte)(0));
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.value = 0;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // imageButton2
            // 
            this.imageButton2.action = 0;
            this.imageButton2.BackColor = Color.Transparent;
            this.imageButton2.DialogResult = DialogResult.None;
            this.imageButton2.DownImage = null;
            this.imageButton2.flag = 0;
            this.imageButton2.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            this.imageButton2.ForeColor = Color.White;
            this.imageButton2.HoverImage = null;
            this.imageButton2.id = 0;
            this.imageButton2.IsSmall = false;
            this.imageButton2.Location = new Point(5, 8);
            this.imageButton2.Name = "imageButton2";
            this.imageButton2.NormalImage = Resources.长共用主题框;
            this.imageButton2.Size = new Size(150, 27);
            this.imageButton2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.imageButton2.TabIndex = 148;
            this.imageButton2.TabStop = false;
            this.imageButton2.temptag = ((byte)(0));
            this.imageButton2.Text = "全键无冲设置";
            this.imageButton2.ToolTipText = null;
            this.imageButton2.value = 0;
            // 
            // RadioBtnON
            // 
            this.RadioBtnON.AutoSize = true;
            this.RadioBtnON.BackColor = Color.Transparent;
            this.RadioBtnON.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            this.RadioBtnON.ForeColor = Color.White;
            this.RadioBtnON.Location = new Point(72, 55);
            this.RadioBtnON.Name = "RadioBtnON";
            this.RadioBtnON.Size = new Size(111, 23);
            this.RadioBtnON.TabIndex = 149;
            this.RadioBtnON.TabStop = true;
            this.RadioBtnON.Text = "开启全键无冲";
            this.RadioBtnON.UseVisualStyleBackColor = false;
            // 
            // RadioBtnOff
            // 
            this.RadioBtnOff.AutoSize = true;
            this.RadioBtnOff.BackColor = Color.Transparent;
            this.RadioBtnOff.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            this.RadioBtnOff.ForeColor = Color.White;
            this.RadioBtnOff.Location = new Point(72, 90);
            this.RadioBtnOff.Name = "RadioBtnOff";
            this.RadioBtnOff.Size = new Size(111, 23);
            this.RadioBtnOff.TabIndex = 150;
            this.RadioBtnOff.TabStop = true;
            this.RadioBtnOff.Text = "关闭全键无冲";
            this.RadioBtnOff.UseVisualStyleBackColor = false;
            // 
            // DisableFrom
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoValidate = AutoValidate.Disable;
            this.BackColor = Color.FromArgb(48, 48, 48);
            this.BackgroundImage = Resources.GK1050_提示框;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(342, 182);
            this.Controls.Add(this.RadioBtnOff);
            this.Controls.Add(this.RadioBtnON);
            this.Controls.Add(this.imageButton2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(342, 182);
            this.Name = "DisableFrom";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "IxnoFen";
            this.Load += new EventHandler(this.Msgtitle_Load);
            this.MouseDown += new MouseEventHandler(this.Msgtitle_MouseDown);
            ((ISupportInitialize)(this.btnOK)).EndInit();
            ((ISupportInitialize)(this.btnCancel)).EndInit();
            ((ISupportInitialize)(this.imageButton2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
