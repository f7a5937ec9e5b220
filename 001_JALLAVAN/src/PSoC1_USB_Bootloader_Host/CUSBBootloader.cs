using System;
using System.IO;

namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>
    /// Host side of the bootloader: reads the update file (Intel HEX records, optional ";VERSION=nnn"
    /// line) and sends it in ENTER / PROGRAM / VERIFY / EXIT packets over the transport of the device kind.
    /// The packet layout is described at the top of stubs/winapi/bootloader.c.
    /// </summary>
    public abstract class CUSBBootloader : IBootloader, ITransport
    {
        public const int PACKET_LEN = 65;   // report id + 64 bytes
        public const int BLOCK = 32;
        public const int ERR_FILE = -1;     // 文件错误
        public const int ERR_DEVICE = -2;   // 连接/读写失败
        public const int ERR_ANSWER = -3;   // 设备回复错误状态

        public event UpdatingStatusHandler OnStatusChange;
        public event UpdatingPacketsHandler OnSendPacket;

        public abstract bool ConnectToUSBDevice(string Path);
        public abstract bool DisconnectFromUSBDevice();
        public abstract bool WriteData(ref byte[] dataPkt);
        public abstract bool ReadData(out byte[] statusPacket);

        /// <summary>
        /// Returns 0 on success, or ERR_FILE / ERR_DEVICE / ERR_ANSWER. OnStatusChange reports each
        /// step with the result code first; PROGRAM also gives the blocks done and the block count.
        /// </summary>
        public int UpdateFirmware(string filePath, string devocePath)
        {
            ushort version;
            byte[] image = ParseFile(filePath, out version);
            Status(Steps.PARSEDDLD, image == null ? ERR_FILE : 0, version);
            if (image == null) return ERR_FILE;

            if (!ConnectToUSBDevice(devocePath))
            {
                Status(Steps.CONNECTTOUSB, ERR_DEVICE);
                return ERR_DEVICE;
            }
            Status(Steps.CONNECTTOUSB, 0);
            int hr;
            try
            {
                hr = Send(0x01);
                Status(Steps.ENTERBOOTLOADER, hr);
                int blocks = image.Length / BLOCK;
                for (int i = 0; i < blocks && hr == 0; i++)
                {
                    byte[] pkt = NewPacket(0x02);
                    pkt[2] = (byte)(i >> 8);
                    pkt[3] = (byte)i;
                    Array.Copy(image, i * BLOCK, pkt, 4, BLOCK);
                    int sum = 0;
                    for (int j = 2; j < 4 + BLOCK; j++) sum += pkt[j];
                    pkt[4 + BLOCK] = (byte)-sum;
                    hr = Send(pkt);
                    Status(Steps.PROGRAM, hr, i + 1, blocks);
                }
                if (hr == 0)
                {
                    int total = 0;
                    foreach (byte b in image) total += b;
                    byte[] pkt = NewPacket(0x03);
                    pkt[2] = (byte)(total >> 8);
                    pkt[3] = (byte)total;
                    hr = Send(pkt);
                    if (hr == 0)
                    {
                        // EXIT gets no answer: the bootloader leaves at once
                        pkt = NewPacket(0x04);
                        pkt[2] = (byte)(version >> 8);
                        pkt[3] = (byte)version;
                        hr = Send(pkt, false);
                    }
                    Status(Steps.EXITBOOTLOADER, hr);
                }
            }
            finally
            {
                DisconnectFromUSBDevice();
                Status(Steps.DISCONNECTFROMUSB, 0);
            }
            return hr;
        }

        /// <summary>
        /// The image from address 0, padded with 0xFF to whole blocks; null for a missing or bad file.
        /// </summary>
        public static byte[] ParseFile(string filePath, out ushort version)
        {
            version = 0;
            byte[] buf = new byte[0x10000];
            for (int i = 0; i < buf.Length; i++) buf[i] = 0xFF;
            int end = 0;
            try
            {
                foreach (string raw in File.ReadAllLines(filePath))
                {
                    string line = raw.Trim();
                    if (line.Length == 0) continue;
                    if (line.StartsWith(";VERSION="))
                    {
                        version = Convert.ToUInt16(line.Substring(9));
                        continue;
                    }
                    if (line[0] != ':' || line.Length < 11 || line.Length % 2 == 0) return null;
                    byte[] rec = new byte[line.Length / 2];
                    int sum = 0;
                    for (int i = 0; i < rec.Length; i++)
                    {
                        rec[i] = Convert.ToByte(line.Substring(1 + 2 * i, 2), 16);
                        sum += rec[i];
                    }
                    if ((sum & 0xFF) != 0 || rec[0] != rec.Length - 5) return null;
                    if (rec[3] == 0x01) return end == 0 ? null : Pad(buf, end);
                    if (rec[3] != 0x00) return null;
                    int addr = rec[1] << 8 | rec[2];
                    Array.Copy(rec, 4, buf, addr, rec[0]);
                    end = Math.Max(end, addr + rec[0]);
                }
            }
            catch (Exception)
            {
            }
            return null;    // 没有结束记录
        }

        private static byte[] Pad(byte[] buf, int end)
        {
            byte[] image = new byte[(end + BLOCK - 1) / BLOCK * BLOCK];
            Array.Copy(buf, image, image.Length);
            return image;
        }

        private static byte[] NewPacket(byte cmd)
        {
            byte[] pkt = new byte[PACKET_LEN];
            pkt[1] = cmd;
            return pkt;
        }

        private int Send(byte cmd)
        {
            return Send(NewPacket(cmd));
        }

        /// <summary>
        /// One packet out and (if answered) its answer in, which must echo the command with status 0.
        /// </summary>
        private int Send(byte[] pkt, bool answered = true)
        {
            UpdatingPacketsHandler packets = OnSendPacket;
            if (packets != null) packets(Packets.OUT, pkt);
            if (!WriteData(ref pkt)) return ERR_DEVICE;
            if (!answered) return 0;
            byte[] answer;
            if (!ReadData(out answer)) return ERR_DEVICE;
            if (packets != null) packets(Packets.IN, answer);
            return (answer[1] == pkt[1] && answer[2] == 0) ? 0 : ERR_ANSWER;
        }

        private void Status(Steps step, params object[] result)
        {
            UpdatingStatusHandler status = OnStatusChange;
            if (status != null) status(step, result);
        }
    }
}
