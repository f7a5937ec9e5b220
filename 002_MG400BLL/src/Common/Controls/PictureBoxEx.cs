using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 图片按钮的基础：鼠标移入显示 HoverImage，按下显示 DownImage，移出回到 NormalImage。
    /// An image left null keeps the current picture, so Image set from code stays when unused.
    /// </summary>
    public class PictureBoxEx : PictureBox
    {
        private static readonly ToolTip _toolTip = new ToolTip();
        private Image _normalImage;
        private string _toolTipText;
        private bool _isHover;

        public Image NormalImage
        {
            get { return _normalImage; }
            set { _normalImage = value; this.Image = value; }
        }

        public Image HoverImage { get; set; }

        public Image DownImage { get; set; }

        public Color HoverBackColor { get; set; }

        public Color LeaveBackColor { get; set; }

        /// <summary>Kept for the designers; it changes nothing in drawing.</summary>
        public bool IsSmall { get; set; }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set { _toolTipText = value; _toolTip.SetToolTip(this, value); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _isHover = true;
            if (HoverImage != null) this.Image = HoverImage;
            if (!HoverBackColor.IsEmpty) this.BackColor = HoverBackColor;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _isHover = false;
            if (HoverImage != null || DownImage != null) this.Image = _normalImage;
            if (!LeaveBackColor.IsEmpty) this.BackColor = LeaveBackColor;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && DownImage != null) this.Image = DownImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (DownImage != null) this.Image = (_isHover && HoverImage != null) ? HoverImage : _normalImage;
            base.OnMouseUp(e);
        }
    }

    /// <summary>
    /// 图片按钮：PictureBoxEx 加上按钮文字、DialogResult 以及按键用的数据（value 键码, id, flag, action, temptag）。
    /// The text is drawn only over a picture; key overlays without one show the keyboard image beneath.
    /// </summary>
    public class ImageButton : PictureBoxEx
    {
        public DialogResult DialogResult { get; set; }

        public int action { get; set; }

        public int flag { get; set; }

        public int id { get; set; }

        public byte temptag { get; set; }

        public int value { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None)
            {
                form.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (this.Image != null && !string.IsNullOrEmpty(this.Text))
            {
                TextRenderer.DrawText(pe.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }

}
