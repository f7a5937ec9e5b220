/*
 * Contract for a firmware updater that reports progress through step events and packet events.
 */
namespace PSoC1_USB_Bootloader_Host
{
    public interface IBootloader
    {
        int UpdateFirmware(string filePath, string devocePath);

        event UpdatingStatusHandler OnStatusChange;
        event UpdatingPacketsHandler OnSendPacket;

    }
}
