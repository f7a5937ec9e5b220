using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using JALLAVAN.Properties;

namespace JALLAVAN
{
	/// <summary>
	/// Colours of the lock-key lights, in the order Num, Caps, Scroll, Win, as indices of
	/// ShowColorFrom.Palette. OK sends all four in one report: 06 0B 04, bytes 3 to 6.
	/// </summary>
	public class ShowLockKeyColorFrom : Form
	{
		private static readonly string[] KeyNames = { "Num Lock", "Caps Lock", "Scroll Lock", "Win Lock" };
		/// <summary>
		/// These are Palette indices in KeyNames order, copied unchanged into report bytes 3 to 6.
		/// </summary>
		private byte[] colors = new byte[4];
		private Label[][] boxes = new Label[4][];
		private ImageButton btnOK;
		private ImageButton btnCancel;
		private ImageButton imageButton2;

		public ShowLockKeyColorFrom()
		{
			this.InitializeComponent();
		}

		private void ShowLockKeyColorFrom_Load(object sender, EventArgs e)
		{
			// Starts from the colours the keyboard reported (or the last ones sent).
			Array.Copy(DeviceInfo._findHidBll._myHid.TipsKeyColor, this.colors, 4);
			// The copy above throws ArgumentException if TipsKeyColor holds fewer than four
			// entries.
			for (int key = 0; key < 4; key++)
			{
				ShowColorFrom.MarkBox(this.boxes[key], this.colors[key]);
			}
			this.btnCancel.Text = DeviceInfo.liCurrentLan[95];
			this.btnOK.Text = DeviceInfo.liCurrentLan[94];
			this.imageButton2.Text = DeviceInfo.liCurrentLan[175];
			this.Text = DeviceInfo.liCurrentLan[175];
			this.imageButton2.Font = new Font(DeviceInfo._fontname, 8.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.btnOK.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold);
			this.btnCancel.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold);
		}

		private void Box_Click(object sender, EventArgs e)
		{
			// Finds the key whose row holds the box; the box Tag is the colour.
			Label box = (Label)sender;
			for (int key = 0; key < 4; key++)
			{
				// A box belongs to exactly one row, so a click changes only one key.
				if (Array.IndexOf(this.boxes[key], box) >= 0)
				{
					// Convert.ToByte is needed because the Tag holds a boxed int, and a direct
					// (byte) cast would throw.
					this.colors[key] = Convert.ToByte(box.Tag);
					ShowColorFrom.MarkBox(this.boxes[key], this.colors[key]);
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The report is 64 bytes and is zero past byte 6. For example, Num red, Caps blue,
			// Scroll white and Win lime give 06 0B 04 00 02 06 01.
			byte[] report = new byte[64];
			report[0] = 6;
			report[1] = 11;
			report[2] = 4;
			Array.Copy(this.colors, 0, report, 3, 4);
			DeviceInfo._findHidBll._myHid.SendToDevice64(report, false, 0);
			// Cached like the wave colours, so the next Load shows what was sent.
			Array.Copy(this.colors, DeviceInfo._findHidBll._myHid.TipsKeyColor, 4);
			base.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void ShowLockKeyColorFrom_MouseDown(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Left == e.Button)
			{
				CommonClass.ReleaseCapture();
				CommonClass.SendMessage(base.Handle, 274, 61457, 0);
			}
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			this.imageButton2 = ShowColorFrom.NewButton(this, "imageButton2", new Point(5, 8), true, null);
			this.btnCancel = ShowColorFrom.NewButton(this, "btnCancel", new Point(182, 176), false, this.btnCancel_Click);
			this.btnOK = ShowColorFrom.NewButton(this, "btnOK", new Point(277, 176), false, this.btnOK_Click);
			for (int key = 0; key < 4; key++)
			{
				Label name = new Label();
				name.BackColor = Color.Transparent;
				name.Font = new Font("Arial", 9f, FontStyle.Bold);
				name.ForeColor = Color.White;
				name.Location = new Point(18, 50 + key * 30);
				name.Size = new Size(92, 20);
				name.Text = KeyNames[key];
				base.Controls.Add(name);
				this.boxes[key] = new Label[ShowColorFrom.Palette.Length];
				for (int i = 0; i < this.boxes[key].Length; i++)
				{
					this.boxes[key][i] = ShowColorFrom.NewBox(this, 112 + i * 38, 46 + key * 30, 32, 24, i, this.Box_Click);
				}
			}
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(48, 48, 48);
			this.BackgroundImage = Resources.GK1050_提示框;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new Size(390, 232);
			this.DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = Resources.MainIcon;
			base.Name = "ShowLockKeyColorFrom";
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Load += this.ShowLockKeyColorFrom_Load;
			base.MouseDown += this.ShowLockKeyColorFrom_MouseDown;
			base.ResumeLayout(false);
		}
	}
}
