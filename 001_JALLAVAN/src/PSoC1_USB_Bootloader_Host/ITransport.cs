/*
 * Contract for a USB link that carries firmware packets: connect by device path, write, read, then
 * disconnect.
 */
namespace PSoC1_USB_Bootloader_Host
{
    public interface ITransport
    {
        bool ConnectToUSBDevice(string Path);
        bool DisconnectFromUSBDevice();

        bool WriteData(ref byte[] dataPkt);//写操作
        bool ReadData(out byte[] statusPacket);//读操作
    }
}
