/*
 * Stand-in for winmm.dll, the Windows audio device, which Mono lacks. NAudio's WaveOut calls it;
 * Mono maps winmm.dll to this library through NAudio.dll.config. It holds only the entry points
 * that the phone's use of WaveOut reaches: there is no device, so nothing is opened or played,
 * and the volume is kept here.
 */
#include <stdint.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_INVALHANDLE 5

static uint32_t volume = 0xFFFFFFFF;

int waveOutReset(void *hWaveOut) { return hWaveOut ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }
int waveOutClose(void *hWaveOut) { return hWaveOut ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }
int waveOutSetVolume(void *hWaveOut, uint32_t dwVolume) { volume = dwVolume; return MMSYSERR_NOERROR; }
int waveOutGetVolume(void *hWaveOut, uint32_t *dwVolume) { *dwVolume = volume; return MMSYSERR_NOERROR; }
