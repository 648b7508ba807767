/*
 * Test-run stand-in of the Windows kernel32 functions that the program declares (NativeApi) and that
 * the tests' paths call; not built into the program. The test project compiles it beside the tests
 * as libkernel32.dll.so, which .NET's DllImport probing on Linux finds for "kernel32.dll".
 * The work is done with POSIX calls; errno stays set as the last error (SetLastError = true).
 */
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdlib.h>
#include <unistd.h>

#define GENERIC_READ 0x80000000u
#define GENERIC_WRITE 0x40000000u

/* A handle is the file descriptor + 1, so that neither 0 nor -1 (INVALID_HANDLE_VALUE) is a valid handle. */

/* CreateFileW: the UTF-16 path converted to UTF-8; the creation dispositions of FileMode (CreateNew 1,
   Create 2, Open 3, OpenOrCreate 4, Truncate 5); the share mode has no POSIX counterpart. */
intptr_t CreateFileW(const uint16_t *name, uint32_t access, uint32_t share, void *security,
	uint32_t disposition, uint32_t flags, void *template)
{
	static const int modes[] = { 0, O_CREAT | O_EXCL, O_CREAT | O_TRUNC, 0, O_CREAT, O_TRUNC };
	size_t length = 0;
	while (name[length]) length++;
	char *path = malloc(length * 3 + 1), *out = path;
	if (!path) return -1;
	for (size_t i = 0; i < length; i++)
	{
		uint32_t c = name[i];
		if (c >= 0xD800 && c < 0xDC00 && name[i + 1] >= 0xDC00 && name[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (name[++i] - 0xDC00);
		if (c < 0x80) *out++ = (char)c;
		else if (c < 0x800) { *out++ = (char)(0xC0 | c >> 6); *out++ = (char)(0x80 | (c & 0x3F)); }
		else if (c < 0x10000) { *out++ = (char)(0xE0 | c >> 12); *out++ = (char)(0x80 | (c >> 6 & 0x3F)); *out++ = (char)(0x80 | (c & 0x3F)); }
		else { *out++ = (char)(0xF0 | c >> 18); *out++ = (char)(0x80 | (c >> 12 & 0x3F)); *out++ = (char)(0x80 | (c >> 6 & 0x3F)); *out++ = (char)(0x80 | (c & 0x3F)); }
	}
	*out = 0;
	int rw = (access & GENERIC_READ) && (access & GENERIC_WRITE) ? O_RDWR : (access & GENERIC_WRITE) ? O_WRONLY : O_RDONLY;
	int fd = disposition >= 1 && disposition <= 5 ? open(path, rw | modes[disposition], 0666) : (errno = EINVAL, -1);
	int error = errno;
	free(path);
	errno = error;
	return fd < 0 ? -1 : (intptr_t)fd + 1;
}

/* CloseHandle: closes the file descriptor of a handle from CreateFileW; nonzero on success. */
int CloseHandle(intptr_t handle)
{
	return close((int)(handle - 1)) == 0;
}
