using CyUSB;

namespace PSoC1_USB_Bootloader_Host
{
    /// <summary>
    /// Bootloader that enumerates with the CyUSB driver: packets go out on the bulk OUT endpoint and
    /// answers come back on the bulk IN endpoint of the device with the given path.
    /// </summary>
    public class CUSB_CyUSB_Bootloader : CUSBBootloader
    {
        private USBDeviceList _devices;
        private CyUSBDevice _device;

        public override bool ConnectToUSBDevice(string Path)
        {
            _devices = new USBDeviceList(CyConst.DEVICES_CYUSB, null);
            for (int i = 0; i < _devices.Count; i++)
            {
                if (_devices[i].Path == Path) _device = _devices[i] as CyUSBDevice;
            }
            return _device != null;
        }

        public override bool DisconnectFromUSBDevice()
        {
            _devices.Dispose();
            _device = null;
            return true;
        }

        public override bool WriteData(ref byte[] dataPkt)
        {
            int len = dataPkt.Length;
            return _device.BulkOutEndPt.XferData(ref dataPkt, ref len);
        }

        public override bool ReadData(out byte[] statusPacket)
        {
            statusPacket = new byte[PACKET_LEN];
            int len = PACKET_LEN;
            return _device.BulkInEndPt.XferData(ref statusPacket, ref len);
        }
    }
}
