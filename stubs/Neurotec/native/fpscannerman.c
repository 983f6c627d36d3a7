/*
 * Stand-in for the fingerprint SDK's scanner manager library (FPScannerMan.dll), built as
 * libFPScannerMan.so (Mono finds it for DllImport("FPScannerMan.dll")). It reports one scanner.
 * While that scanner captures, it reads the grayscale image file that the environment variable
 * FPSCANNER_IMAGE names (PGM, binary P5 or plain P2) and delivers it through the image-scanned
 * callback, as if a finger were placed: once when capturing starts and again each time the file
 * is written or touched. Only the entry points that the scanner wrappers of
 * 004_NeurotecBiometrics reach are here.
 */
#include <ctype.h>
#include <errno.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include "nimage.h"

#define SCANNER_IMAGE_VARIABLE "FPSCANNER_IMAGE"
#define SCANNER_RESOLUTION 500.0f
#define POLL_MILLISECONDS 200

typedef void (*FPScannerCallback)(void *hScanner, void *pParam);
typedef void (*FPScannerImageScannedCallback)(void *hScanner, HNImage hImage, void *pParam);
typedef void (*FPScannerManScannerCallback)(const uint16_t *scannerID, void *pParam);

typedef struct FPScannerRec
{
	const char *id;
	pthread_mutex_t lock;
	pthread_cond_t wake;
	int capturing;
	int oneImage;
	int stop;
	int threadStarted;
	pthread_t thread;
	FPScannerCallback isCapturingChanged;
	void *isCapturingChangedParam;
	FPScannerCallback fingerPlaced;
	void *fingerPlacedParam;
	FPScannerCallback fingerRemoved;
	void *fingerRemovedParam;
	FPScannerImageScannedCallback imageScanned;
	void *imageScannedParam;
} FPScannerRec, *HFPScanner;

static FPScannerRec scanner = { "ImageFileScanner", PTHREAD_MUTEX_INITIALIZER, PTHREAD_COND_INITIALIZER };
static pthread_mutex_t manLock = PTHREAD_MUTEX_INITIALIZER;
static int initCount;
static FPScannerManScannerCallback scannerAdded, scannerRemoved;
static void *scannerAddedParam, *scannerRemovedParam;

/* ---- the image file ---- */

static int ReadNumber(FILE *f, unsigned *value)
{
	int c = fgetc(f);
	for (;;)
	{
		while (c != EOF && isspace(c)) c = fgetc(f);
		if (c != '#') break;
		while (c != EOF && c != '\n') c = fgetc(f);
	}
	if (c == EOF || !isdigit(c)) return 0;
	*value = 0;
	while (c != EOF && isdigit(c))
	{
		*value = *value * 10 + (unsigned)(c - '0');
		c = fgetc(f);
	}
	/* The one whitespace character after the number is taken, as P5 data starts right after it. */
	return 1;
}

static int ReadGrayscaleImage(const char *path, HNImage *pImage)
{
	FILE *f;
	char magic[2];
	unsigned width, height, maxValue, sample;
	uint8_t *pixels;
	size_t count, i;
	int result = N_OK;

	*pImage = NULL;
	f = fopen(path, "rb");
	if (!f) return N_E_IO;
	if (fread(magic, 1, 2, f) != 2 || magic[0] != 'P' || (magic[1] != '5' && magic[1] != '2')
		|| !ReadNumber(f, &width) || !ReadNumber(f, &height) || !ReadNumber(f, &maxValue)
		|| width == 0 || height == 0 || width > 10000 || height > 10000 || maxValue == 0 || maxValue > 65535)
	{
		fclose(f);
		return N_E_FORMAT;
	}
	count = (size_t)width * height;
	pixels = (uint8_t *)malloc(count);
	if (!pixels)
	{
		fclose(f);
		return N_E_OUT_OF_MEMORY;
	}
	for (i = 0; i != count && result == N_OK; i++)
	{
		if (magic[1] == '2')
		{
			if (!ReadNumber(f, &sample)) result = N_E_FORMAT;
		}
		else if (maxValue < 256)
		{
			int c = fgetc(f);
			if (c == EOF) result = N_E_FORMAT;
			sample = (unsigned)c;
		}
		else
		{
			int hi = fgetc(f), lo = fgetc(f);
			if (lo == EOF) result = N_E_FORMAT;
			sample = ((unsigned)hi << 8) | (unsigned)lo;
		}
		pixels[i] = (uint8_t)((sample > maxValue ? maxValue : sample) * 255u / maxValue);
	}
	fclose(f);
	if (result == N_OK)
		result = NImageCreate(NPF_GRAYSCALE, width, height, width, pixels, SCANNER_RESOLUTION, SCANNER_RESOLUTION, pImage);
	free(pixels);
	return result;
}

/* ---- capturing ---- */

typedef struct
{
	int valid;
	dev_t device;
	ino_t inode;
	off_t size;
	struct timespec modified;
} FileState;

static int SameFileState(const FileState *a, const FileState *b)
{
	return a->valid && b->valid && a->device == b->device && a->inode == b->inode && a->size == b->size
		&& a->modified.tv_sec == b->modified.tv_sec && a->modified.tv_nsec == b->modified.tv_nsec;
}

static void SetCapturing(HFPScanner s, int value)
{
	FPScannerCallback callback;
	void *param;
	pthread_mutex_lock(&s->lock);
	if (s->capturing == value)
	{
		pthread_mutex_unlock(&s->lock);
		return;
	}
	s->capturing = value;
	callback = s->isCapturingChanged;
	param = s->isCapturingChangedParam;
	pthread_mutex_unlock(&s->lock);
	if (callback) callback(s, param);
}

static void *CaptureThread(void *arg)
{
	HFPScanner s = (HFPScanner)arg;
	FileState delivered = { 0 };
	int done = 0;

	pthread_mutex_lock(&s->lock);
	while (!s->stop && !done)
	{
		const char *path;
		struct stat st;
		FileState current = { 0 };

		pthread_mutex_unlock(&s->lock);
		path = getenv(SCANNER_IMAGE_VARIABLE);
		if (path && *path && stat(path, &st) == 0 && S_ISREG(st.st_mode))
		{
			current.valid = 1;
			current.device = st.st_dev;
			current.inode = st.st_ino;
			current.size = st.st_size;
			current.modified = st.st_mtim;
		}
		if (current.valid && !SameFileState(&current, &delivered))
		{
			HNImage image;
			/* A file that can't be read is not tried again until it changes. */
			delivered = current;
			if (ReadGrayscaleImage(path, &image) == N_OK)
			{
				if (s->fingerPlaced) s->fingerPlaced(s, s->fingerPlacedParam);
				if (s->imageScanned) s->imageScanned(s, image, s->imageScannedParam);
				if (s->fingerRemoved) s->fingerRemoved(s, s->fingerRemovedParam);
				NObjectFree(image);
				done = s->oneImage;
			}
		}
		pthread_mutex_lock(&s->lock);
		if (!s->stop && !done)
		{
			struct timespec until;
			clock_gettime(CLOCK_REALTIME, &until);
			until.tv_nsec += POLL_MILLISECONDS * 1000000L;
			if (until.tv_nsec >= 1000000000L)
			{
				until.tv_sec++;
				until.tv_nsec -= 1000000000L;
			}
			pthread_cond_timedwait(&s->wake, &s->lock, &until);
		}
	}
	pthread_mutex_unlock(&s->lock);
	if (done) SetCapturing(s, 0);
	return NULL;
}

/* Waits for the capture thread, unless it is the caller (a callback stopping the capture). */
static void JoinCaptureThread(HFPScanner s)
{
	pthread_t thread;
	int started;
	pthread_mutex_lock(&s->lock);
	s->stop = 1;
	pthread_cond_broadcast(&s->wake);
	started = s->threadStarted;
	thread = s->thread;
	s->threadStarted = 0;
	pthread_mutex_unlock(&s->lock);
	if (!started) return;
	if (pthread_equal(thread, pthread_self()))
		pthread_detach(thread);
	else
		pthread_join(thread, NULL);
}

static int StartCapturing(HFPScanner s, int oneImage)
{
	if (s != &scanner) return N_E_ARGUMENT;
	if (initCount == 0) return N_E_INVALID_OPERATION;
	JoinCaptureThread(s);
	pthread_mutex_lock(&s->lock);
	s->stop = 0;
	s->oneImage = oneImage;
	if (pthread_create(&s->thread, NULL, CaptureThread, s) != 0)
	{
		pthread_mutex_unlock(&s->lock);
		return N_E_FAILED;
	}
	s->threadStarted = 1;
	pthread_mutex_unlock(&s->lock);
	SetCapturing(s, 1);
	return N_OK;
}

/* ---- scanner manager ---- */

int FPScannerManInitialize(void)
{
	pthread_mutex_lock(&manLock);
	initCount++;
	pthread_mutex_unlock(&manLock);
	return N_OK;
}

void FPScannerManUninitialize(void)
{
	int last;
	pthread_mutex_lock(&manLock);
	last = initCount > 0 && --initCount == 0;
	pthread_mutex_unlock(&manLock);
	if (last)
	{
		JoinCaptureThread(&scanner);
		SetCapturing(&scanner, 0);
	}
}

int FPScannerManSetScannerAddedCallback(FPScannerManScannerCallback callback, void *param)
{
	scannerAdded = callback;
	scannerAddedParam = param;
	return N_OK;
}

int FPScannerManSetScannerRemovedCallback(FPScannerManScannerCallback callback, void *param)
{
	scannerRemoved = callback;
	scannerRemovedParam = param;
	return N_OK;
}

int FPScannerManGetScannerCount(int *value)
{
	if (!value) return N_E_ARGUMENT_NULL;
	if (initCount == 0) return N_E_INVALID_OPERATION;
	*value = 1;
	return N_OK;
}

int FPScannerManGetScanner(int index, HFPScanner *value)
{
	if (!value) return N_E_ARGUMENT_NULL;
	if (initCount == 0) return N_E_INVALID_OPERATION;
	if (index != 0) return N_E_ARGUMENT;
	*value = &scanner;
	return N_OK;
}

int FPScannerManGetScannerByID(const uint16_t *id, HFPScanner *value)
{
	size_t i;
	if (!id || !value) return N_E_ARGUMENT_NULL;
	if (initCount == 0) return N_E_INVALID_OPERATION;
	for (i = 0; scanner.id[i] && id[i] == (uint16_t)scanner.id[i]; i++)
		;
	if (scanner.id[i] || id[i]) return N_E_ARGUMENT;
	*value = &scanner;
	return N_OK;
}

/* ---- scanner ---- */

/* With a null buffer, returns the length of the ID; else copies it with its terminator. */
int FPScannerGetID(HFPScanner s, uint16_t *value)
{
	int length, i;
	if (s != &scanner) return N_E_ARGUMENT;
	length = (int)strlen(s->id);
	if (value)
	{
		for (i = 0; i <= length; i++)
			value[i] = (uint16_t)s->id[i];
	}
	return length;
}

int FPScannerIsCapturing(HFPScanner s, int *value)
{
	if (s != &scanner) return N_E_ARGUMENT;
	if (!value) return N_E_ARGUMENT_NULL;
	pthread_mutex_lock(&s->lock);
	*value = s->capturing;
	pthread_mutex_unlock(&s->lock);
	return N_OK;
}

#define SET_CALLBACK(name, field, type) \
	int name(HFPScanner s, type callback, void *param) \
	{ \
		if (s != &scanner) return N_E_ARGUMENT; \
		pthread_mutex_lock(&s->lock); \
		s->field = callback; \
		s->field##Param = param; \
		pthread_mutex_unlock(&s->lock); \
		return N_OK; \
	}

SET_CALLBACK(FPScannerSetIsCapturingChangedCallback, isCapturingChanged, FPScannerCallback)
SET_CALLBACK(FPScannerSetFingerPlacedCallback, fingerPlaced, FPScannerCallback)
SET_CALLBACK(FPScannerSetFingerRemovedCallback, fingerRemoved, FPScannerCallback)
SET_CALLBACK(FPScannerSetImageScannedCallback, imageScanned, FPScannerImageScannedCallback)

int FPScannerStartCapturing(HFPScanner s)
{
	return StartCapturing(s, 0);
}

int FPScannerStartCapturingForOneImage(HFPScanner s)
{
	return StartCapturing(s, 1);
}

int FPScannerStopCapturing(HFPScanner s)
{
	if (s != &scanner) return N_E_ARGUMENT;
	JoinCaptureThread(s);
	SetCapturing(s, 0);
	return N_OK;
}
