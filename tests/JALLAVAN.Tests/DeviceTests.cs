/*
 * Drives the keyboard device layer shared through DeviceInfo._findHidBll._myHid, together with the
 * forms that react to it, mostly by reflection on private fields and handlers. Every test shares
 * that one HID object, so static state such as device type, language, main window handle and
 * update mode is swapped in for each test and put back in finally. Wait pumps the message loop, so
 * timers and posted messages run while a test waits for a condition. The constructor loads the
 * language list before each test because the forms take their texts from DeviceInfo.liCurrentLan.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using JALLAVAN.主界面;
using MG400BLL;
using Xunit;

namespace JALLAVAN.Tests
{
    // Start, plug and unplug, the no-device page and the message dialog: the device layer against the
    // emulated keyboard, the main window's page choice and the forms' own handlers.
    public class DeviceTests
    {
        static readonly HIDCommonClass Hid = DeviceInfo._findHidBll._myHid;
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public DeviceTests()
        {
            string data = Path.Combine(Path.GetDirectoryName(typeof(MyXML).Assembly.Location), "DataFile");
            DeviceInfo.liCurrentLan = new MyXML().GetLanguageList(Path.Combine(data, "LanguageFile"));
        }

        /// <summary>
        /// Checks done every 20 ms for at most about 4 seconds (4000 / 20 = 200 rounds), pumping
        /// Windows messages between checks. On timeout it returns without error, so callers assert
        /// afterwards.
        /// </summary>
        static void Wait(Func<bool> done)
        {
            for (int t = 0; t < 4000 && !done(); t += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Invokes an instance handler by name with a null sender and EventArgs.Empty, without
        /// going through the control's events.
        /// </summary>
        static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, Any).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        // GK1050 and English GK1100: the standard page and table (no key 0x64, 0x31 at 83); GK1100 in
        // another language: the 105 page and table; no keyboard: the no-device page
        [Theory]
        [InlineData(HIDCommonClass.DeviceType.GK1050, "German", 0, 83)]
        [InlineData(HIDCommonClass.DeviceType.GK1100, "English", 0, 83)]
        [InlineData(HIDCommonClass.DeviceType.GK1100, "German", 1, 84)]
        [InlineData(HIDCommonClass.DeviceType.None, "English", 2, 83)]
        public void PageAndKeyTable_FollowModelAndLanguage(HIDCommonClass.DeviceType type, string lan, int page, int index31)
        {
            // GetJuZhen picks the key table and SelectShowFrom the tab page from the current
            // device type and language, so both run only after the static values are set.
            Main main = TestKeyboard.MainWithPages();
            TabControlEx tabs = (TabControlEx)typeof(Main).GetField("tabControlEx1", Any).GetValue(main);
            HIDCommonClass.DeviceType oldType = Hid._deviceType;
            string oldLan = MyXML.Mylanguage;
            Hid._deviceType = type;
            MyXML.Mylanguage = lan;
            try
            {
                main.GetJuZhen();
                main.SelectShowFrom();
                Assert.Equal(page, tabs.SelectedIndex);
                Assert.Equal(index31, KeyCodeIndex.CodeToIndex(0x31));
                // Code 0x64 is in the 105 table only, at index 61, and the other cases return 255
                // for it. In the no-device case the dictionary is empty.
                Assert.Equal(page == 1 ? 61 : 255, KeyCodeIndex.CodeToIndex(0x64));
                Assert.Equal(page == 1, KeyCodeIndex.myDictionary.ContainsKey(0x64));
                Assert.Equal(page == 2, KeyCodeIndex.myDictionary.Count == 0);
            }
            finally
            {
                Hid._deviceType = oldType;
                MyXML.Mylanguage = oldLan;
                // Running both again with the old values restores the shared tables for later
                // tests.
                main.GetJuZhen();
                main.SelectShowFrom();
            }
        }

        // passes WM_DEVICECHANGE to the device layer and the connection state to the main window, as
        // Main.WndProc does
        class Host : Form
        {
            public Main Main;

            protected override void WndProc(ref Message m)
            {
                // 0x0219 is WM_DEVICECHANGE, which goes to the device layer. For MY_MSG with
                // WParam 1, DeviceConnect gets true when LParam is 0.
                if (m.Msg == 0x0219)
                    Hid.OnDeviceChange(m);
                if (m.Msg == (int)FileIO.MyWINmessage.MY_MSG && m.WParam.ToInt32() == 1)
                    Main.DeviceConnect(m.LParam.ToInt32() == 0);
                base.WndProc(ref m);
            }
        }

        // needs WINAPI_CTL exported by build-and-test.sh: the stand-in reads it when it loads. The
        // no-device tip is modal: the keyboard comes back while it shows.
        [Fact]
        public void UnplugAndPlug_ShowAndEndTheTip_AndTheMainWindowIsEnabledAgain()
        {
            // The test appends "unplug" and then "plug" lines to the file named here.
            string ctl = Environment.GetEnvironmentVariable("WINAPI_CTL");
            Assert.False(string.IsNullOrEmpty(ctl), "WINAPI_CTL not set");
            // a window to show: Form's constructor on it
            Main main = TestKeyboard.MainWithPages();
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(main, null);
            NotDeciveTips tip = null;
            // This timer fires inside the modal tip's message loop. Once a visible tip exists and
            // the main window is not connected, it stops and appends the plug line once.
            System.Windows.Forms.Timer plug = new System.Windows.Forms.Timer { Interval = 200 };
            plug.Tick += (s, e) =>
            {
                tip = Application.OpenForms.OfType<NotDeciveTips>().FirstOrDefault(f => f.Visible);
                if (tip == null || main.KeyUsbCon) return;
                plug.Stop();
                File.AppendAllText(ctl, "plug\n");
            };
            using (Host host = new Host { Main = main })
            {
                IntPtr old = Hid.frmMainHandle;
                // Device messages go to the host window so that its WndProc can forward them. The
                // old handle is restored in finally.
                Hid.frmMainHandle = host.Handle;
                // registered for WM_DEVICECHANGE once only: again for this window
                typeof(HIDCommonClass).GetField("notifyHandle", Any).SetValue(Hid, IntPtr.Zero);
                try
                {
                    // ExitfindMyDevice must report the keyboard before the unplug and again at the
                    // end.
                    Assert.True(Hid.ExitfindMyDevice());
                    main.Show();
                    // KeyUsbCon starts true. The wait ends only after a tip has been seen and the
                    // flag is true again following the replug.
                    main.KeyUsbCon = true;
                    plug.Start();
                    File.AppendAllText(ctl, "unplug\n");
                    Wait(() => tip != null && main.KeyUsbCon);
                    Thread.Sleep(1000);
                }
                finally
                {
                    plug.Stop();
                    Hid.frmMainHandle = old;
                    main.Dispose();
                }
                // After the replug the tip was found but is no longer visible, and the main window
                // is both connected and enabled.
                Assert.NotNull(tip);
                Assert.False(tip.Visible);
                Assert.True(main.KeyUsbCon && main.Enabled);
                Assert.True(Hid.ExitfindMyDevice());
            }
        }

        // BtnVison minimises the same window (not seen here: Xvfb runs no window manager)
        [Fact]
        public void NoDevicePage_ShowsItsMessage_AndCloseHidesItsWindow()
        {
            using (Form host = new Form())
            {
                // The page closes by hiding the window whose handle it keeps in _handle, so the
                // host's handle is stored before the close handler runs.
                NotDevice page = new NotDevice();
                host.Controls.Add(page);
                host.Show();
                Assert.True(page.Controls["title"].Visible);
                page._handle = host.Handle;
                Call(page, "btnClose_Click");
                Assert.False(host.Visible);
            }
        }

        // while the keyboard updates, each tray double-click opens the update window, also after the
        // last one was closed
        [Fact]
        public void TrayDoubleClickInUpdateMode_OpensTheUpdateWindowEachTime()
        {
            DeviceInfo._fontname = "Segoe UI";
            Main main = TestKeyboard.MainWithPages();
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(main, null);
            int shown = 0;
            // The double-clicks below run synchronously, and this timer is stopped right after
            // them. An update window is therefore counted and closed only if it is handled while a
            // double-click handler is still running.
            System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 100 };
            close.Tick += (s, e) =>
            {
                UpDateFrom update = Application.OpenForms.OfType<UpDateFrom>().FirstOrDefault(f => f.Visible);
                if (update == null) return;
                shown++;
                Call(update, "btnClose_Click");
            };
            bool old = Hid.IsKeyboardinUpdateMode;
            // Update mode is forced on so that the tray double-click takes the update branch. The
            // old value is restored in finally.
            Hid.IsKeyboardinUpdateMode = true;
            close.Start();
            try
            {
                for (int i = 0; i < 2; i++)
                    typeof(Main).GetMethod("MainIcon_MouseDoubleClick", Any).Invoke(main, new object[] { null, null });
            }
            finally
            {
                close.Stop();
                Hid.IsKeyboardinUpdateMode = old;
                main.Dispose();
            }
            // Both double-clicks must have opened a window, the second one after the first was
            // closed.
            Assert.Equal(2, shown);
        }

        [Fact]
        public void Msgtitle_ShowsItsTextsAndReturnsOk()
        {
            Msgtitle box = new Msgtitle("Save?", "Tip", false);
            string[] seen = null;
            box.Shown += (s, e) =>
            {
                // The texts are read once the dialog is shown. The OK handler is posted with
                // BeginInvoke, so it runs inside the modal loop after the Shown handler returns.
                seen = new[] { box.Controls["msgtxt"].Text, box.Controls["imageButton2"].Text, box.Controls["btnOK"].Text };
                box.BeginInvoke(new Action(() => Call(box, "btnOK_Click")));
            };
            Assert.Equal(DialogResult.OK, box.ShowDialog());
            // The OK button's text must be entry 94 of the loaded language list.
            Assert.Equal(new[] { "Save?", "Tip", DeviceInfo.liCurrentLan[94] }, seen);
        }
    }
}
