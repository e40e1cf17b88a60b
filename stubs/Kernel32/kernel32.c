/* Stands in for the Windows Kernel32 function with which Prospector (006) checks the machine's memory at its start
   (GlobalMemoryStatus): the figures come from Linux's sysinfo, each capped at 4 GB as Windows caps them.
   Mapped for "kernel32.dll" by a dllmap in Prospector.exe.config.
   Build: gcc -shared -fPIC -o libkernel32.so kernel32.c */
#include <stddef.h>
#include <stdint.h>
#include <sys/sysinfo.h>

typedef struct {
	uint32_t dwLength, dwMemoryLoad;
	size_t dwTotalPhys, dwAvailPhys, dwTotalPageFile, dwAvailPageFile, dwTotalVirtual, dwAvailVirtual;
} MEMORYSTATUS;

static uint32_t capped(unsigned long long n)
{
	return n > 0xFFFFFFFFull ? 0xFFFFFFFFu : (uint32_t)n;
}

void GlobalMemoryStatus(MEMORYSTATUS *m)
{
	struct sysinfo s;
	unsigned long long unit, total, avail;
	if (sysinfo(&s) != 0)
		return;
	unit = s.mem_unit ? s.mem_unit : 1;
	total = (unsigned long long)s.totalram * unit;
	avail = (unsigned long long)(s.freeram + s.bufferram) * unit;
	m->dwLength = sizeof(MEMORYSTATUS);
	m->dwMemoryLoad = total ? (uint32_t)(100 - avail * 100 / total) : 0;
	m->dwTotalPhys = capped(total);
	m->dwAvailPhys = capped(avail);
	m->dwTotalPageFile = capped(total + (unsigned long long)s.totalswap * unit);
	m->dwAvailPageFile = capped(avail + (unsigned long long)s.freeswap * unit);
	m->dwTotalVirtual = 0x7FFE0000u;	/* a 32-bit process's user address space, as Windows reports it */
	m->dwAvailVirtual = 0x7FFE0000u;
}
