#ifndef KEYBOARD_H
#define KEYBOARD_H
/* keyboard.h */
#define KBD_REPORT_LEN 65            /* bytes per HID report incl. the leading report-id byte (0) */
/* keyboard.c */
void kbd_init(void);                 /* called once; model from env KBD_MODEL ("GK1050" default, or "GK1100") */
unsigned short kbd_vid(void);        /* USB ids the emulated keyboard enumerates with */
unsigned short kbd_pid(void);
unsigned short kbd_version(void);    /* HidD_GetAttributes VersionNumber */
void kbd_write(const unsigned char *rep, int len);   /* one output report from the program (WriteFile) */
void kbd_set_version(unsigned short v);               /* firmware written by the bootloader */
/* bootloader.c */
unsigned short boot_vid(void);       /* ids of bootloader mode (same as App.config TK500UPDATEVID/PID) */
unsigned short boot_pid(void);
void boot_write(const unsigned char *pkt, int len);   /* one packet from the update program */
/* winapi (provided to the two above) */
void dev_queue_input(const unsigned char *rep, int len); /* queue an input report; ReadFile returns it */
void dev_enter_bootloader(void);     /* keyboard leaves (WM_DEVICECHANGE removal), bootloader appears (arrival) */
void dev_leave_bootloader(void);     /* bootloader leaves, keyboard re-appears */
void dev_log(const char *dir, const unsigned char *rep, int len); /* one log line (winapi logs all I/O itself) */
/* keyboard.c extras */
void kbd_control(const char *line);   /* a control-file line the winapi part does not know (keyboard.c top comment) */
#endif
