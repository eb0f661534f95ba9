/*
 * Stand-in for the phone's coredll.dll, aygshell.dll and toolhelp.dll: one Linux library holding the
 * calls that NightStand's jobs reach, mapped to those names by NightStand.exe.config. Notifications
 * are kept in a table in memory, shortcuts are written as the phone writes them, the process list
 * is this machine's. Power, cursor, key and idle-timer calls, for which this machine has no device,
 * print one line saying what the phone would do and return success.
 */
#include <dirent.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/types.h>

typedef uint16_t WCHAR;

typedef struct {
	uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

typedef struct {
	int32_t dwSize;
	int32_t dwType;
	int32_t dwEvent;
	WCHAR *lpszApplication;
	WCHAR *lpszArguments;
	SYSTEMTIME stStartTime;
	SYSTEMTIME stEndTime;
} CE_NOTIFICATION_TRIGGER;

typedef struct {
	void *hNotification;
	int32_t dwStatus;
	CE_NOTIFICATION_TRIGGER *pcent;
	void *pceun;
} CE_NOTIFICATION_INFO_HEADER;

typedef struct {
	uint32_t dwSize, cntUsage, th32ProcessID, th32DefaultHeapID, th32ModuleID, cntThreads, th32ParentProcessID;
	int32_t pcPriClassBase;
	uint32_t dwFlags;
	WCHAR szExeFile[260];
	uint32_t th32MemoryBase, th32AccessKey;
} PROCESSENTRY32;

/* The notification database: each entry owns copies of its trigger and strings. */
struct notification {
	intptr_t handle;
	CE_NOTIFICATION_TRIGGER trigger;
	struct notification *next;
};

static struct notification *notifications;
static intptr_t lastHandle;

static size_t wsize(const WCHAR *s)
{
	size_t n = 0;
	if (!s) return 0;
	while (s[n]) n++;
	return (n + 1) * sizeof(WCHAR);
}

static WCHAR *wcopy(WCHAR *to, const WCHAR *s)
{
	return s ? memcpy(to, s, wsize(s)) : NULL;
}

static WCHAR *wdup(const WCHAR *s)
{
	return s ? wcopy(malloc(wsize(s)), s) : NULL;
}

static struct notification *find(void *handle)
{
	struct notification *n = notifications;
	while (n && n->handle != (intptr_t)handle) n = n->next;
	return n;
}

void *CeSetUserNotificationEx(void *hNotification, CE_NOTIFICATION_TRIGGER *trigger, void *userNotification)
{
	struct notification *n = calloc(1, sizeof *n);
	n->handle = ++lastHandle;
	n->trigger = *trigger;
	n->trigger.lpszApplication = wdup(trigger->lpszApplication);
	n->trigger.lpszArguments = wdup(trigger->lpszArguments);
	n->next = notifications;
	notifications = n;
	return (void *)n->handle;
}

int32_t CeGetUserNotificationHandles(void **handles, uint32_t count, uint32_t *needed)
{
	uint32_t n = 0;
	for (struct notification *e = notifications; e; e = e->next, n++)
		if (n < count) handles[n] = (void *)e->handle;
	*needed = n;
	return n <= count;
}

/* Fills the buffer with the header, then the trigger it points at, then the trigger's strings. */
int32_t CeGetUserNotification(void *handle, uint32_t size, uint32_t *needed, uint8_t *buffer)
{
	struct notification *n = find(handle);
	if (!n) return 0;
	size_t application = wsize(n->trigger.lpszApplication);
	*needed = sizeof(CE_NOTIFICATION_INFO_HEADER) + sizeof(CE_NOTIFICATION_TRIGGER) + application + wsize(n->trigger.lpszArguments);
	if (size < *needed) return 0;

	CE_NOTIFICATION_INFO_HEADER *header = (CE_NOTIFICATION_INFO_HEADER *)buffer;
	CE_NOTIFICATION_TRIGGER *trigger = (CE_NOTIFICATION_TRIGGER *)(header + 1);
	uint8_t *strings = (uint8_t *)(trigger + 1);
	*trigger = n->trigger;
	trigger->lpszApplication = wcopy((WCHAR *)strings, n->trigger.lpszApplication);
	trigger->lpszArguments = wcopy((WCHAR *)(strings + application), n->trigger.lpszArguments);
	header->hNotification = handle;
	header->dwStatus = 0;
	header->pcent = trigger;
	header->pceun = NULL;
	return 1;
}

int32_t CeClearUserNotification(void *handle)
{
	for (struct notification **p = &notifications; *p; p = &(*p)->next) {
		if ((*p)->handle == (intptr_t)handle) {
			struct notification *n = *p;
			*p = n->next;
			free(n->trigger.lpszApplication);
			free(n->trigger.lpszArguments);
			free(n);
			return 1;
		}
	}
	return 0;
}

/* The phone's shortcut file: the target's length, '#', the target. */
int32_t SHCreateShortcut(const char *shortcut, const char *target)
{
	FILE *file = fopen(shortcut, "w");
	if (!file) return 0;
	fprintf(file, "%zu#%s", strlen(target), target);
	return fclose(file) == 0;
}

void *FindWindow(const char *className, const char *windowName)
{
	return NULL; /* no task bar or other shell window here */
}

int32_t SetSystemPowerState(const char *name, uint32_t state, uint32_t flags)
{
	printf("phone: power state set to %s%s\n", state == 0x00010000 ? "on" : "another state",
	       flags & 0x00001000 ? ", forced" : "");
	fflush(stdout);
	return 0; /* ERROR_SUCCESS */
}

void *SetCursor(void *cursor)
{
	printf("phone: cursor %s\n", cursor ? "shown" : "hidden");
	fflush(stdout);
	return NULL;
}

void keybd_event(uint8_t key, uint8_t scan, int32_t flags, int32_t extraInfo)
{
	printf("phone: key 0x%02X %s\n", key, flags & 2 ? "released" : "pressed");
	fflush(stdout);
}

void SystemIdleTimerReset(void)
{
	printf("phone: idle timer reset, the screen stays on\n");
	fflush(stdout);
}

void *CreateToolhelp32Snapshot(uint32_t flags, uint32_t processId)
{
	return opendir("/proc");
}

/* The part of a path after its last separator, the phone's or this machine's. */
static char *filename(char *path)
{
	char *name = path;
	for (; *path; path++)
		if (*path == '/' || *path == '\\') name = path + 1;
	return name;
}

/* Names a process by its program's file name; for a program run by mono, by its .exe file. */
int32_t Process32Next(void *snapshot, PROCESSENTRY32 *entry)
{
	struct dirent *d;
	while ((d = readdir(snapshot))) {
		char path[64], cmdline[4096];
		int pid = atoi(d->d_name);
		if (pid <= 0) continue;
		snprintf(path, sizeof path, "/proc/%d/cmdline", pid);
		FILE *file = fopen(path, "r");
		if (!file) continue;
		size_t length = fread(cmdline, 1, sizeof cmdline - 1, file);
		fclose(file);
		if (length == 0) continue;
		cmdline[length] = 0;

		char *name = cmdline;
		if (strncmp(filename(name), "mono", 4) == 0) {
			for (char *arg = cmdline; arg < cmdline + length; arg += strlen(arg) + 1) {
				size_t n = strlen(arg);
				if (n > 4 && strcmp(arg + n - 4, ".exe") == 0) { name = arg; break; }
			}
		}
		name = filename(name);

		entry->th32ProcessID = pid;
		size_t i = 0;
		for (; name[i] && i < 259; i++) entry->szExeFile[i] = (unsigned char)name[i];
		entry->szExeFile[i] = 0;
		return 1;
	}
	return 0;
}

int32_t Process32First(void *snapshot, PROCESSENTRY32 *entry)
{
	rewinddir(snapshot);
	return Process32Next(snapshot, entry);
}

int32_t CloseToolhelp32Snapshot(void *snapshot)
{
	return closedir(snapshot) == 0;
}

void *OpenProcess(uint32_t access, int32_t inherit, uint32_t processId)
{
	return (void *)(intptr_t)processId;
}

int32_t TerminateProcess(void *process, uint32_t exitCode)
{
	return kill((pid_t)(intptr_t)process, SIGKILL) == 0;
}

int32_t CloseHandle(void *handle)
{
	return 1;
}
