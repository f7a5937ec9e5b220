/*
 * Update step and packet direction enums, plus the two delegate types that IBootloader events use
 * to report progress and each packet.
 */
namespace PSoC1_USB_Bootloader_Host
{
    public enum Steps
    {
        PARSEDDLD,
        CONNECTTOUSB,
        ENTERBOOTLOADER,
        PROGRAM,
        EXITBOOTLOADER,
        DISCONNECTFROMUSB
    }

    public enum Packets
    {
        IN,
        OUT
    }

    public delegate void UpdatingStatusHandler(Steps STEP, params object[] result);
    public delegate void UpdatingPacketsHandler(Packets packet, byte[] data);
}
