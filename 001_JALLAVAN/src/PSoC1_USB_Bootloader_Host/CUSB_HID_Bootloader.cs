using System;
using System.Runtime.InteropServices;

namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>
    /// Bootloader that enumerates as a HID device: one packet per output report, one answer per input
    /// report, through the device path opened with CreateFile.
    /// </summary>
    public class CUSB_HID_Bootloader : CUSBBootloader
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool WriteFile(IntPtr hFile, byte[] lpBuffer, int nNumberOfBytesToWrite, out int lpNumberOfBytesWritten, IntPtr lpOverlapped);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ReadFile(IntPtr hFile, byte[] lpBuffer, int nNumberOfBytesToRead, out int lpNumberOfBytesRead, IntPtr lpOverlapped);
        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr hObject);

        private const uint GENERIC_READ = 0x80000000, GENERIC_WRITE = 0x40000000;
        /// <summary>
        /// 3 is FILE_SHARE_READ | FILE_SHARE_WRITE combined. OPEN_EXISTING makes CreateFile fail
        /// when the path is absent.
        /// </summary>
        private const uint FILE_SHARE_READ_WRITE = 3, OPEN_EXISTING = 3;
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        private IntPtr _handle = INVALID_HANDLE_VALUE;

        public override bool ConnectToUSBDevice(string Path)
        {
            _handle = CreateFile(Path, GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ_WRITE, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
            // CreateFile reports failure as INVALID_HANDLE_VALUE (-1), not as a null handle, so
            // this comparison is the whole success test.
            return _handle != INVALID_HANDLE_VALUE;
        }

        public override bool DisconnectFromUSBDevice()
        {
            bool ok = CloseHandle(_handle);
            // The handle is reset even when CloseHandle fails, so later calls never reuse a closed
            // handle. The close result is still returned.
            _handle = INVALID_HANDLE_VALUE;
            return ok;
        }

        public override bool WriteData(ref byte[] dataPkt)
        {
            int written;
            // The whole array goes out in one write, so its length sets the size of the output
            // report.
            return WriteFile(_handle, dataPkt, dataPkt.Length, out written, IntPtr.Zero);
        }

        public override bool ReadData(out byte[] statusPacket)
        {
            // A fresh PACKET_LEN buffer is made on every read. Only the returned bool reports the
            // outcome.
            statusPacket = new byte[PACKET_LEN];
            int read;
            return ReadFile(_handle, statusPacket, PACKET_LEN, out read, IntPtr.Zero);
        }
    }
}
