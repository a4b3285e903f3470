/*
 * Stand-in for the Windows device APIs that seucu calls (SetupAPI, HID, kernel32, user32).
 * It is not Windows: it answers as Windows does on a machine with no card reader attached.
 * Device enumeration finds nothing, no device path opens, handles close and device
 * notifications register. seucu.exe.config maps hid.dll, setupapi.dll, kernel32.dll and
 * user32.dll to this library when the program runs under Mono.
 */
#include <stdint.h>

#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

/* HID device interface class */
static const GUID hid_guid = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };

void HidD_GetHidGuid(GUID *guid) { *guid = hid_guid; }

/* an empty device information set */
void *SetupDiGetClassDevsW(const GUID *guid, const void *enumerator, void *hwnd, uint32_t flags) { return (void *)1; }
int SetupDiEnumDeviceInterfaces(void *set, void *info, const GUID *guid, uint32_t index, void *data) { return 0; }
int SetupDiGetDeviceInterfaceDetailW(void *set, void *data, void *detail, uint32_t size, uint32_t *required, void *info)
{
    if (required) *required = 0;
    return 0;
}
int SetupDiDestroyDeviceInfoList(void *set) { return 1; }

/* no reader: no device path can be opened, read or written */
void *CreateFileW(const uint16_t *name, uint32_t access, uint32_t share, void *sa, uint32_t creation, uint32_t flags, void *tmpl)
{
    return INVALID_HANDLE_VALUE;
}
int WriteFile(void *h, const void *buf, uint32_t n, uint32_t *written, void *ov) { if (written) *written = 0; return 0; }
int ReadFile(void *h, void *buf, uint32_t n, uint32_t *read, void *ov) { if (read) *read = 0; return 0; }
int CloseHandle(void *h) { return 1; }

void *RegisterDeviceNotificationW(void *recipient, void *filter, uint32_t flags) { return (void *)1; }
int UnregisterDeviceNotification(void *handle) { return 1; }
