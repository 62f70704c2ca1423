/*
 * Stand-in for the handset's kernel library coredll.dll, not the handset's code. Each call prints one
 * line naming the device action on standard error, and appends it to the file named by COREDLL_LOG
 * where that is set. It keeps the state that its getters give back. Strings arrive as Mono marshals
 * them by default (UTF-8).
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static void say(const char *format, ...)
{
    char line[1024];
    va_list args;
    va_start(args, format);
    vsnprintf(line, sizeof line, format, args);
    va_end(args);
    fprintf(stderr, "coredll: %s\n", line);
    const char *path = getenv("COREDLL_LOG");
    FILE *log = path && *path ? fopen(path, "a") : NULL;
    if (log) {
        fprintf(log, "coredll: %s\n", line);
        fclose(log);
    }
}

static const char *text(const char *s) { return s ? s : "(null)"; }

/* ---- input panel (SIP) and input method editor ---- */

typedef struct { char szName[260]; uint8_t clsid[16]; } IMENUMINFO;

/* The handset's own input methods. */
static const IMENUMINFO input_methods[] = {
    { "キーボード", { 0x40, 0x1a, 0xe5, 0x42, 0x46, 0x56, 0xd0, 0x11, 0x8a, 0x4b, 0x00, 0xa0, 0xc9, 0x0c, 0x2b, 0x01 } },
    { "手書き入力", { 0x41, 0x1a, 0xe5, 0x42, 0x46, 0x56, 0xd0, 0x11, 0x8a, 0x4b, 0x00, 0xa0, 0xc9, 0x0c, 0x2b, 0x01 } },
    { "ケータイ入力", { 0x42, 0x1a, 0xe5, 0x42, 0x46, 0x56, 0xd0, 0x11, 0x8a, 0x4b, 0x00, 0xa0, 0xc9, 0x0c, 0x2b, 0x01 } },
};
static uint8_t current_im[16];

static const char *guid_text(const uint8_t *g)
{
    static char buf[40];
    snprintf(buf, sizeof buf, "%02x%02x%02x%02x-%02x%02x-%02x%02x-%02x%02x-%02x%02x%02x%02x%02x%02x",
             g[3], g[2], g[1], g[0], g[5], g[4], g[7], g[6], g[8], g[9], g[10], g[11], g[12], g[13], g[14], g[15]);
    return buf;
}

int SipShowIM(int flags)
{
    say("SipShowIM %s", flags & 1 ? "SIPF_ON" : "SIPF_OFF");
    return 1;
}

int SipEnumIM(int (*callback)(IMENUMINFO *))
{
    say("SipEnumIM");
    for (size_t i = 0; i < sizeof input_methods / sizeof input_methods[0]; i++) {
        IMENUMINFO info = input_methods[i];
        if (!callback(&info))
            break;
    }
    return 1;
}

int SipSetCurrentIM(const uint8_t *clsid)
{
    memcpy(current_im, clsid, sizeof current_im);
    say("SipSetCurrentIM clsid=%s", guid_text(current_im));
    return 1;
}

#define MAX_CONTEXTS 64
static struct { intptr_t hwnd; int conversion, sentence; } contexts[MAX_CONTEXTS];
static int context_count;

intptr_t ImmGetContext(intptr_t hwnd)
{
    int i;
    for (i = 0; i < context_count && contexts[i].hwnd != hwnd; i++)
        ;
    if (i == context_count) {
        if (context_count == MAX_CONTEXTS)
            return 0;
        contexts[context_count++].hwnd = hwnd;
    }
    say("ImmGetContext hwnd=0x%lx himc=%d", (long)hwnd, i + 1);
    return i + 1;
}

int ImmReleaseContext(intptr_t hwnd, intptr_t himc)
{
    say("ImmReleaseContext hwnd=0x%lx himc=%ld", (long)hwnd, (long)himc);
    return 1;
}

int ImmGetConversionStatus(intptr_t himc, int *conversion, int *sentence)
{
    if (himc < 1 || himc > context_count)
        return 0;
    *conversion = contexts[himc - 1].conversion;
    *sentence = contexts[himc - 1].sentence;
    say("ImmGetConversionStatus himc=%ld conversion=0x%x sentence=0x%x", (long)himc, *conversion, *sentence);
    return 1;
}

int ImmSetConversionStatus(intptr_t himc, int conversion, int sentence)
{
    if (himc < 1 || himc > context_count)
        return 0;
    contexts[himc - 1].conversion = conversion;
    contexts[himc - 1].sentence = sentence;
    say("ImmSetConversionStatus himc=%ld conversion=0x%x sentence=0x%x", (long)himc, conversion, sentence);
    return 1;
}

/* ---- sound ---- */

static uint32_t volume = 0xFFFFFFFF;

int waveOutGetVolume(intptr_t device, uint32_t *value)
{
    *value = volume;
    say("waveOutGetVolume volume=0x%08x", volume);
    return 0;
}

int waveOutSetVolume(intptr_t device, uint32_t value)
{
    volume = value;
    say("waveOutSetVolume volume=0x%08x", volume);
    return 0;
}

/* ---- windows and keys ---- */

/* The handset's own top-level windows: the phone's call window. */
static const char *windows[] = { "MSCprog" };

intptr_t FindWindowW(const char *class_name, const char *window_name)
{
    intptr_t found = 0;
    for (size_t i = 0; class_name && i < sizeof windows / sizeof windows[0]; i++)
        if (strcmp(windows[i], class_name) == 0)
            found = 0x1000 + (intptr_t)i;
    say("FindWindowW class=%s name=%s hwnd=0x%lx", text(class_name), text(window_name), (long)found);
    return found;
}

int SetForegroundWindow(intptr_t hwnd)
{
    say("SetForegroundWindow hwnd=0x%lx", (long)hwnd);
    return hwnd != 0;
}

int SendMessage(intptr_t hwnd, int message, int wparam, int lparam)
{
    say("SendMessage hwnd=0x%lx %s vk=0x%x lparam=0x%x", (long)hwnd,
        message == 0x100 ? "WM_KEYDOWN" : message == 0x101 ? "WM_KEYUP" : "message", wparam, lparam);
    return 0;
}

void keybd_event(uint8_t vk, uint8_t scan, int flags, int extra)
{
    say("keybd_event vk=0x%x %s", vk, flags & 2 ? "KEYUP" : "KEYDOWN");
}

int ShowWindow(intptr_t hwnd, int command)
{
    say("ShowWindow hwnd=0x%lx %s", (long)hwnd, command == 6 ? "SW_MINIMIZE" : "command");
    return 1;
}

/* ---- power, backlight and shell ---- */

int SetSystemPowerState(const char *name, uint32_t state, uint32_t options)
{
    say("SetSystemPowerState state=0x%08x%s", state, state == 0x00800000 ? " RESET: the handset restarts" : "");
    return 0;
}

#define MAX_EVENTS 16
static char events[MAX_EVENTS][64];
static int event_count;

intptr_t CreateEventW(intptr_t attributes, int manual_reset, int initial_state, const char *name)
{
    int i;
    for (i = 0; i < event_count && strcmp(events[i], text(name)) != 0; i++)
        ;
    if (i == event_count) {
        if (event_count == MAX_EVENTS)
            return 0;
        snprintf(events[event_count++], sizeof events[0], "%s", text(name));
    }
    return 0x2000 + i;
}

int EventModify(intptr_t event, int function)
{
    int i = (int)(event - 0x2000);
    if (i < 0 || i >= event_count)
        return 0;
    say("EventModify %s %s", events[i], function == 3 ? "SET" : function == 1 ? "PULSE" : "RESET");
    return 1;
}

int CloseHandle(intptr_t handle)
{
    return 1;
}

int SetDevicePower(const char *device, int flags, int state)
{
    say("SetDevicePower device=%s flags=%d state=%s", text(device), flags,
        state == 0 ? "D0" : state == 4 ? "D4" : state == -1 ? "PwrDeviceUnspecified" : "other");
    return 0;
}

int SHCreateShortcut(const char *shortcut, const char *target)
{
    say("SHCreateShortcut shortcut=%s target=%s", text(shortcut), text(target));
    return 1;
}

/* ---- notification LEDs: LED 0 is the vibrator ---- */

#define LED_COUNT 2
typedef struct {
    uint32_t LedNum;
    int32_t OffOnBlink, TotalCycleTime, OnTime, OffTime, MetaCycleOn, MetaCycleOff;
} NLED_SETTINGS_INFO;
static NLED_SETTINGS_INFO leds[LED_COUNT] = { { 0 }, { 1 } };

static const char *led_state(int off_on_blink)
{
    return off_on_blink == 0 ? "OFF" : off_on_blink == 1 ? "ON" : "BLINK";
}

int NLedGetDeviceInfo(int info_id, void *info)
{
    if (info_id == 0) {
        *(uint32_t *)info = LED_COUNT;
        say("NLedGetDeviceInfo NLED_COUNT count=%d", LED_COUNT);
        return 1;
    }
    if (info_id == 2) {
        NLED_SETTINGS_INFO *settings = info;
        if (settings->LedNum >= LED_COUNT)
            return 0;
        *settings = leds[settings->LedNum];
        say("NLedGetDeviceInfo NLED_SETTINGS led=%u %s", settings->LedNum, led_state(settings->OffOnBlink));
        return 1;
    }
    return 0;
}

int NLedSetDevice(int info_id, void *info)
{
    if (info_id != 2)
        return 0;
    NLED_SETTINGS_INFO *settings = info;
    if (settings->LedNum >= LED_COUNT)
        return 0;
    leds[settings->LedNum] = *settings;
    say("NLedSetDevice led=%u %s", settings->LedNum, led_state(settings->OffOnBlink));
    return 1;
}
