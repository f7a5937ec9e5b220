using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public enum QQMessageBoxButtons
    {
        OKCancel
    }

    /// <summary>
    /// 输入框：显示提示文字与一个文本框，确认返回 DialogResult.OK，输入内容在 TxtValue。
    /// </summary>
    public class MyMessageBox : Form
    {
        private readonly QQTextBox _txtBox = new QQTextBox();

        public MyMessageBox(string text) : this(text, "", "", QQMessageBoxButtons.OKCancel, null)
        {
        }

        public MyMessageBox(string text, Form owner) : this(text, "", "", QQMessageBoxButtons.OKCancel, owner)
        {
        }

        public MyMessageBox(string text, string txtValue) : this(text, "", txtValue, QQMessageBoxButtons.OKCancel, null)
        {
        }

        public MyMessageBox(string text, string caption, string txtValue, QQMessageBoxButtons buttons, Form owner)
        {
            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.FromArgb(48, 48, 48);
            this.ForeColor = Color.White;
            this.ClientSize = new Size(342, 150);
            this.ShowInTaskbar = false;
            Label label = new Label();
            label.Text = text;
            label.Font = new Font(this.Font, FontStyle.Bold);
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.SetBounds(16, 12, 310, 46);
            _txtBox.Text = txtValue;
            _txtBox.BorderStyle = BorderStyle.FixedSingle;
            _txtBox.SetBounds(40, 66, 262, 24);
            Button btnOK = NewButton("OK", DialogResult.OK, 236);
            Button btnCancel = NewButton("Cancel", DialogResult.Cancel, 139);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new Control[] { label, _txtBox, btnOK, btnCancel });
            if (owner != null)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(owner.Left + (owner.Width - this.Width) / 2, owner.Top + (owner.Height - this.Height) / 2);
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
        }

        /// <summary>
        /// 文本框中输入的内容
        /// </summary>
        public string TxtValue
        {
            get { return _txtBox.Text; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
        }

        private Button NewButton(string text, DialogResult result, int left)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.FlatStyle = FlatStyle.Flat;
            button.SetBounds(left, 108, 77, 28);
            return button;
        }
    }
}
