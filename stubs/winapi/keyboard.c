/* keyboard.c - the stand-in for the keyboard (GK1050 or GK1100): its state and its answers, the
 * report layout that Common.HIDCommonClass parses.
 * Reports are KBD_REPORT_LEN (65) bytes both ways: r[0] report id 0, r[1] 6, r[2] command, r[3..]
 * data (the program's 64-byte buffers are r[1..64]). Byte values below are hex, from r[2] on.
 *   program -> keyboard                          keyboard -> program
 *   01 tag id len.h len.l  room for a macro       01 id addr.h addr.l  (addr of the payload; FFFF: no room)
 *   02 id at.h at.l n d[n] macro payload chunk    02 id next.h next.l n  (taken only if at = next; n 0 ends)
 *   03 id                  delete macro           03 id
 *   04 01 key id data      assign a key in the current mode              04 01 key
 *   (r[1] = 05)            free macro memory      05 free.h free.l
 *   06 m                   m 1..5 set mode, 0 ask 06 mode
 *   07 01 id               macro steps            07 01 n d[n] ... 07 01 00
 *   07 02                  macro names, key table 07 04 id power size.h size.l name[30] for each macro,
 *                                                 then 07 02 n d[n] ... 07 02 00
 *   07 03                  key table              07 02 n d[n] ... 07 02 00
 *   08 01 / 08 02          keys to default / delete all macros           08 sub
 *   09 at.h at.l n d[n]    write key table bytes  09 n
 *   0A 0A 14               enter update mode      0A, then the bootloader appears
 *   0B 01 type lv speed c  lighting; c is the colour of type 1, 5 or 6    0B 01
 *   0B 03 / 0B 05 / 0B 06  ask lighting / colours of types 1,5,6 / lock-key colours
 *                                                 0B 03 type lv speed | 0B 05 c1 c5 c6 | 0B 06 num caps scroll win
 *   0B 04 num caps scroll win  lock-key colours   0B 04
 *   0C id name[30]         rename macro           0C id
 *   0D 00 a b / 0D 01      disable keys set (0 0 on, 1 1 off) / ask      0D 00 | 0D 01 a b
 *   0F 01 r g b / 0F 00    wave colours (0..15) set / ask                0F 01 | 0F 00 r g b
 * The keyboard's own reports, on kbd_control lines: "mode M" -> 06 M; "light T L S" -> 0B 03 T L S;
 * "key K" (key index K pressed; a key assigned C0 starts a program) -> 21 02 data; "web N" -> 21 01 N;
 * "reset" (keys back to default on the keyboard) -> 20 (the program reads the key table again).
 * Key table: modes 1..5 x 128 keys x (id, data) = 1280 bytes. Macro memory: 4096 bytes; a macro is a
 * 5-byte header (id, len.h, len.l, 0, 0) and the payload: power type, name (30 bytes UTF-16BE), steps.
 * Env: KBD_MODEL GK1050 (default) or GK1100; KBD_VERSION firmware version (default 120 / 920). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "keyboard.h"

#define KEYS 1280
#define FLASH 4096
#define HDR 5
#define NAME 30

static int gk1100, mode = 1, light[3] = {3, 3, 2}, colour[3], lockcol[4] = {1, 1, 1, 1}, wave[3] = {15, 0, 0};
static int disable[2] = {1, 1};
static unsigned short version;
static unsigned char keytab[KEYS], flash[FLASH];
static int used;
static struct { int addr, len, next; } mac[256];     /* len 0: no macro with this id */

void kbd_init(void)
{
    const char *m = getenv("KBD_MODEL"), *v = getenv("KBD_VERSION");
    gk1100 = m && !strcmp(m, "GK1100");
    version = v && *v ? (unsigned short)atoi(v) : gk1100 ? 920 : 120;
}

unsigned short kbd_vid(void) { return 0x3151; }
unsigned short kbd_pid(void) { return gk1100 ? 0x4011 : 0x4010; }
unsigned short kbd_version(void) { return version; }
void kbd_set_version(unsigned short v) { version = v; }

static void answer(int cmd, const unsigned char *d, int n)
{
    unsigned char r[KBD_REPORT_LEN] = {0, 6};
    r[2] = (unsigned char)cmd;
    memcpy(r + 3, d, n);
    dev_queue_input(r, KBD_REPORT_LEN);
}
#define ANS(cmd, ...) do { unsigned char d_[] = {__VA_ARGS__}; answer(cmd, d_, sizeof d_); } while (0)

/* 07 sub n d[n] reports of at most 60 bytes, then one with n 0 */
static void stream(int sub, const unsigned char *p, int n)
{
    unsigned char d[62];
    for (;;) {
        int k = n > 60 ? 60 : n;
        d[0] = sub;
        d[1] = k;
        memcpy(d + 2, p, k);
        answer(7, d, k + 2);
        if (!k)
            return;
        p += k;
        n -= k;
    }
}

static void del(int id)
{
    int a = mac[id].addr, l = mac[id].len, i;
    if (!l)
        return;
    memmove(flash + a, flash + a + l, used - a - l);
    used -= l;
    for (i = 0; i < 256; i++)
        if (mac[i].len && mac[i].addr > a) {
            mac[i].addr -= l;
            mac[i].next -= l;
        }
    mac[id].len = 0;
}

void kbd_write(const unsigned char *r, int len)
{
    int id = r[3], at = r[3] << 8 | r[4], n, a, i;
    unsigned char d[3 + NAME + 2];

    if (len < KBD_REPORT_LEN)
        return;
    if (r[1] == 5) {                        /* free macro memory */
        ANS(5, (FLASH - used) >> 8, (FLASH - used) & 0xFF);
        return;
    }
    if (r[1] != 6)
        return;
    switch (r[2]) {
    case 0x01:
        id = r[4];
        n = r[5] << 8 | r[6];
        if (n < HDR + 1 + NAME || used - mac[id].len + n > FLASH) {
            ANS(1, id, 0xFF, 0xFF);
            break;
        }
        del(id);
        mac[id].addr = used;
        mac[id].len = n;
        mac[id].next = used + HDR;
        memset(flash + used, 0, n);
        flash[used] = id;
        flash[used + 1] = n >> 8;
        flash[used + 2] = n & 0xFF;
        used += n;
        ANS(1, id, mac[id].next >> 8, mac[id].next & 0xFF);
        break;
    case 0x02:
        at = r[4] << 8 | r[5];
        n = r[6];
        if (mac[id].len && at == mac[id].next && at + n <= mac[id].addr + mac[id].len) {
            memcpy(flash + at, r + 7, n);
            mac[id].next += n;
        }
        ANS(2, id, mac[id].next >> 8, mac[id].next & 0xFF, n);
        break;
    case 0x03:
        del(id);
        ANS(3, id);
        break;
    case 0x04:
        if (r[3] == 1 && r[4] < 128) {
            keytab[(mode - 1) * 256 + r[4] * 2] = r[5];
            keytab[(mode - 1) * 256 + r[4] * 2 + 1] = r[6];
        }
        ANS(4, r[3], r[4]);
        break;
    case 0x06:
        if (r[3] >= 1 && r[3] <= 5)
            mode = r[3];
        ANS(6, mode);
        break;
    case 0x07:
        if (r[3] == 1) {                    /* steps: after power type and name */
            a = mac[r[4]].addr + HDR + 1 + NAME;
            stream(1, flash + a, mac[r[4]].len && mac[r[4]].next > a ? mac[r[4]].next - a : 0);
            break;
        }
        for (i = 0; r[3] == 2 && i < 256; i++)
            if (mac[i].len) {
                a = mac[i].addr;
                d[0] = 4;
                d[1] = i;
                d[2] = flash[a + HDR];
                d[3] = mac[i].len >> 8;
                d[4] = mac[i].len & 0xFF;
                memcpy(d + 5, flash + a + HDR + 1, NAME);
                answer(7, d, 5 + NAME);
            }
        if (r[3] == 2 || r[3] == 3)
            stream(2, keytab, KEYS);
        break;
    case 0x08:
        if (r[3] == 1)
            memset(keytab, 0, KEYS);
        if (r[3] == 2) {
            memset(mac, 0, sizeof mac);
            used = 0;
        }
        ANS(8, r[3]);
        break;
    case 0x09:
        n = r[5];
        if (n <= 59 && at + n <= KEYS)
            memcpy(keytab + at, r + 6, n);
        ANS(9, n);
        break;
    case 0x0A:
        if (r[3] == 0x0A && r[4] == 0x14) {
            ANS(0x0A, 0);
            dev_enter_bootloader();
        }
        break;
    case 0x0B:
        if (r[3] == 1) {
            for (i = 0; i < 3; i++)
                light[i] = r[4 + i];
            if (r[4] == 1 || r[4] == 5 || r[4] == 6)
                colour[r[4] == 1 ? 0 : r[4] == 5 ? 1 : 2] = r[7];
        }
        if (r[3] == 4)
            for (i = 0; i < 4; i++)
                lockcol[i] = r[4 + i];
        if (r[3] == 3)
            ANS(0x0B, 3, light[0], light[1], light[2]);
        else if (r[3] == 5)
            ANS(0x0B, 5, colour[0], colour[1], colour[2]);
        else if (r[3] == 6)
            ANS(0x0B, 6, lockcol[0], lockcol[1], lockcol[2], lockcol[3]);
        else
            ANS(0x0B, r[3]);
        break;
    case 0x0C:
        if (mac[id].len)
            memcpy(flash + mac[id].addr + HDR + 1, r + 4, NAME);
        ANS(0x0C, id);
        break;
    case 0x0D:
        if (r[3] == 0) {
            disable[0] = r[4];
            disable[1] = r[5];
            ANS(0x0D, 0);
        } else
            ANS(0x0D, 1, disable[0], disable[1]);
        break;
    case 0x0F:
        if (r[3] == 1) {
            for (i = 0; i < 3; i++)
                wave[i] = r[4 + i];
            ANS(0x0F, 1);
        } else
            ANS(0x0F, 0, wave[0], wave[1], wave[2]);
        break;
    }
}

/* a line of the control file that the winapi part does not know: the keyboard's own reports */
void kbd_control(const char *line)
{
    int a, b, c;
    if (sscanf(line, "mode %d", &a) == 1 && a >= 1 && a <= 5) {
        mode = a;
        ANS(6, mode);
    } else if (sscanf(line, "light %d %d %d", &a, &b, &c) == 3) {
        light[0] = a;
        light[1] = b;
        light[2] = c;
        ANS(0x0B, 3, a, b, c);
    } else if (sscanf(line, "key %d", &a) == 1 && a >= 0 && a < 128) {
        if (keytab[(mode - 1) * 256 + a * 2] == 0xC0)
            ANS(0x21, 2, keytab[(mode - 1) * 256 + a * 2 + 1]);
    } else if (sscanf(line, "web %d", &a) == 1) {
        ANS(0x21, 1, a);
    } else if (!strcmp(line, "reset")) {
        memset(keytab, 0, KEYS);
        ANS(0x20, 0);
    }
}
