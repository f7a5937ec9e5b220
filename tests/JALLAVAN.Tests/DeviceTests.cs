using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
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

        // passes WM_DEVICECHANGE to the device layer as Main does and keeps the LParam of each MY_MSG WParam 1
        class Host : Form
        {
            public List<int> States = new List<int>();

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == 0x0219)
                    Hid.OnDeviceChange(m);
                if (m.Msg == (int)FileIO.MyWINmessage.MY_MSG && m.WParam.ToInt32() == 1)
                    States.Add(m.LParam.ToInt32());
                base.WndProc(ref m);
            }
        }

        public DeviceTests()
        {
            string data = Path.Combine(Path.GetDirectoryName(typeof(MyXML).Assembly.Location), "DataFile");
            DeviceInfo.liCurrentLan = new MyXML().GetLanguageList(Path.Combine(data, "LanguageFile"));
        }

        static void Wait(Func<bool> done)
        {
            for (int t = 0; t < 4000 && !done(); t += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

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
            Main main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
            GC.SuppressFinalize(main);
            TabControlEx tabs = new TabControlEx();
            tabs.TabPages.AddRange(new[] { new TabPage(), new TabPage(), new TabPage() });
            typeof(Main).GetField("tabControlEx1", Any).SetValue(main, tabs);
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
                Assert.Equal(page == 1 ? 61 : 255, KeyCodeIndex.CodeToIndex(0x64));
                Assert.Equal(page == 1, KeyCodeIndex.myDictionary.ContainsKey(0x64));
                Assert.Equal(page == 2, KeyCodeIndex.myDictionary.Count == 0);
            }
            finally
            {
                Hid._deviceType = oldType;
                MyXML.Mylanguage = oldLan;
                main.GetJuZhen();
                main.SelectShowFrom();
            }
        }

        // needs WINAPI_CTL exported by build-and-test.sh: the stand-in reads it when it loads
        [Fact]
        public void UnplugAndPlug_ReachTheWindowAsMyMsg()
        {
            string ctl = Environment.GetEnvironmentVariable("WINAPI_CTL");
            Assert.False(string.IsNullOrEmpty(ctl), "WINAPI_CTL not set");
            using (Host host = new Host())
            {
                IntPtr old = Hid.frmMainHandle;
                Hid.frmMainHandle = host.Handle;
                // registered for WM_DEVICECHANGE once only: again for this window
                typeof(HIDCommonClass).GetField("notifyHandle", Any).SetValue(Hid, IntPtr.Zero);
                try
                {
                    Assert.True(Hid.ExitfindMyDevice());
                    File.AppendAllText(ctl, "unplug\n");
                    Wait(() => host.States.Count == 1);
                    Assert.False(Hid.ExitfindMyDevice());
                    File.AppendAllText(ctl, "plug\n");
                    Wait(() => host.States.Count == 2);
                    Thread.Sleep(1000);
                }
                finally
                {
                    Hid.frmMainHandle = old;
                }
                Assert.Equal(new[] { 1, 0 }, host.States);
                Assert.True(Hid.ExitfindMyDevice());
            }
        }

        // BtnVison minimises the same window (not seen here: Xvfb runs no window manager)
        [Fact]
        public void NoDevicePage_CloseHidesItsWindow()
        {
            using (Form host = new Form())
            {
                NotDevice page = new NotDevice();
                host.Controls.Add(page);
                host.Show();
                page._handle = host.Handle;
                Call(page, "btnClose_Click");
                Assert.False(host.Visible);
            }
        }

        [Fact]
        public void Msgtitle_ShowsItsTextsAndReturnsOk()
        {
            Msgtitle box = new Msgtitle("Save?", "Tip", false);
            string[] seen = null;
            box.Shown += (s, e) =>
            {
                seen = new[] { box.Controls["msgtxt"].Text, box.Controls["imageButton2"].Text, box.Controls["btnOK"].Text };
                box.BeginInvoke(new Action(() => Call(box, "btnOK_Click")));
            };
            Assert.Equal(DialogResult.OK, box.ShowDialog());
            Assert.Equal(new[] { "Save?", "Tip", DeviceInfo.liCurrentLan[94] }, seen);
        }
    }
}
