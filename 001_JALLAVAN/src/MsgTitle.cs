 /*
  * Shows a borderless prompt dialog with a title strip, a message label and confirm/cancel image
  * buttons, and reports the choice as OK or Cancel through DialogResult. Constructors only store
  * the message and title strings, optionally hiding the cancel button. The text reaches the
  * controls later, when Load runs ShowTxt and then setlan. setlan takes the button captions from
  * DeviceInfo.liCurrentLan and picks fonts by MyXML.Mylanguage.
  */
 using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALLAVAN
{
    public partial class Msgtitle : Form
    {
        /// <summary>
        /// Read only by ShowTxt, so a change made after Load shows only if ShowTxt is called again.
        /// </summary>
        public string MsgName = string.Empty;
        public string Msgtitles = string.Empty;
        public Msgtitle(string msg,string title)
        {
            InitializeComponent();
            this.MsgName = msg;
            this.Msgtitles = title; 
        }

        public Msgtitle(string msg, string title,bool show)
        {
            InitializeComponent();
            this.MsgName = msg;
            this.Msgtitles = title;
            // Passing false leaves confirm as the only button.
            this.btnCancel.Visible = show;
        }
        /// <summary>
        /// 改变标题
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="title"></param>
        /// <param name="show"></param>
        /// <param name="ismove"></param>
        public Msgtitle(string msg, string title, bool show,bool ismove)
        {
            InitializeComponent();
            this.MsgName = msg;
            this.Msgtitles = title;
            this.btnCancel.Visible = show;
        }
        private void Msgtitle_Load(object sender, EventArgs e)
        {
            // Runs at load rather than in the constructor, so fields changed between construction
            // and showing are still displayed.
            ShowTxt();
            setlan();
        }

        public void setlan()
        {
            // The current language list must hold at least 96 entries, because indices 95 and 94
            // are read here.
            this.btnCancel.Text = DeviceInfo.liCurrentLan[95];
            this.btnOK.Text = DeviceInfo.liCurrentLan[94];
            SetFont();
        }

       

        private void SetFont()
        {
            // Compared against this exact spelling, so any other string falls through to the last
            // branch. Every branch sets 9pt on the label and buttons. The title strip gets 8pt for
            // Russian, German and any unmatched value.
            if (MyXML.Mylanguage == "Chinses")
            {
                msgtxt.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                btnOK.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                btnCancel.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                imageButton2.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
            }
            else if (MyXML.Mylanguage == "English")
            {
                msgtxt.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                btnOK.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                btnCancel.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                imageButton2.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
            }
            else if (MyXML.Mylanguage == "Russian")
            {
                msgtxt.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                btnOK.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                btnCancel.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                imageButton2.Font = new Font(DeviceInfo._fontname, 8F, FontStyle.Bold);
            }
            else if (MyXML.Mylanguage == "German")
            {
                msgtxt.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                btnOK.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                btnCancel.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                imageButton2.Font = new Font(DeviceInfo._fontname, 8F, FontStyle.Bold);
            }
            else
            {
                msgtxt.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                btnOK.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                btnCancel.Font = new Font(DeviceInfo._fontname, 9F, FontStyle.Bold);
                imageButton2.Font = new Font(DeviceInfo._fontname, 8F, FontStyle.Bold);
            }
        }
        
        public void ShowTxt()
        {
             this.imageButton2.Text= this.Msgtitles;
             this.msgtxt.Text = this.MsgName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes a ShowDialog caller receive OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Msgtitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button other than the left one is ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Common.CommonClass.ReleaseCapture();
                Common.CommonClass.SendMessage(this.Handle, 0x112, 0xF011, 0);
            }
        }

        /// <summary>
        /// The label covers the middle of the form and takes its own mouse presses, so this repeats
        /// the form's handler to give the same behaviour there.
        /// </summary>
        private void msgtxt_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Common.CommonClass.ReleaseCapture();
                Common.CommonClass.SendMessage(this.Handle, 0x112, 0xF011, 0);
            }
        }
    }
}
