// Stands in for the outside control library KangCtrl (MyComboBox, ComboBoxTime): small replacement
// written from this program's calls only.
using System.Drawing;
using System.Windows.Forms;

namespace KangCtrl
{
    /// <summary>
    /// Owner-drawn combo box: items in ForeColor on BackColor, the highlighted item on the highlight colour.
    /// </summary>
    public class MyComboBox : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                bool selected = (e.State & DrawItemState.Selected) != 0;
                using (SolidBrush b = new SolidBrush(selected ? SystemColors.Highlight : this.BackColor))
                {
                    e.Graphics.FillRectangle(b, e.Bounds);
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(this.Items[e.Index]), this.Font, e.Bounds, this.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// The macro delay list ("… ms" items); drawn like MyComboBox.
    /// </summary>
    public class ComboBoxTime : MyComboBox
    {
    }
}
