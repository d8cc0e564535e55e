/*
 * Stand-in for winmm.dll, the Windows multimedia library, which is part of Windows and absent
 * elsewhere: it only keeps the volumes that the program reads and writes, and plays nothing.
 * It holds one packed volume for each kind of output (left channel in the low word, right in
 * the high word), full when new. Device id 0 and -1 (the mapper) reach it; any other id is
 * refused. When WINMM_STATE names a file, the volumes live in that file, read at each get and
 * written at each set: one line a kind, such as "wave 7FFD7FFD"; a kind missing from it is full.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define FULL 0xFFFFFFFFu

enum { WAVE, AUX, MIDI, KINDS };

static const char *names[KINDS] = { "wave", "aux", "midi" };
static uint32_t volumes[KINDS] = { FULL, FULL, FULL };

static void load(void)
{
	const char *path = getenv("WINMM_STATE");
	FILE *file;
	char name[16];
	unsigned int volume;
	int kind;

	if (!path)
		return;
	for (kind = 0; kind < KINDS; kind++)
		volumes[kind] = FULL;
	if (!(file = fopen(path, "r")))
		return;
	while (fscanf(file, "%15s %x", name, &volume) == 2)
		for (kind = 0; kind < KINDS; kind++)
			if (!strcmp(name, names[kind]))
				volumes[kind] = volume;
	fclose(file);
}

static void save(void)
{
	const char *path = getenv("WINMM_STATE");
	FILE *file;
	int kind;

	if (!path || !(file = fopen(path, "w")))
		return;
	for (kind = 0; kind < KINDS; kind++)
		fprintf(file, "%s %08X\n", names[kind], volumes[kind]);
	fclose(file);
}

/* The program passes either an Int32 id or an IntPtr handle: only the low 32 bits are read. */
static int reaches(intptr_t device)
{
	return (int32_t)device == 0 || (int32_t)device == -1;
}

static int32_t get(int kind, intptr_t device, uint32_t *volume)
{
	if (!reaches(device))
		return MMSYSERR_BADDEVICEID;
	load();
	*volume = volumes[kind];
	return MMSYSERR_NOERROR;
}

static int32_t set(int kind, intptr_t device, uint32_t volume)
{
	if (!reaches(device))
		return MMSYSERR_BADDEVICEID;
	load();
	volumes[kind] = volume;
	save();
	return MMSYSERR_NOERROR;
}

int32_t waveOutGetVolume(intptr_t device, uint32_t *volume) { return get(WAVE, device, volume); }
int32_t waveOutSetVolume(intptr_t device, uint32_t volume) { return set(WAVE, device, volume); }
int32_t auxGetVolume(intptr_t device, uint32_t *volume) { return get(AUX, device, volume); }
int32_t auxSetVolume(intptr_t device, uint32_t volume) { return set(AUX, device, volume); }
int32_t midiOutGetVolume(intptr_t device, uint32_t *volume) { return get(MIDI, device, volume); }
int32_t midiOutSetVolume(intptr_t device, uint32_t volume) { return set(MIDI, device, volume); }
