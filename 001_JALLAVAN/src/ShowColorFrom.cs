using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using JALLAVAN.Properties;

namespace JALLAVAN
{
	/// <summary>
	/// Colour of the mode chosen in the open light panel. The keyboard numbers its colours 0 to 6
	/// (Palette); only modes 1, 5 and 6 keep one, sent in byte 6 of the 06 0B 01 light report.
	/// </summary>
	public class ShowColorFrom : Form
	{
		/// <summary>
		/// The index is the colour number the keyboard uses, and each box's Tag carries it, so
		/// reordering changes what is sent. The length 7 must match boxes.
		/// </summary>
		public static readonly Color[] Palette = { Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta, Color.White };
		private LightFrom lightFrom;
		private int selectColor;
		private Label[] boxes = new Label[7];
		private ImageButton btnOK;
		private ImageButton btnCancel;
		private ImageButton imageButton2;

		public ShowColorFrom()
		{
			this.InitializeComponent();
		}

		private void ShowColorFrom_Load(object sender, EventArgs e)
		{
			// The colour belongs to the mode picked in the light panel, which may not be applied yet.
			this.lightFrom = Application.OpenForms.OfType<LightFrom>().First(f => f.Visible);
			HIDCommonClass hid = DeviceInfo._findHidBll._myHid;
			switch (this.lightFrom.MyLightType)
			{
				case 1: this.selectColor = hid.KeyboardlightMode1Color; break;
				case 5: this.selectColor = hid.KeyboardlightMode5Color; break;
				case 6: this.selectColor = hid.KeyboardlightMode6Color; break;
				// -1 matches no box, so every box shows blank. For these modes OK stores nothing,
				// because the switch below has no default.
				default: this.selectColor = -1; break;
			}
			ShowColorFrom.MarkBox(this.boxes, this.selectColor);
			this.btnCancel.Text = DeviceInfo.liCurrentLan[95];
			this.btnOK.Text = DeviceInfo.liCurrentLan[94];
			this.imageButton2.Text = DeviceInfo.liCurrentLan[154];
			this.Text = DeviceInfo.liCurrentLan[154];
			this.imageButton2.Font = new Font(DeviceInfo._fontname, 8.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.btnOK.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold);
			this.btnCancel.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold);
		}

		/// <summary>
		/// A box of the palette: its Tag is the colour index, its text marks the chosen one.
		/// </summary>
		public static Label NewBox(Form form, int x, int y, int width, int height, int color, EventHandler click)
		{
			Label box = new Label();
			// Palette[color] throws IndexOutOfRangeException for a colour outside 0 to 6.
			box.BackColor = Palette[color];
			box.BorderStyle = BorderStyle.FixedSingle;
			box.Cursor = Cursors.Hand;
			box.Font = new Font("Arial", 12f, FontStyle.Bold);
			box.ForeColor = Color.Gray;
			box.Location = new Point(x, y);
			box.Size = new Size(width, height);
			box.Tag = color;
			box.TextAlign = ContentAlignment.MiddleCenter;
			box.Click += click;
			form.Controls.Add(box);
			return box;
		}

		public static void MarkBox(Label[] row, int color)
		{
			for (int i = 0; i < row.Length; i++)
			{
				// Any colour outside 0 to 6, such as -1, leaves every box unmarked.
				row[i].Text = i == color ? "●" : "";
			}
		}

		private void Box_Click(object sender, EventArgs e)
		{
			// NewBox stores the Tag as a boxed int, so this unboxing cast needs exactly int.
			this.selectColor = (int)((Label)sender).Tag;
			ShowColorFrom.MarkBox(this.boxes, this.selectColor);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The colour is kept for the mode, then the panel's preview sends mode and colour.
			HIDCommonClass hid = DeviceInfo._findHidBll._myHid;
			switch (this.lightFrom.MyLightType)
			{
				case 1: hid.KeyboardlightMode1Color = this.selectColor; break;
				case 5: hid.KeyboardlightMode5Color = this.selectColor; break;
				case 6: hid.KeyboardlightMode6Color = this.selectColor; break;
			}
			this.lightFrom.SelectColorShow();
			base.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void ShowColorFrom_MouseDown(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Left == e.Button)
			{
				CommonClass.ReleaseCapture();
				CommonClass.SendMessage(base.Handle, 274, 61457, 0);
			}
		}

		/// <summary>
		/// Builds an ImageButton like those of WaveColorFrom.
		/// </summary>
		public static ImageButton NewButton(Form form, string name, Point location, bool title, EventHandler click)
		{
			ImageButton btn = new ImageButton();
			btn.BackColor = Color.Transparent;
			btn.DialogResult = DialogResult.None;
			btn.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			btn.ForeColor = Color.White;
			btn.Location = location;
			btn.Name = name;
			btn.NormalImage = title ? Resources.长共用主题框 : Resources.小_原按钮;
			// Title buttons get no click handler and no hover or down image, so callers pass null
			// for click.
			if (!title)
			{
				btn.DownImage = Resources.小_红按钮;
				btn.HoverImage = Resources.小_白按钮;
				btn.Click += click;
			}
			btn.Size = title ? new Size(150, 27) : new Size(77, 28);
			btn.SizeMode = PictureBoxSizeMode.AutoSize;
			btn.TabStop = false;
			form.Controls.Add(btn);
			return btn;
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			this.imageButton2 = ShowColorFrom.NewButton(this, "imageButton2", new Point(5, 8), true, null);
			this.btnCancel = ShowColorFrom.NewButton(this, "btnCancel", new Point(182, 176), false, this.btnCancel_Click);
			this.btnOK = ShowColorFrom.NewButton(this, "btnOK", new Point(277, 176), false, this.btnOK_Click);
			for (int i = 0; i < this.boxes.Length; i++)
			{
				this.boxes[i] = ShowColorFrom.NewBox(this, 45 + i * 44, 84, 36, 30, i, this.Box_Click);
			}
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(48, 48, 48);
			this.BackgroundImage = Resources.GK1050_提示框;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new Size(390, 232);
			this.DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = Resources.MainIcon;
			base.Name = "ShowColorFrom";
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Load += this.ShowColorFrom_Load;
			base.MouseDown += this.ShowColorFrom_MouseDown;
			base.ResumeLayout(false);
		}
	}
}
