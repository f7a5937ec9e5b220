using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Common;

namespace JALLAVAN.Tests
{
    /// <summary>
    /// The emulated keyboard the tests share (one test process, one stand-in), opened through the device
    /// layer as Main.FindHid opens it.
    /// </summary>
    static class TestKeyboard
    {
        /// <summary>
        /// Connects. A keyboard that came back since (the unplug test, the firmware update) leaves the device
        /// layer a dead handle when no window passed it the device change: that one is opened afresh.
        /// </summary>
        public static void Open()
        {
            HIDCommonClass hid = DeviceInfo._findHidBll._myHid;
            byte[] mode = new byte[64];
            mode[0] = 6; mode[1] = 6;
            if (hid.ExitfindMyDevice() && hid.SendToDevice64(mode, true, 0))
                return;
            typeof(HIDCommonClass).GetField("hidHandle", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(hid, new IntPtr(-1));
            hid.ExitfindMyDevice();
        }

        /// <summary>
        /// The main window without its constructor (it reads the data files beside the program, here the
        /// test host's folder), holding the three page tabs whose one SelectShowFrom chooses.
        /// </summary>
        public static Main MainWithPages()
        {
            Main main = (Main)FormatterServices.GetUninitializedObject(typeof(Main));
            GC.SuppressFinalize(main);
            TabControlEx tabs = new TabControlEx();
            tabs.TabPages.AddRange(new[] { new TabPage(), new TabPage(), new TabPage() });
            typeof(Main).GetField("tabControlEx1", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, tabs);
            return main;
        }
    }
}
