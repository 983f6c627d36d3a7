/*
 * Stand-in for the fingerprint SDK's native image library (NImages.dll): the image object that
 * the native stand-ins (libNImages.so, libFPScannerMan.so) share, and the result codes that
 * Neurotec.NResult.Check turns into exceptions.
 */
#ifndef NIMAGE_H
#define NIMAGE_H

#include <stddef.h>
#include <stdint.h>

#define N_OK 0
#define N_E_FAILED -1
#define N_E_ARGUMENT_NULL -2
#define N_E_ARGUMENT -3
#define N_E_OUT_OF_MEMORY -4
#define N_E_IO -5
#define N_E_FORMAT -6
#define N_E_INVALID_OPERATION -7

/* Pixel formats: 8-bit grayscale, and 24-bit colour stored red, green, blue. */
#define NPF_GRAYSCALE 1
#define NPF_RGB 3

typedef struct
{
	uint8_t red;
	uint8_t green;
	uint8_t blue;
} NRgb;

typedef struct NImageRec
{
	int pixelFormat;
	uint32_t width;
	uint32_t height;
	uint32_t stride;
	float horzResolution;
	float vertResolution;
	uint8_t *pixels;
} NImageRec, *HNImage;

/* Copies width x height pixels, rows srcStride bytes apart (0 for none given), into a new image. */
int NImageCreate(int pixelFormat, uint32_t width, uint32_t height, uint32_t srcStride, const void *pixels,
	float horzResolution, float vertResolution, HNImage *pImage);
void NObjectFree(HNImage image);

#endif
