/* bootloader.c - the emulated keyboard's bootloader mode (stands in for its firmware updater).
 * Update file (.dld or .hex): Intel HEX text, records 00 (data, 16-bit address) and 01 (end);
 * an optional line ";VERSION=nnn" gives the new firmware version (decimal, shown as n.n.n).
 * Packets: KBD_REPORT_LEN bytes, [0] report id 0, [1] command; each but EXIT gets one answer
 * [0]=0 [1]=command [2]=status: 0 ok, 1 checksum error, 2 bad command/block, 3 verify failed.
 *   0x01 ENTER    start a session, flash erased to 0xFF
 *   0x02 PROGRAM  [2..3] block number (big-endian), [4..35] 32 data bytes, [36] checksum:
 *                 bytes [2..36] sum to 0 (mod 256)
 *   0x03 VERIFY   [2..3] 16-bit sum of all bytes of blocks 0..last written
 *   0x04 EXIT     [2..3] version (0 = keep); after a good VERIFY the keyboard takes the version and
 *                 re-appears (bootloader removal, keyboard arrival). */
#include <string.h>
#include "keyboard.h"

#define BLOCK 32
#define BLOCKS 1024
static unsigned char flash[BLOCK * BLOCKS];
static int top, entered, verified;

unsigned short boot_vid(void) { return 0x04B4; }
unsigned short boot_pid(void) { return 0xE1F0; }

void boot_write(const unsigned char *pkt, int len)
{
    unsigned char ans[KBD_REPORT_LEN] = {0};
    int i, blk, sum = 0;

    ans[1] = pkt[1];
    switch (pkt[1]) {
    case 0x01:
        memset(flash, 0xFF, sizeof flash);
        top = 0;
        entered = 1;
        verified = 0;
        break;
    case 0x02:
        blk = pkt[2] << 8 | pkt[3];
        for (i = 2; i <= 36; i++)
            sum += pkt[i];
        if (!entered || blk >= BLOCKS)
            ans[2] = 2;
        else if (sum & 0xFF)
            ans[2] = 1;
        else {
            memcpy(flash + blk * BLOCK, pkt + 4, BLOCK);
            if (blk >= top)
                top = blk + 1;
        }
        break;
    case 0x03:
        for (i = 0; i < top * BLOCK; i++)
            sum += flash[i];
        if (!entered)
            ans[2] = 2;
        else if ((sum & 0xFFFF) != (pkt[2] << 8 | pkt[3]))
            ans[2] = 3;
        verified = !ans[2];
        break;
    case 0x04:
        if (!verified)
            return;
        entered = verified = 0;
        if (pkt[2] | pkt[3])
            kbd_set_version(pkt[2] << 8 | pkt[3]);
        dev_leave_bootloader();
        return;
    default:
        ans[2] = 2;
    }
    dev_queue_input(ans, KBD_REPORT_LEN);
}
