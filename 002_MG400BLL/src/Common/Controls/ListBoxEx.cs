using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 列表项：宏步骤（Num, Iamge, Title 及事件数据）或配置档名称（Title, CheckImage 标记当前档）。
    /// </summary>
    public class ListBoxItem
    {
        public string Title { get; set; }

        /// <summary>A marker the macro code reads ("1" = key from the hook, "2" = from the device); not drawn.</summary>
        public string Description { get; set; }

        public string Num { get; set; }

        public Image Iamge { get; set; }

        /// <summary>Title colour of this item; Empty uses the list's TitleColor.</summary>
        public Color Color { get; set; }

        public bool CheckImage { get; set; }

        public byte EventType { get; set; }

        public byte KeyValue { get; set; }

        public int Time { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// 自绘列表：每项画序号、图标、标题，选中项加一层 SelectedColor，CheckImage 项右侧画勾。
    /// </summary>
    public class ListBoxEx : ListBox
    {
        public ListBoxEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BodyColor { get; set; }

        public Color TitleColor { get; set; }

        public Color DescriptionColor { get; set; }

        public Color SelectedColor { get; set; }

        /// <summary>Kept for the designers; double clicks always raise DoubleClick.</summary>
        public bool canDoubleClick { get; set; }

        /// <summary>False hides the list's own bar (an LMVScrollBar is bound instead).</summary>
        public bool VerticalScrollbar { get; set; }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!VerticalScrollbar) cp.Style &= ~0x00200000; // WS_VSCROLL
                return cp;
            }
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = this.ItemHeight;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= this.Items.Count) return;
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            if (BodyColor.A > 0)
            {
                using (SolidBrush b = new SolidBrush(BodyColor)) g.FillRectangle(b, r);
            }
            if ((e.State & DrawItemState.Selected) != 0)
            {
                Color sel = SelectedColor.A > 0 ? SelectedColor : SystemColors.Highlight;
                using (SolidBrush b = new SolidBrush(Color.FromArgb(90, sel))) g.FillRectangle(b, r);
            }
            ListBoxItem item = this.Items[e.Index] as ListBoxItem;
            if (item == null)
            {
                TextRenderer.DrawText(g, this.Items[e.Index].ToString(), this.Font, r, TitleColor, TextFormatFlags.VerticalCenter);
                return;
            }
            int x = r.X + 4;
            if (!string.IsNullOrEmpty(item.Num))
            {
                TextRenderer.DrawText(g, item.Num, this.Font, new Rectangle(x, r.Y, 28, r.Height), TitleColor, TextFormatFlags.VerticalCenter);
                x += 30;
            }
            if (item.Iamge != null)
            {
                int h = Math.Min(item.Iamge.Height, r.Height);
                g.DrawImage(item.Iamge, x, r.Y + (r.Height - h) / 2, item.Iamge.Width * h / item.Iamge.Height, h);
                x += item.Iamge.Width * h / item.Iamge.Height + 4;
            }
            Color titleColor = item.Color.IsEmpty ? TitleColor : item.Color;
            TextRenderer.DrawText(g, item.Title, this.Font, new Rectangle(x, r.Y, r.Right - x - 20, r.Height), titleColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            if (item.CheckImage)
            {
                int cy = r.Y + r.Height / 2;
                using (Pen p = new Pen(titleColor, 2))
                {
                    g.DrawLines(p, new Point[] { new Point(r.Right - 18, cy), new Point(r.Right - 14, cy + 4), new Point(r.Right - 7, cy - 5) });
                }
            }
        }
    }

    /// <summary>
    /// 配置档名称列表，画法同 ListBoxEx。
    /// </summary>
    public class ListBoxMacroName : ListBoxEx
    {
    }
}
