/* Stand-in for the device's power manager in coredll.dll: only SetPowerRequirement and
   ReleasePowerRequirement, which PathProvider imports. Handles are counted from 1; each call
   writes one line to standard error. */
#include <stdio.h>

#define MAX_HELD 64
#define ERROR_INVALID_PARAMETER 87

static long held[MAX_HELD];
static long next_handle = 1;

void *SetPowerRequirement(const void *device, int state, unsigned flags, void *system_state, unsigned state_flags)
{
	long handle = 0;
	int i;
	for (i = 0; i < MAX_HELD && handle == 0; i++) {
		if (held[i] == 0) {
			handle = held[i] = next_handle++;
		}
	}
	fprintf(stderr, "SetPowerRequirement: handle %ld\n", handle);
	return (void *)handle;
}

unsigned ReleasePowerRequirement(void *handle)
{
	int i;
	for (i = 0; i < MAX_HELD; i++) {
		if (held[i] != 0 && held[i] == (long)handle) {
			held[i] = 0;
			fprintf(stderr, "ReleasePowerRequirement: handle %ld released\n", (long)handle);
			return 0;
		}
	}
	fprintf(stderr, "ReleasePowerRequirement: handle %ld not held\n", (long)handle);
	return ERROR_INVALID_PARAMETER;
}
