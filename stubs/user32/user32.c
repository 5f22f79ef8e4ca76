/*
 * Stand-in for the Win32 calls LogiGamer makes that Mono has no user32.dll/winmm.dll for:
 * MessageBeep, PlaySound, GetSystemMenu, InsertMenuItem, MapVirtualKey, SendInput and
 * FlashWindow. LogiGamer.exe.config maps those DLL names here. Each call is written as one
 * line to the file named by LOGIGAMER_STUB_LOG (standard error when unset), so a run can be
 * checked afterwards. MapVirtualKey really maps keys; SendInput hands the key to the window
 * that has the keyboard focus.
 */
#define _GNU_SOURCE
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <dlfcn.h>

#include "../stub_log.h"

int MessageBeep(int type)
{
	stub_log("MessageBeep %d", type);
	return 1;
}

#define SND_FILENAME 0x00020000

/* Plays nothing (no sound device here), but checks that the file is a RIFF WAVE sound as
 * PlaySound would, and fails like it for a missing or broken file. */
int PlaySound(const char *sound, void *module, uint32_t flags)
{
	char header[12];
	int ok = 0;
	FILE *f = (sound && (flags & SND_FILENAME)) ? fopen(sound, "rb") : NULL;
	if (f) {
		ok = fread(header, 1, 12, f) == 12 && !memcmp(header, "RIFF", 4) && !memcmp(header + 8, "WAVE", 4);
		fclose(f);
	}
	stub_log("PlaySound %s flags=0x%llx %s", sound ? sound : "(null)", (unsigned long long)flags, ok ? "played" : "failed");
	return ok;
}

void *GetSystemMenu(void *hwnd, int revert)
{
	stub_log("GetSystemMenu %p %d", hwnd, revert);
	return hwnd;
}

struct MENUITEMINFO {
	uint32_t cbSize, fMask, fType, fState, wID;
	void *hSubMenu, *hbmpChecked, *hbmpUnchecked, *dwItemData;
	const char *dwTypeData;
	uint32_t cch;
	void *hbmpItem;
};

int InsertMenuItem(void *menu, uint32_t item, uint32_t byPosition, struct MENUITEMINFO *mii)
{
	stub_log("InsertMenuItem %p %u %u id=%u text=%s", menu, item, byPosition, mii->wID,
		mii->dwTypeData ? mii->dwTypeData : "");
	return 1;
}

/* Scan codes (set 1) of the US keyboard, indexed by virtual-key code. */
static const unsigned char vk_to_scan[256] = {
	[0x08] = 0x0E, [0x09] = 0x0F, [0x0D] = 0x1C, [0x10] = 0x2A, [0x11] = 0x1D, [0x12] = 0x38,
	[0x13] = 0x45, [0x14] = 0x3A, [0x1B] = 0x01, [0x20] = 0x39, [0x21] = 0x49, [0x22] = 0x51,
	[0x23] = 0x4F, [0x24] = 0x47, [0x25] = 0x4B, [0x26] = 0x48, [0x27] = 0x4D, [0x28] = 0x50,
	[0x2C] = 0x54, [0x2D] = 0x52, [0x2E] = 0x53,
	['0'] = 0x0B, ['1'] = 0x02, ['2'] = 0x03, ['3'] = 0x04, ['4'] = 0x05, ['5'] = 0x06,
	['6'] = 0x07, ['7'] = 0x08, ['8'] = 0x09, ['9'] = 0x0A,
	['A'] = 0x1E, ['B'] = 0x30, ['C'] = 0x2E, ['D'] = 0x20, ['E'] = 0x12, ['F'] = 0x21,
	['G'] = 0x22, ['H'] = 0x23, ['I'] = 0x17, ['J'] = 0x24, ['K'] = 0x25, ['L'] = 0x26,
	['M'] = 0x32, ['N'] = 0x31, ['O'] = 0x18, ['P'] = 0x19, ['Q'] = 0x10, ['R'] = 0x13,
	['S'] = 0x1F, ['T'] = 0x14, ['U'] = 0x16, ['V'] = 0x2F, ['W'] = 0x11, ['X'] = 0x2D,
	['Y'] = 0x15, ['Z'] = 0x2C,
	[0x60] = 0x52, [0x61] = 0x4F, [0x62] = 0x50, [0x63] = 0x51, [0x64] = 0x4B, [0x65] = 0x4C,
	[0x66] = 0x4D, [0x67] = 0x47, [0x68] = 0x48, [0x69] = 0x49, [0x6A] = 0x37, [0x6B] = 0x4E,
	[0x6D] = 0x4A, [0x6E] = 0x53, [0x6F] = 0x35,
	[0x70] = 0x3B, [0x71] = 0x3C, [0x72] = 0x3D, [0x73] = 0x3E, [0x74] = 0x3F, [0x75] = 0x40,
	[0x76] = 0x41, [0x77] = 0x42, [0x78] = 0x43, [0x79] = 0x44, [0x7A] = 0x57, [0x7B] = 0x58,
	[0x7C] = 0x64, [0x7D] = 0x65, [0x7E] = 0x66, [0x7F] = 0x67, [0x80] = 0x68, [0x81] = 0x69,
	[0x82] = 0x6A, [0x83] = 0x6B, [0x84] = 0x6C, [0x85] = 0x6D, [0x86] = 0x6E, [0x87] = 0x76,
	[0x90] = 0x45, [0x91] = 0x46, [0xA0] = 0x2A, [0xA1] = 0x36, [0xA2] = 0x1D, [0xA3] = 0x1D,
	[0xA4] = 0x38, [0xA5] = 0x38,
	[0xBA] = 0x27, [0xBB] = 0x0D, [0xBC] = 0x33, [0xBD] = 0x0C, [0xBE] = 0x34, [0xBF] = 0x35,
	[0xC0] = 0x29, [0xDB] = 0x1A, [0xDC] = 0x2B, [0xDD] = 0x1B, [0xDE] = 0x28,
};

#define MAPVK_VK_TO_VSC 0
#define MAPVK_VSC_TO_VK 1

uint32_t MapVirtualKey(uint32_t code, uint32_t mapType)
{
	uint32_t result = 0;
	if (mapType == MAPVK_VK_TO_VSC && code < 256)
		result = vk_to_scan[code];
	else if (mapType == MAPVK_VSC_TO_VK) {
		for (uint32_t vk = 1; vk < 256 && !result; vk++)
			if (vk_to_scan[vk] == code && code)
				result = vk;
	}
	stub_log("MapVirtualKey %u %u -> %u", code, mapType, result);
	return result;
}

struct INPUT {
	int32_t type;
	int16_t wVk, wScan;
	int32_t dwFlags, time;
	void *dwExtraInfo;
};

int FlashWindow(void *hwnd, int invert)
{
	stub_log("FlashWindow %p %d", hwnd, invert);
	return 1;
}

#define INPUT_KEYBOARD 1
#define KEYEVENTF_EXTENDEDKEY 0x0001
#define KEYEVENTF_KEYUP 0x0002
#define WM_KEYDOWN 0x0100
#define WM_KEYUP 0x0101

/* Posts a key message to the window that has the keyboard focus, through the message queue
 * of Mono's Windows Forms (this library runs inside the Mono process that calls it). */
static int post_key(int vk, int flags)
{
	void *(*image_loaded)(const char *) = dlsym(RTLD_DEFAULT, "mono_image_loaded");
	void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
	void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
	void *(*invoke)(void *, void *, void **, void **) = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
	void *(*unbox)(void *) = dlsym(RTLD_DEFAULT, "mono_object_unbox");
	void *image, *xplatui, *result;
	intptr_t focus, wparam = vk, lparam;
	int32_t message = (flags & KEYEVENTF_KEYUP) ? WM_KEYUP : WM_KEYDOWN;
	unsigned scan = vk >= 0 && vk < 256 ? vk_to_scan[vk] : 0;
	void *args[4] = { &focus, &message, &wparam, &lparam };

	if (!image_loaded || !class_from_name || !method_from_name || !invoke || !unbox)
		return 0;
	if (!(image = image_loaded("System.Windows.Forms")) ||
	    !(xplatui = class_from_name(image, "System.Windows.Forms", "XplatUI")))
		return 0;
	result = invoke(method_from_name(xplatui, "GetFocus", 0), NULL, NULL, NULL);
	focus = result ? *(intptr_t *)unbox(result) : 0;
	if (!focus)
		return 0;
	/* Repeat count 1, the scan code, the extended-key bit; a release also has the previous
	 * state and transition bits set. */
	lparam = 1 | (scan << 16) | ((flags & KEYEVENTF_EXTENDEDKEY) ? 1 << 24 : 0) |
		((flags & KEYEVENTF_KEYUP) ? 0xC0000000u : 0);
	invoke(method_from_name(xplatui, "PostMessage", 4), NULL, args, NULL);
	return 1;
}

/* Hands each keyboard input to the focused window, as Windows does with injected input. */
uint32_t SendInput(uint32_t count, struct INPUT *inputs, int size)
{
	uint32_t sent = 0;
	for (uint32_t i = 0; i < count; i++) {
		struct INPUT *in = (struct INPUT *)((char *)inputs + (size_t)i * size);
		int ok = in->type == INPUT_KEYBOARD && post_key((unsigned short)in->wVk, in->dwFlags);
		stub_log("SendInput vk=%d flags=0x%x %s", in->wVk, in->dwFlags, ok ? "sent" : "not sent");
		sent += ok;
	}
	return sent;
}
