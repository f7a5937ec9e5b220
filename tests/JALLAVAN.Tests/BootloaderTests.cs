using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Common;
using CyUSB;
using PSoC1_USB_Bootloader_Host;
using Xunit;

namespace JALLAVAN.Tests
{
    public class BootloaderTests
    {
        // Ids of the stand-in's bootloader mode (App.config TK500UPDATEVID/PID, boot_vid/boot_pid)
        const int BootVid = 0x04B4, BootPid = 0xE1F0;

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr CreateFile(string name, uint access, uint share, IntPtr sec, uint disp, uint flags, IntPtr tmpl);
        [DllImport("kernel32.dll")]
        static extern bool CloseHandle(IntPtr h);
        [DllImport("hid.dll")]
        static extern bool HidD_GetAttributes(IntPtr h, ushort[] attributes);   // Size (int), VendorID, ProductID, VersionNumber

        // HidD_GetAttributes VersionNumber. Own method: Mono maps kernel32.dll to the process itself, where
        // the stand-in's CreateFile is found only once hid/setupapi have loaded it.
        static int Version(string path)
        {
            IntPtr h = CreateFile(path, 0, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
            ushort[] attr = { 12, 0, 0, 0, 0, 0 };
            Assert.True(HidD_GetAttributes(h, attr));
            CloseHandle(h);
            return attr[4];
        }

        static string Record(int type, int addr, params byte[] data)
        {
            int sum = data.Length + (addr >> 8) + addr + type;
            string s = ":" + data.Length.ToString("X2") + addr.ToString("X4") + type.ToString("X2");
            foreach (byte b in data) { s += b.ToString("X2"); sum += b; }
            return s + ((byte)-sum).ToString("X2");
        }

        static string UpdateFile(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "KG610_test_" + lines.Length + ".dld");
            File.WriteAllLines(path, lines);
            return path;
        }

        static readonly string[] Good = { ";VERSION=121", Record(0, 0x0000, 1, 2, 3, 4), Record(0, 0x0040, 0xAA, 0xBB), Record(1, 0) };

        [Fact]
        public void ParseFile_ReadsImageAndVersion()
        {
            ushort version;
            byte[] image = CUSBBootloader.ParseFile(UpdateFile(Good), out version);
            Assert.Equal(121, version);
            Assert.Equal(0x60, image.Length);   // padded to whole 32-byte blocks
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0xFF }, new[] { image[0], image[1], image[2], image[3], image[4] });
            Assert.Equal(0xBB, image[0x41]);
        }

        // no keyboard in its bootloader: the progress window runs its bar to the end, and its worker
        // ends without flashing (the test host keeps a failed thread from ending the process, so the
        // worker's method runs here once more)
        [Fact]
        public void ProgressWindow_WithoutBootloaderDevice_GoesToItsEnd()
        {
            const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;
            UpDateProgreessBar bar = new UpDateProgreessBar(UpdateFile(Good), "none");
            try
            {
                Assert.True(((Thread)typeof(UpDateProgreessBar).GetField("updateThread", Any).GetValue(bar)).Join(2000));
                typeof(UpDateProgreessBar).GetMethod("UpdateFirmware", Any).Invoke(bar, new[] { typeof(UpDateProgreessBar).GetField("data", Any).GetValue(bar) });
                ProgressBarEx progress = (ProgressBarEx)typeof(UpDateProgreessBar).GetField("progressBarEx1", Any).GetValue(bar);
                Assert.Equal(progress.Maximum, progress.Value);
            }
            finally
            {
                // before the bar's timer could tick: at its end it ends the process
                bar.Dispose();
                foreach (string list in new[] { "_cyDevices", "_hidDevices" })
                    ((IDisposable)typeof(UpDateProgreessBar).GetField(list, Any).GetValue(bar)).Dispose();
            }
        }

        [Fact]
        public void BadFile_IsRejectedBeforeAnyPacket()
        {
            string bad = Record(0, 0, 1, 2, 3, 4);
            bad = bad.Substring(0, bad.Length - 2) + "00";   // wrong record checksum
            CUSBBootloader boot = new CUSB_HID_Bootloader();
            var steps = new List<Steps>();
            int packets = 0;
            boot.OnStatusChange += (s, r) => steps.Add(s);
            boot.OnSendPacket += (p, d) => packets++;
            Assert.Equal(CUSBBootloader.ERR_FILE, boot.UpdateFirmware(UpdateFile(bad, Record(1, 0)), "none"));
            Assert.Equal(Steps.PARSEDDLD, Assert.Single(steps));
            Assert.Equal(0, packets);
        }

        [Fact]
        public void Update_RunsThroughTheStandInKeyboard()
        {
            // The keyboard enters bootloader mode on the program's command (UpDateFrom.SetUpDateMode).
            USBDevice kbd = new USBDeviceList(CyConst.DEVICES_HID, null)[0];
            var cmd = new CUSB_HID_Bootloader();
            Assert.True(cmd.ConnectToUSBDevice(kbd.Path));
            byte[] enter = new byte[CUSBBootloader.PACKET_LEN];
            enter[1] = 0x06; enter[2] = 0x0A; enter[3] = 0x0A; enter[4] = 0x14;
            Assert.True(cmd.WriteData(ref enter));
            cmd.DisconnectFromUSBDevice();

            USBDevice boot = new USBDeviceList(CyConst.DEVICES_HID, null)[BootVid, BootPid];
            Assert.NotNull(boot);
            var sent = new List<string>();
            var host = new CUSB_HID_Bootloader();
            host.OnSendPacket += (p, d) => sent.Add(p + " " + d[1] + (p == Packets.IN ? "/" + d[2] : ""));
            Assert.Equal(0, host.UpdateFirmware(UpdateFile(Good), boot.Path));
            Assert.Equal(new[] { "OUT 1", "IN 1/0", "OUT 2", "IN 2/0", "OUT 2", "IN 2/0", "OUT 2", "IN 2/0", "OUT 3", "IN 3/0", "OUT 4" }, sent);

            USBDeviceList after = new USBDeviceList(CyConst.DEVICES_HID, null);
            Assert.Null(after[BootVid, BootPid]);
            Assert.Equal(121, Version(after[kbd.VendorID, kbd.ProductID].Path));
        }
    }
}
