/*
 * Drives the lighting forms and the keyboard page by calling their private handlers through
 * reflection, then asks the keyboard for its state with Ask and checks the values that land in the
 * static Hid object's fields. All tests share that one Hid, so a reading first overwrites the
 * fields it checks, and a stale value from an earlier test cannot pass an assertion. Two tests
 * make the keyboard report by appending a command to the file named by WINAPI_CTL, then pump the
 * message loop with Wait until the forms react.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Xunit;

namespace JALLAVAN.Tests
{
    // Lighting (light panel, mode colour, wave colours, lock-key colours, the light the keyboard
    // reports) and the key modes the keyboard reports, through the forms' own handlers against the
    // emulated keyboard.
    public class LightTests
    {
        /// <summary>
        /// The folder named DataFile beside the assembly that holds MyXML; the language file and
        /// the wave file are read from there.
        /// </summary>
        static readonly string Data = Path.Combine(Path.GetDirectoryName(typeof(MyXML).Assembly.Location), "DataFile");
        /// <summary>
        /// Static, so every test in the class sends and reads through the same object, and its
        /// fields carry over from one test to the next.
        /// </summary>
        static readonly HIDCommonClass Hid = DeviceInfo._findHidBll._myHid;
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// xUnit builds a new instance for each test, so the language list, the font and
        /// TestKeyboard.Open run again before every test.
        /// </summary>
        public LightTests()
        {
            DeviceInfo.liCurrentLan = new MyXML().GetLanguageList(Path.Combine(Data, "LanguageFile"));
            DeviceInfo._fontname = "Segoe UI";
            TestKeyboard.Open();
        }

        // forwards the keyboard's notification 2211 to Main.WndProc
        class Host : Form
        {
            /// <summary>
            /// Stays null until a test sets it, and the check below then forwards nothing.
            /// </summary>
            public Main Main;

            protected override void WndProc(ref Message m)
            {
                // Only the message with number 0x401 and WParam 2211 reaches Main; the object
                // array is needed because Invoke passes the ref parameter through it, so whatever
                // Main writes to the message stays in args[0] and never reaches m.
                if (Main != null && m.Msg == 0x401 && m.WParam.ToInt32() == 2211)
                {
                    object[] args = { m };
                    typeof(Main).GetMethod("WndProc", Any).Invoke(Main, args);
                }
                // Runs for every message, forwarded ones included, so the window keeps its normal
                // handling.
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Pumps the message loop every 20 ms until done holds, so timers, handlers and posted
        /// messages run on this thread; it returns silently at the limit and leaves the verdict to
        /// the caller's Assert. With done always false and ms 300 it makes 15 rounds, a plain pause
        /// that still pumps.
        /// </summary>
        static void Wait(Func<bool> done, int ms = 4000)
        {
            for (int t = 0; t < ms && !done(); t += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static T Field<T>(object o, string name)
        {
            // GetField returns null for a misspelt name, so that mistake ends in a
            // NullReferenceException here rather than in an assertion message.
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        static void Call(object o, string name, object sender = null, EventArgs e = null)
        {
            // Fits handlers shaped (sender, EventArgs); e defaults to EventArgs.Empty, and a
            // MouseEventArgs can be passed for mouse handlers.
            o.GetType().GetMethod(name, Any).Invoke(o, new[] { sender, e ?? EventArgs.Empty });
        }

        // a question to the keyboard (06 cmd sub); the answer lands in Hid's fields
        static void Ask(byte cmd, byte sub)
        {
            // Three header bytes padded with 61 zeros make a 64-byte report; callers read Hid's
            // fields as soon as this returns.
            Hid.SendToDevice64(new byte[] { 6, cmd, sub }.Concat(new byte[61]).ToArray(), true, 0);
        }

        static int[] Light()
        {
            // With -1 set first, a field the answer does not fill reads -1 and not a value left by
            // an earlier test; the result is ordered type, level, speed.
            Hid.KeyboardlightType = Hid.KeyboardlightLV = Hid.KeyboardlightSpeed = -1;
            Ask(0x0B, 3);
            return new[] { Hid.KeyboardlightType, Hid.KeyboardlightLV, Hid.KeyboardlightSpeed };
        }

        /// <summary>
        /// One handler serves every mode button, and the button passed as sender picks the mode.
        /// </summary>
        static LightFrom Panel(string mode)
        {
            LightFrom f = new LightFrom();
            f.Show();
            Call(f, "BtnMode1_Click", Field<ImageButton>(f, mode));
            return f;
        }

        [Fact]
        public void ModeLevelSpeed_AreAppliedAndReadBack()
        {
            // mode 4 after mode 0 allows the speed only
            LightFrom f = Panel("BtnMode1");
            Call(f, "BtnMode1_Click", Field<ImageButton>(f, "BtnMode5"));
            Assert.True(Field<GroupBox>(f, "groupBoxspeed").Enabled);
            Assert.False(Field<GroupBox>(f, "groupBoxlightlv").Enabled);
            f.Dispose();
            f = Panel("BtnMode3");
            // Radios are numbered from 1 and values from 0: with mode button 3, radiolight3 and
            // radiospeed4, the keyboard reports type 2, level 2, speed 3.
            Field<RadioButton>(f, "radiolight3").Checked = true;
            Field<RadioButton>(f, "radiospeed4").Checked = true;
            Call(f, "imageButton11_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal(new[] { 2, 2, 3 }, Light());
            f.Dispose();
        }

        // the user's close only hides the side panels; application exit and shutdown close them
        [Theory]
        [InlineData(typeof(LightFrom))]
        [InlineData(typeof(ProfileFrom))]
        public void SidePanel_CancelsTheUsersCloseOnly(Type type)
        {
            // The form is never shown; the handler alone decides Cancel.
            using (Form f = (Form)Activator.CreateInstance(type))
            {
                foreach (CloseReason reason in new[] { CloseReason.UserClosing, CloseReason.ApplicationExitCall, CloseReason.WindowsShutDown })
                {
                    // A new args object for each reason, so Cancel starts false and only the
                    // form's handler can set it.
                    FormClosingEventArgs e = new FormClosingEventArgs(reason, false);
                    // OnFormClosing is protected and raises FormClosing, so the form's own handler
                    // runs as on a real close.
                    typeof(Form).GetMethod("OnFormClosing", Any).Invoke(f, new object[] { e });
                    Assert.Equal(reason == CloseReason.UserClosing, e.Cancel);
                }
            }
        }

        [Fact]
        public void ClosingThePanel_SendsTheSavedEffectAgain()
        {
            // These fields stand for the saved effect; opening mode button 7 then sends type 6
            // with the same level and speed, as the next Assert reads back.
            Hid.KeyboardlightType = 1;
            Hid.KeyboardlightLV = 3;
            Hid.KeyboardlightSpeed = 0;
            LightFrom f = Panel("BtnMode7");
            Assert.Equal(new[] { 6, 3, 0 }, Light());
            // Light() has just overwritten the fields with the panel's values, so the saved type
            // and level are put back before the close; speed is already 0.
            Hid.KeyboardlightType = 1;
            Hid.KeyboardlightLV = 3;
            // The close button hides the panel and sends the fields again, so the keyboard reports
            // 1, 3, 0.
            Call(f, "pictureBoxEx1_Click");
            Assert.False(f.Visible);
            Assert.Equal(new[] { 1, 3, 0 }, Light());
            f.Dispose();
        }

        [Fact]
        public void ModeColour_IsKeptForItsModeAndSent()
        {
            LightFrom f = Panel("BtnMode6");
            ShowColorFrom c = new ShowColorFrom();
            c.Show();
            // Box index 4 is chosen and OK stores it for the panel's mode, which is 5 for mode
            // button 6.
            Call(c, "Box_Click", Field<Label[]>(c, "boxes")[4]);
            Call(c, "btnOK_Click");
            Assert.Equal(4, Hid.KeyboardlightMode5Color);
            // Zeroed before asking, so a 4 read back comes from the keyboard's answer and not from
            // the value the form stored.
            Hid.KeyboardlightMode5Color = 0;
            Ask(0x0B, 5);
            Assert.Equal(4, Hid.KeyboardlightMode5Color);
            Assert.Equal(5, Light()[0]);
            f.Dispose();
        }

        [Fact]
        public void WaveColours_FromBarsAndBoxes_AreSentAsLevelsAndShownAgain()
        {
            // The folder part of the wave file path up to its last backslash; the shipped wave
            // file is copied there so the form has a file to read and write.
            string dir = MyXML.UserWaveModeFile.Substring(0, MyXML.UserWaveModeFile.LastIndexOf('\\'));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(Data, "WaveModeFile.xml"), MyXML.UserWaveModeFile, true);
            WaveColorFrom w = new WaveColorFrom();
            w.Show();
            // Red and blue are set by bar and green by text box, so both input paths feed the sent
            // levels: 255, 128 and 40 give 15, 8 and 3.
            Field<TrackBar>(w, "trackBarRed").Value = 255;
            Field<TextBox>(w, "TxtBoxG").Text = "128";
            Field<TrackBar>(w, "trackBarBlue").Value = 40;
            Call(w, "btnOK_Click");
            Hid.WaveColorR = Hid.WaveColorG = Hid.WaveColorB = 0;
            Ask(0x0F, 0);
            Assert.Equal(new[] { 15, 8, 3 }, new[] { Hid.WaveColorR, Hid.WaveColorG, Hid.WaveColorB });
            // A fresh form reads the saved file; each saved value still fits its level, so the
            // exact numbers come back rather than level multiples.
            w = new WaveColorFrom();
            w.Show();
            Assert.Equal(new[] { "255", "128", "40" }, new[] { "TxtBoxR", "TxtBoxG", "TxtBoxB" }.Select(n => Field<TextBox>(w, n).Text));
            w.Dispose();
        }

        // 0..255 to a level and back: a saved value is shown only while it still fits the level
        [Theory]
        [InlineData(0, 0, 0, 0)]
        [InlineData(40, 3, 40, 40)]
        [InlineData(51, 3, 51, 51)]
        [InlineData(100, 6, 40, 102)]
        [InlineData(254, 15, 240, 240)]
        [InlineData(255, 15, 200, 255)]
        public void WaveLevels_FollowTheSeventeenStep(int value, int level, int saved, int shown)
        {
            WaveColorFrom w = new WaveColorFrom();
            // The listed pairs agree with rounding value/17 up: 40/17 ≈ 2.35 gives 3, 51/17 = 3
            // gives 3, 128 would give 8.
            Assert.Equal(level, w.SetColorVaule(value));
            // A saved value that maps back to the same level is shown as is; otherwise level × 17
            // is shown: 40 at level 6 gives 102, and 200 at level 15 gives 255 because 200 maps to
            // 12.
            Assert.Equal(shown, w.SelectShowRBGValue(level, saved));
        }

        [Fact]
        public void WaveBars_KeepAtMostOneChannelAtZero()
        {
            WaveColorFrom w = new WaveColorFrom();
            TrackBar r = Field<TrackBar>(w, "trackBarRed"), g = Field<TrackBar>(w, "trackBarGreen");
            // Green and blue start at 100, so red may go to 0; green is then pushed up to 1
            // because red is already at zero, and its text box follows the bar.
            Field<TrackBar>(w, "trackBarBlue").Value = g.Value = 100;
            r.Value = 0;
            g.Value = 0;
            Assert.Equal(0, r.Value);
            Assert.Equal(1, g.Value);
            Assert.Equal("1", Field<TextBox>(w, "TxtBoxG").Text);
            // only the digits typed into a box are kept
            Field<TextBox>(w, "TxtBoxR").Text = "7a";
            Assert.Equal("7", Field<TextBox>(w, "TxtBoxR").Text);
            Assert.Equal(7, r.Value);
        }

        [Fact]
        public void LockKeyColours_ShowTheIndicatorsAndAreSent()
        {
            // A plain form hosts the page so it gets a real window; the 300 ms Wait lets its load
            // run.
            using (Form host = new Form())
            {
                KeyBoardMain page = new KeyBoardMain();
                host.Controls.Add(page);
                host.Show();
                Wait(() => false, 300);
                string[] pictures = { "pictureBoxNum", "pictureCaps", "pictureBoxScoll", "pictureWinlock" };
                bool shown = false;
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
                // The timer ticks while TipsKeySetting runs and acts once the colour dialog is
                // visible; at that moment the four indicator pictures must all be showing.
                t.Tick += (s, e) =>
                {
                    ShowLockKeyColorFrom d = Application.OpenForms.OfType<ShowLockKeyColorFrom>().FirstOrDefault();
                    if (d == null || !d.Visible)
                        return;
                    // Stopped first, so a later tick cannot click again while the dialog closes.
                    t.Stop();
                    shown = pictures.All(n => Field<PictureBox>(page, n).Visible);
                    Label[][] boxes = Field<Label[][]>(d, "boxes");
                    // Key row k picks box 6 − k: rows 0 to 3 get boxes 6, 5, 4, 3, which the
                    // keyboard reports back below.
                    for (int key = 0; key < 4; key++)
                        Call(d, "Box_Click", boxes[key][6 - key]);
                    Call(d, "btnOK_Click");
                };
                t.Start();
                page.TipsKeySetting();
                Assert.True(shown);
                // After the dialog closes every indicator is hidden again.
                Assert.False(pictures.Any(n => Field<PictureBox>(page, n).Visible));
            }
            // A zeroed array first, so the asserted bytes must come from the keyboard's answer.
            Hid.TipsKeyColor = new byte[4];
            Ask(0x0B, 6);
            Assert.Equal(new byte[] { 6, 5, 4, 3 }, Hid.TipsKeyColor);
        }

        // needs WINAPI_CTL (see DeviceTests): "light T L S" makes the keyboard report its light
        [Fact]
        public void LightTheKeyboardReports_ShowsInTheOpenPanel()
        {
            string ctl = Environment.GetEnvironmentVariable("WINAPI_CTL");
            // The test fails with a message instead of passing quietly when the control file is
            // not configured.
            Assert.False(string.IsNullOrEmpty(ctl), "WINAPI_CTL not set");
            LightFrom f = Panel("BtnMode1");
            // Both objects are made without running a constructor, so no window or device setup
            // happens; only the fields the test sets are filled, and SuppressFinalize keeps the GC
            // from finalizing these half-built objects.
            KeyBoardMain page = (KeyBoardMain)FormatterServices.GetUninitializedObject(typeof(KeyBoardMain));
            Main main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
            GC.SuppressFinalize(page);
            GC.SuppressFinalize(main);
            // Main reaches the open panel through _myKeyboard and then this field.
            page._LightForm = f;
            typeof(Main).GetField("_myKeyboard", Any).SetValue(main, page);
            // Main also gets a non-null _myKeyboard105, built the same way.
            object page105 = FormatterServices.GetUninitializedObject(typeof(KeyBoardMain105));
            GC.SuppressFinalize(page105);
            typeof(Main).GetField("_myKeyboard105", Any).SetValue(main, page105);
            // Notifications go to frmMainHandle, so pointing it at Host routes them through
            // Host.WndProc into Main; the finally puts the old handle back even when Wait or the
            // write throws.
            IntPtr old = Hid.frmMainHandle;
            using (Host host = new Host { Main = main })
            {
                Hid.frmMainHandle = host.Handle;
                try
                {
                    File.AppendAllText(ctl, "light 4 1 2\n");
                    Wait(() => f.MyLightType == 4);
                }
                finally
                {
                    Hid.frmMainHandle = old;
                }
            }
            // Level 1 and speed 2 show as radiolight2 and radiospeed3 because the radios count
            // from 1, and mode 4 disables the level group as in the first test.
            Assert.Equal(new[] { 4, 1, 2 }, new[] { f.MyLightType, f.mylightLv, f.myspeed });
            Assert.True(Field<RadioButton>(f, "radiospeed3").Checked && Field<RadioButton>(f, "radiolight2").Checked);
            Assert.False(Field<GroupBox>(f, "groupBoxlightlv").Enabled);
            f.Dispose();
        }

        /// <summary>
        /// Renders the control and joins the ARGB value of every pixel, column by column, into one
        /// string; two looks are equal only when every pixel matches.
        /// </summary>
        static string Look(Control c)
        {
            using (Bitmap b = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
                StringBuilder s = new StringBuilder();
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++)
                        s.Append(b.GetPixel(x, y).ToArgb());
                return s.ToString();
            }
        }

        // "mode M" makes the keyboard report its key mode: the page shows the keys of that mode
        [Fact]
        public void ModeTheKeyboardReports_ShowsTheKeysOfThatMode()
        {
            string ctl = Environment.GetEnvironmentVariable("WINAPI_CTL");
            Assert.False(string.IsNullOrEmpty(ctl), "WINAPI_CTL not set");
            Main main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
            GC.SuppressFinalize(main);
            main.GetJuZhen();
            using (Form host = new Form())
            {
                KeyBoardMain page = new KeyBoardMain();
                host.Controls.Add(page);
                host.Show();
                ImageButton a = Field<ImageButton>(page, "btnA");
                // The index of the A key as the keyboard's reports use it, taken from the button's
                // code.
                byte key = (byte)MG400BLL.KeyCodeIndex.CodeToIndex((byte)a.value);
                string plain = Look(a);
                // A follows each question, with 0 at byte 4 after Ask(6, 4) and 0x96 after Ask(6,
                // 1); the assertions below expect A to look plain in mode 4 and changed in mode 1.
                Ask(6, 4);
                Hid.SendToDevice64(new byte[] { 6, 4, 1, key, 0, 0 }.Concat(new byte[58]).ToArray(), true, 0);
                Ask(6, 1);
                Hid.SendToDevice64(new byte[] { 6, 4, 1, key, 0x96, 0 }.Concat(new byte[58]).ToArray(), true, 0);
                page.InitKeyBoard();
                try
                {
                    page.KeyBoardData();
                    // Waits until 128 key entries are loaded and A's look has changed, then keeps
                    // that look to compare against.
                    Wait(() => page._CommEntitys5.Count == 128 && Look(a) != plain);
                    string used = Look(a);
                    Assert.NotEqual(plain, used);
                    File.AppendAllText(ctl, "mode 4\n");
                    Wait(() => Look(a) == plain);
                    Assert.Equal(4, Hid.KeyBoardMode);
                    Assert.Equal(plain, Look(a));
                    File.AppendAllText(ctl, "mode 1\n");
                    Wait(() => Look(a) == used);
                    Assert.Equal(used, Look(a));
                }
                finally
                {
                    // The host form is disposed at the end, so the page's handlers are unhooked
                    // from the shared Hid, and A's data is sent again with 0 at byte 4.
                    Hid.KeyRead_event -= page.LoadKey;
                    Hid.Mode_event -= page.Mode;
                    Hid.SendToDevice64(new byte[] { 6, 4, 1, key, 0, 0 }.Concat(new byte[58]).ToArray(), true, 0);
                }
            }
        }
    }
}
