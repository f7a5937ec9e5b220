/*
 * Exercises the shared WinForms controls from the Common namespace by calling their protected
 * mouse and draw handlers directly, with no real input. Two small subclasses open those handlers
 * to the tests. Solid builds single-colour bitmaps that serve as images that can be told apart,
 * and CountPixels measures how much of a drawn item passes a colour test. The tests cover the
 * picture button's image switching and dialog result, the message box's OK path, the list box's
 * item painting, and the region cut from a bitmap's opaque pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Xunit;

namespace JALLAVAN.Tests
{
    public class ControlsTests
    {
        // Opens the protected mouse handlers of the picture button to the tests.
        class TestButton : ImageButton
        {
            /// <summary>
            /// Maps a verb to one protected handler, and an unknown verb does nothing. The down and
            /// up events both carry a single left-button click at (5,5).
            /// </summary>
            public void Mouse(string what)
            {
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                if (what == "enter") OnMouseEnter(EventArgs.Empty);
                if (what == "down") OnMouseDown(e);
                if (what == "up") OnMouseUp(e);
                if (what == "leave") OnMouseLeave(EventArgs.Empty);
                if (what == "click") OnClick(EventArgs.Empty);
            }
        }

        class TestList : ListBoxEx
        {
            /// <summary>
            /// Paints one item into a fixed 200 by 24 rectangle at the origin with the control's
            /// own font, so a bitmap of the same size holds the whole item.
            /// </summary>
            public void Draw(Graphics g, int index, DrawItemState state)
            {
                OnDrawItem(new DrawItemEventArgs(g, Font, new Rectangle(0, 0, 200, 24), index, state));
            }
        }

        /// <summary>
        /// Returns a 20 by 10 bitmap filled with one colour. The button test compares image
        /// references only, so the colours just keep the three images distinct.
        /// </summary>
        static Bitmap Solid(Color c)
        {
            Bitmap b = new Bitmap(20, 10);
            using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
            return b;
        }

        /// <summary>
        /// Reads every pixel with GetPixel, Width times Height calls: 4800 for the 200 by 24 list
        /// items.
        /// </summary>
        static int CountPixels(Bitmap b, Func<Color, bool> match)
        {
            int n = 0;
            for (int x = 0; x < b.Width; x++)
                for (int y = 0; y < b.Height; y++)
                    if (match(b.GetPixel(x, y))) n++;
            return n;
        }

        [Fact]
        public void ImageButton_ShowsHoverAndDownImages_AndSetsDialogResult()
        {
            Bitmap normal = Solid(Color.Gray), hover = Solid(Color.White), down = Solid(Color.Red);
            Form form = new Form();
            TestButton btn = new TestButton { NormalImage = normal, HoverImage = hover, DownImage = down, Text = "确认", value = 181, DialogResult = DialogResult.OK };
            // The button sits on a form so that its click can pass DialogResult to the parent
            // form, which is checked after the mouse sequence.
            form.Controls.Add(btn);
            // Before any mouse event the button shows NormalImage. Enter, down, up and leave must
            // then give hover, down, hover and normal in that order, so releasing the button
            // returns to the hover image rather than the normal one.
            Assert.Same(normal, btn.Image);
            btn.Mouse("enter");
            Assert.Same(hover, btn.Image);
            btn.Mouse("down");
            Assert.Same(down, btn.Image);
            btn.Mouse("up");
            Assert.Same(hover, btn.Image);
            btn.Mouse("leave");
            Assert.Same(normal, btn.Image);
            btn.Mouse("click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // Text and the value field must come through the mouse events unchanged.
            Assert.Equal("确认", btn.Text);
            Assert.Equal(181, btn.value);
        }

        [Fact]
        public void ImageButton_WithoutHoverImage_KeepsImageSetFromCode()
        {
            // Neither NormalImage nor HoverImage is set, so entering and leaving must not replace
            // an image assigned directly in code.
            TestButton key = new TestButton { Text = "SHIFT" };
            Bitmap marked = Solid(Color.Red);
            key.Image = marked;
            key.Mouse("enter");
            key.Mouse("leave");
            Assert.Same(marked, key.Image);
        }

        [Fact]
        public void MyMessageBox_OkReturnsOkAndTheText()
        {
            // ShowDialog blocks until the form closes, so the OK press is queued from Shown, once
            // the dialog is up. The second constructor argument must come back unchanged in
            // TxtValue.
            MyMessageBox box = new MyMessageBox("rename", "Profile3");
            box.Shown += delegate { box.AcceptButton.PerformClick(); };
            Assert.Equal(DialogResult.OK, box.ShowDialog());
            Assert.Equal("Profile3", box.TxtValue);
        }

        [Fact]
        public void ListBoxEx_DrawsTitleInItemColour_AndMarksSelection()
        {
            // Item 1 is red on a black background. Unselected, its title must leave more than 10
            // reddish pixels. Selected, the light SelectedColor must brighten more than 200
            // pixels.
            TestList list = new TestList { TitleColor = Color.Black, SelectedColor = Color.White };
            ListBoxItem end = new ListBoxItem { Title = "--End--", Color = Color.Red, EventType = 0 };
            list.Items.Add(new ListBoxItem { Title = "step", Color = Color.White });
            list.Items.Add(end);
            list.SelectedItem = end;
            // Selecting by the item object must map back to index 1.
            Assert.Equal(1, list.SelectedIndex);
            Bitmap plain = new Bitmap(200, 24), selected = new Bitmap(200, 24);
            using (Graphics g = Graphics.FromImage(plain)) { g.Clear(Color.Black); list.Draw(g, 1, DrawItemState.None); }
            using (Graphics g = Graphics.FromImage(selected)) { g.Clear(Color.Black); list.Draw(g, 1, DrawItemState.Selected); }
            Assert.True(CountPixels(plain, c => c.R > 150 && c.G < 80 && c.B < 80) > 10);
            Assert.True(CountPixels(selected, c => c.R > 20 && c.G > 20 && c.B > 20) > 200);
        }

        [Fact]
        public void BitmapRegion_KeepsOnlyOpaquePixels()
        {
            // The left half is opaque red and the right half transparent, so the region must
            // contain (5,5) and exclude (15,5).
            Bitmap bmp = new Bitmap(20, 10);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                g.FillRectangle(Brushes.Red, 0, 0, 10, 10);
            }
            Control control = new Control { Size = new Size(20, 10) };
            BitmapRegion.CreateControlRegion(control, bmp);
            Assert.True(control.Region.IsVisible(5, 5));
            Assert.False(control.Region.IsVisible(15, 5));
        }
    }
}
