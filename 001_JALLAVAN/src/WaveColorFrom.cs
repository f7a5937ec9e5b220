/*
 * A dialog for picking red, green and blue as 0..255 values, which it sends to the device as 0..15
 * levels. On load it reads the saved 0..255 values and keeps each one only if it still falls in
 * the band for the level the device object holds; otherwise it shows the top of that band. Each
 * slider and its text box update each other through their change handlers, which use Tag 1, 2 or 3
 * to pick the channel. OK sends the levels, stores them on the shared device object and saves the
 * fine values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using JALLAVAN.Properties;

namespace JALLAVAN
{
	public class WaveColorFrom : Form
	{
		public string MsgName = string.Empty;
		public string Msgtitles = string.Empty;
		private ImageButton btnOK;
		private ImageButton btnCancel;
		private ImageButton imageButton2;
		public ArrayList WaveFileRGBList = new ArrayList();
		private QQTextBox TxtBoxB;
		private QQTextBox TxtBoxG;
		private QQTextBox TxtBoxR;
		private CSharpWin.TrackBarEx trackBarBlue;
		private CSharpWin.TrackBarEx trackBarGreen;
		private CSharpWin.TrackBarEx trackBarRed;
		private Label label3;
		private Label label2;
		private Label label1;
		private IContainer components = null;

		public WaveColorFrom(string msg, string title)
		{
			this.InitializeComponent();
			this.MsgName = msg;
			this.Msgtitles = title;
		}

		public WaveColorFrom()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Works like the two-argument form, but show sets whether the cancel button is visible.
		/// </summary>
		public WaveColorFrom(string msg, string title, bool show)
		{
			this.InitializeComponent();
			this.MsgName = msg;
			this.Msgtitles = title;
			this.btnCancel.Visible = show;
		}

		/// <summary>
		/// Setting each slider's Value raises trackBarEx_ValueChanged, which fills the matching
		/// text box, so the boxes need no setup of their own.
		/// </summary>
		private void Msgtitle_Load(object sender, EventArgs e)
		{
			this.WaveFileRGBList = MyXML.LoadWaveRGB();
			this.trackBarRed.Value = this.SelectShowRBGValue(DeviceInfo._findHidBll._myHid.WaveColorR, Convert.ToInt32(this.WaveFileRGBList[0]));
			this.trackBarGreen.Value = this.SelectShowRBGValue(DeviceInfo._findHidBll._myHid.WaveColorG, Convert.ToInt32(this.WaveFileRGBList[1]));
			this.trackBarBlue.Value = this.SelectShowRBGValue(DeviceInfo._findHidBll._myHid.WaveColorB, Convert.ToInt32(this.WaveFileRGBList[2]));
			this.setlan();
		}

		/// <summary>
		/// The saved value is kept if it lies in the level's band, (level-1)*17+1 .. level*17, and
		/// otherwise the band's top is used. For level 3 the band is 35..51, so a saved 40 stays 40
		/// and a saved 60 becomes 51. Level 0 always gives 0, and level 15's band is 239..255.
		/// </summary>
		public int SelectShowRBGValue(int ColorValue, int FileValue)
		{
			int result = 0;
			int rangeStart = 0;
			int rangeEnd = 0;
			if (ColorValue == 0)
			{
				return 0;
			}
			if (ColorValue == 15)
			{
				if (FileValue > 238 && FileValue <= 255)
				{
					return FileValue;
				}
				return ColorValue * 17;
			}
			else
			{
				if (ColorValue != 0)
				{
					rangeStart = (ColorValue - 1) * 17 + 1;
					rangeEnd = ColorValue * 17;
				}
				if (FileValue >= rangeStart && FileValue <= rangeEnd)
				{
					result = FileValue;
				}
				else
				{
					result = ColorValue * 17;
				}
				return result;
			}
		}

		public void setlan()
		{
			this.btnCancel.Text = DeviceInfo.liCurrentLan[95];
			this.btnOK.Text = DeviceInfo.liCurrentLan[94];
			this.imageButton2.Text = DeviceInfo.liCurrentLan[183];
			this.Text = DeviceInfo.liCurrentLan[151];
			this.SetFont();
		}

		private void SetFont()
		{
			this.imageButton2.Font = new Font(DeviceInfo._fontname, 8.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.btnOK.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold);
			this.btnCancel.Font = new Font(DeviceInfo._fontname, 9f, FontStyle.Bold);
			if (MyXML.Mylanguage == "German")
			{
				this.imageButton2.Font = new Font(DeviceInfo._fontname, 8.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			}
		}

		/// <summary>
		/// Levels are sent and stored on the device object, while the 0..255 slider values go to
		/// the file, so the next Load can restore the exact value while it still matches the level.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Bytes 0..2 are fixed, bytes 3..5 carry the red, green and blue levels, and the rest
			// stay 0.
			byte[] report = new byte[64];
			report[0] = 6;
			report[1] = 15;
			report[2] = 1;
			report[3] = this.SetColorVaule(this.trackBarRed.Value);
			report[4] = this.SetColorVaule(this.trackBarGreen.Value);
			report[5] = this.SetColorVaule(this.trackBarBlue.Value);
			DeviceInfo._findHidBll._myHid.SendToDevice64(report, false, 0);
			DeviceInfo._findHidBll._myHid.WaveColorR = Convert.ToInt32(report[3]);
			DeviceInfo._findHidBll._myHid.WaveColorG = Convert.ToInt32(report[4]);
			DeviceInfo._findHidBll._myHid.WaveColorB = Convert.ToInt32(report[5]);
			MyXML.WriteWaveRGB(this.trackBarRed.Value, this.trackBarGreen.Value, this.trackBarBlue.Value);
			base.Close();
		}

		/// <summary>
		/// Maps 0..255 to a level: 0 gives 0, 1..254 give (value-1)/17+1 (40 gives 3, 51 gives 3,
		/// 254 gives 15), and 255 or more gives 15. These are the bands SelectShowRBGValue uses.
		/// </summary>
		public byte SetColorVaule(int ColorValue)
		{
			int level = 0;
			if (ColorValue == 0)
			{
				level = 0;
			}
			else
			{
				if (ColorValue >= 1 && ColorValue < 255)
				{
					level = (ColorValue - 1) / 17 + 1;
				}
				else
				{
					if (ColorValue >= 255)
					{
						level = 15;
					}
				}
			}
			return (byte)level;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// A slider moved to 0 is raised to 1 when either other slider is already 0, so two
		/// channels are never 0 together. For example, with red at 0, moving green to 0 leaves
		/// green at 1.
		/// </summary>
		private void trackBarEx_ValueChanged(object sender, EventArgs e)
		{
			TrackBar trackBar = sender as TrackBar;
			int channel = Convert.ToInt32(trackBar.Tag);
			if (channel != 1)
			{
				if (channel != 2)
				{
					if (channel == 3)
					{
						if (this.trackBarGreen.Value == 0 || this.trackBarRed.Value == 0)
						{
							if (trackBar.Value == 0)
							{
								trackBar.Value = 1;
							}
						}
						this.TxtBoxB.Text = trackBar.Value.ToString();
					}
				}
				else
				{
					if (this.trackBarRed.Value == 0 || this.trackBarBlue.Value == 0)
					{
						if (trackBar.Value == 0)
						{
							trackBar.Value = 1;
						}
					}
					this.TxtBoxG.Text = trackBar.Value.ToString();
				}
			}
			else
			{
				if (this.trackBarGreen.Value == 0 || this.trackBarBlue.Value == 0)
				{
					if (trackBar.Value == 0)
					{
						trackBar.Value = 1;
					}
				}
				this.TxtBoxR.Text = trackBar.Value.ToString();
			}
		}

		/// <summary>
		/// This TextChanged handler is shared by all three boxes. It pushes the value into the
		/// slider chosen by the box's Tag, and that slider's handler then writes the text back.
		/// </summary>
		private void TxtBoxR_TextChanged(object sender, EventArgs e)
		{
			QQTextBox qqtextBox = sender as QQTextBox;
			// Only digits are kept; the box is set again without the other characters.
			string digits = new string(Array.FindAll(qqtextBox.Text.ToCharArray(), c => c >= '0' && c <= '9'));
			if (digits != qqtextBox.Text)
			{
				qqtextBox.Text = digits;
				// Assigning Text runs this handler again on the filtered text, so this pass ends
				// here.
				return;
			}
			// An empty box becomes 1 if another box shows 0, and 0 otherwise, which matches the
			// slider rule.
			if (qqtextBox.Text == "")
			{
				if (this.TxtBoxR.Text == "0" || this.TxtBoxG.Text == "0" || this.TxtBoxB.Text == "0")
				{
					qqtextBox.Text = "1";
				}
				else
				{
					qqtextBox.Text = "0";
				}
			}
			// MaxLength 3 allows values up to 999, so anything above 255 is clamped before it
			// reaches the slider.
			if (Convert.ToInt32(qqtextBox.Text) > 255)
			{
				qqtextBox.Text = "255";
			}
			int channel = Convert.ToInt32(qqtextBox.Tag);
			if (channel != 1)
			{
				if (channel != 2)
				{
					if (channel == 3)
					{
						this.trackBarBlue.Value = Convert.ToInt32(qqtextBox.Text);
					}
				}
				else
				{
					this.trackBarGreen.Value = Convert.ToInt32(qqtextBox.Text);
				}
			}
			else
			{
				this.trackBarRed.Value = Convert.ToInt32(qqtextBox.Text);
			}
			qqtextBox.SelectionStart = qqtextBox.Text.Length;
		}

		private void Msgtitle_MouseDown(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Left == e.Button)
			{
				CommonClass.ReleaseCapture();
				CommonClass.SendMessage(base.Handle, 274, 61457, 0);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Tags "1", "2" and "3" set here are the keys both change handlers switch on, and each
		/// slider runs 0..255 in steps of 1.
		/// </summary>
		private void InitializeComponent()
		{
			CSharpWin.TrackBarColorTable trackBarColorTable = new CSharpWin.TrackBarColorTable();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(WaveColorFrom));
			CSharpWin.TrackBarColorTable trackBarColorTable2 = new CSharpWin.TrackBarColorTable();
			CSharpWin.TrackBarColorTable trackBarColorTable3 = new CSharpWin.TrackBarColorTable();
			this.btnOK = new ImageButton();
			this.btnCancel = new ImageButton();
			this.imageButton2 = new ImageButton();
			this.TxtBoxB = new QQTextBox();
			this.TxtBoxG = new QQTextBox();
			this.TxtBoxR = new QQTextBox();
			this.trackBarBlue = new CSharpWin.TrackBarEx();
			this.trackBarGreen = new CSharpWin.TrackBarEx();
			this.trackBarRed = new CSharpWin.TrackBarEx();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			((ISupportInitialize)this.btnOK).BeginInit();
			((ISupportInitialize)this.btnCancel).BeginInit();
			((ISupportInitialize)this.imageButton2).BeginInit();
			((ISupportInitialize)this.trackBarBlue).BeginInit();
			((ISupportInitialize)this.trackBarGreen).BeginInit();
			((ISupportInitialize)this.trackBarRed).BeginInit();
			base.SuspendLayout();
			this.btnOK.action = 0;
			this.btnOK.BackColor = Color.Transparent;
			this.btnOK.DialogResult = DialogResult.None;
			this.btnOK.DownImage = Resources.小_红按钮;
			this.btnOK.flag = 0;
			this.btnOK.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.btnOK.ForeColor = Color.White;
			this.btnOK.HoverImage = Resources.小_白按钮;
			this.btnOK.id = 0;
			this.btnOK.IsSmall = false;
			this.btnOK.Location = new Point(277, 176);
			this.btnOK.Name = "btnOK";
			this.btnOK.NormalImage = Resources.小_原按钮;
			this.btnOK.Size = new Size(77, 28);
			this.btnOK.SizeMode = PictureBoxSizeMode.AutoSize;
			this.btnOK.TabIndex = 64;
			this.btnOK.TabStop = false;
			this.btnOK.temptag = 0;
			this.btnOK.Text = "确认";
			this.btnOK.ToolTipText = null;
			this.btnOK.value = 0;
			this.btnOK.Click += this.btnOK_Click;
			this.btnCancel.action = 0;
			this.btnCancel.BackColor = Color.Transparent;
			this.btnCancel.DialogResult = DialogResult.None;
			this.btnCancel.DownImage = Resources.小_红按钮;
			this.btnCancel.flag = 0;
			this.btnCancel.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.HoverImage = Resources.小_白按钮;
			this.btnCancel.id = 0;
			this.btnCancel.IsSmall = false;
			this.btnCancel.Location = new Point(182, 176);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NormalImage = Resources.小_原按钮;
			this.btnCancel.Size = new Size(77, 28);
			this.btnCancel.SizeMode = PictureBoxSizeMode.AutoSize;
			this.btnCancel.TabIndex = 65;
			this.btnCancel.TabStop = false;
			this.btnCancel.temptag = 0;
			this.btnCancel.Text = "取消";
			this.btnCancel.ToolTipText = null;
			this.btnCancel.value = 0;
			this.btnCancel.Click += this.btnCancel_Click;
			this.imageButton2.action = 0;
			this.imageButton2.BackColor = Color.Transparent;
			this.imageButton2.DialogResult = DialogResult.None;
			this.imageButton2.DownImage = null;
			this.imageButton2.flag = 0;
			this.imageButton2.Font = new Font("微软雅黑", 10f, FontStyle.Bold);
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
			this.imageButton2.temptag = 0;
			this.imageButton2.Text = "冲浪设置";
			this.imageButton2.ToolTipText = null;
			this.imageButton2.value = 0;
			this.TxtBoxB.BackColor = Color.FromArgb(50, 42, 27);
			this.TxtBoxB.BorderStyle = BorderStyle.FixedSingle;
			this.TxtBoxB.EmptyTextTip = null;
			this.TxtBoxB.EmptyTextTipColor = Color.DarkGray;
			this.TxtBoxB.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.TxtBoxB.ForeColor = Color.White;
			this.TxtBoxB.Location = new Point(277, 130);
			this.TxtBoxB.MaxLength = 3;
			this.TxtBoxB.Multiline = true;
			this.TxtBoxB.Name = "TxtBoxB";
			this.TxtBoxB.Size = new Size(37, 19);
			this.TxtBoxB.TabIndex = 245;
			this.TxtBoxB.Tag = "3";
			this.TxtBoxB.Text = "0";
			this.TxtBoxB.TextAlign = HorizontalAlignment.Center;
			this.TxtBoxB.TextChanged += this.TxtBoxR_TextChanged;
			this.TxtBoxG.BackColor = Color.FromArgb(50, 42, 27);
			this.TxtBoxG.BorderStyle = BorderStyle.FixedSingle;
			this.TxtBoxG.EmptyTextTip = null;
			this.TxtBoxG.EmptyTextTipColor = Color.DarkGray;
			this.TxtBoxG.Font = new Font("Arial", 9f, FontStyle.Bold);
			this.TxtBoxG.ForeColor = Color.White;
			this.TxtBoxG.Location = new Point(277, 97);
			this.TxtBoxG.MaxLength = 3;
			this.TxtBoxG.Multiline = true;
			this.TxtBoxG.Name = "TxtBoxG";
			this.TxtBoxG.Size = new Size(37, 19);
			this.TxtBoxG.TabIndex = 244;
			this.TxtBoxG.Tag = "2";
			this.TxtBoxG.Text = "0";
			this.TxtBoxG.TextAlign = HorizontalAlignment.Center;
			this.TxtBoxG.TextChanged += this.TxtBoxR_TextChanged;
			this.TxtBoxR.BackColor = Color.FromArgb(50, 42, 27);
			this.TxtBoxR.BorderStyle = BorderStyle.FixedSingle;
			this.TxtBoxR.EmptyTextTip = null;
			this.TxtBoxR.EmptyTextTipColor = Color.DarkGray;
			this.TxtBoxR.Font = new Font("Arial", 9f, FontStyle.Bold);
			this.TxtBoxR.ForeColor = Color.White;
			this.TxtBoxR.Location = new Point(277, 64);
			this.TxtBoxR.MaxLength = 3;
			this.TxtBoxR.Multiline = true;
			this.TxtBoxR.Name = "TxtBoxR";
			this.TxtBoxR.Size = new Size(37, 19);
			this.TxtBoxR.TabIndex = 243;
			this.TxtBoxR.Tag = "1";
			this.TxtBoxR.Text = "0";
			this.TxtBoxR.TextAlign = HorizontalAlignment.Center;
			this.TxtBoxR.TextChanged += this.TxtBoxR_TextChanged;
			this.trackBarBlue.BackColor = Color.Transparent;
			this.trackBarBlue.BarImage = Resources.progressbar_blue;
			this.trackBarBlue.ColorTable = trackBarColorTable;
			this.trackBarBlue.LargeChange = 1;
			this.trackBarBlue.Location = new Point(85, 129);
			this.trackBarBlue.Maximum = 255;
			this.trackBarBlue.Name = "trackBarBlue";
			this.trackBarBlue.Size = new Size(180, 45);
			this.trackBarBlue.TabIndex = 242;
			this.trackBarBlue.Tag = "3";
			this.trackBarBlue.TickImage = Resources.Tick_blue;
			this.trackBarBlue.ValueChanged += this.trackBarEx_ValueChanged;
			this.trackBarGreen.BackColor = Color.Transparent;
			this.trackBarGreen.BarImage = (Image)componentResourceManager.GetObject("trackBarGreen.BarImage");
			this.trackBarGreen.ColorTable = trackBarColorTable2;
			this.trackBarGreen.LargeChange = 1;
			this.trackBarGreen.Location = new Point(85, 96);
			this.trackBarGreen.Maximum = 255;
			this.trackBarGreen.Name = "trackBarGreen";
			this.trackBarGreen.Size = new Size(180, 45);
			this.trackBarGreen.TabIndex = 241;
			this.trackBarGreen.Tag = "2";
			this.trackBarGreen.TickImage = Resources.Tick_green2;
			this.trackBarGreen.ValueChanged += this.trackBarEx_ValueChanged;
			this.trackBarRed.BackColor = Color.Transparent;
			this.trackBarRed.BarImage = Resources.progressbar_red;
			this.trackBarRed.ColorTable = trackBarColorTable3;
			this.trackBarRed.LargeChange = 1;
			this.trackBarRed.Location = new Point(85, 62);
			this.trackBarRed.Maximum = 255;
			this.trackBarRed.Name = "trackBarRed";
			this.trackBarRed.Size = new Size(180, 45);
			this.trackBarRed.TabIndex = 240;
			this.trackBarRed.Tag = "1";
			this.trackBarRed.TickImage = Resources.Tick_red;
			this.trackBarRed.ValueChanged += this.trackBarEx_ValueChanged;
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
			this.label3.ForeColor = Color.White;
			this.label3.Location = new Point(64, 131);
			this.label3.Name = "label3";
			this.label3.Size = new Size(16, 17);
			this.label3.TabIndex = 239;
			this.label3.Text = "B";
			this.label3.TextAlign = ContentAlignment.MiddleCenter;
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
			this.label2.ForeColor = Color.White;
			this.label2.Location = new Point(64, 97);
			this.label2.Name = "label2";
			this.label2.Size = new Size(17, 17);
			this.label2.TabIndex = 238;
			this.label2.Text = "G";
			this.label2.TextAlign = ContentAlignment.MiddleCenter;
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
			this.label1.ForeColor = Color.White;
			this.label1.Location = new Point(64, 63);
			this.label1.Name = "label1";
			this.label1.Size = new Size(16, 17);
			this.label1.TabIndex = 237;
			this.label1.Text = "R";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			base.AutoScaleMode = AutoScaleMode.None;
			this.AutoValidate = AutoValidate.Disable;
			this.BackColor = Color.FromArgb(48, 48, 48);
			this.BackgroundImage = Resources.GK1050_提示框;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new Size(390, 232);
			base.Controls.Add(this.TxtBoxB);
			base.Controls.Add(this.TxtBoxG);
			base.Controls.Add(this.TxtBoxR);
			base.Controls.Add(this.trackBarBlue);
			base.Controls.Add(this.trackBarGreen);
			base.Controls.Add(this.trackBarRed);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.imageButton2);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			this.DoubleBuffered = true;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "WaveColorFrom";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "IxnoFen";
			base.Load += this.Msgtitle_Load;
			base.MouseDown += this.Msgtitle_MouseDown;
			((ISupportInitialize)this.btnOK).EndInit();
			((ISupportInitialize)this.btnCancel).EndInit();
			((ISupportInitialize)this.imageButton2).EndInit();
			((ISupportInitialize)this.trackBarBlue).EndInit();
			((ISupportInitialize)this.trackBarGreen).EndInit();
			((ISupportInitialize)this.trackBarRed).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
