/*
 * Stand-in for the fingerprint SDK's native image library (NImages.dll), built as libNImages.so
 * (Mono finds it for DllImport("NImages.dll")). It holds images in memory and has only the entry
 * points that the scanner, enrolment and check-in paths reach: the image object that
 * Neurotec.Images.NImage wraps, the pixels of a grayscale image, and the colour wrapper that
 * frmMain shows a scanned fingerprint with.
 */
#include <stdlib.h>
#include <string.h>
#include "nimage.h"

static uint32_t BytesPerPixel(int pixelFormat)
{
	return pixelFormat == NPF_RGB ? 3 : 1;
}

int NImageCreate(int pixelFormat, uint32_t width, uint32_t height, uint32_t srcStride, const void *pixels,
	float horzResolution, float vertResolution, HNImage *pImage)
{
	HNImage image;
	uint32_t rowSize, y;
	if (!pImage) return N_E_ARGUMENT_NULL;
	*pImage = NULL;
	if (pixelFormat != NPF_GRAYSCALE && pixelFormat != NPF_RGB) return N_E_ARGUMENT;
	if (width == 0 || height == 0) return N_E_ARGUMENT;
	rowSize = width * BytesPerPixel(pixelFormat);
	if (srcStride == 0) srcStride = rowSize;
	if (srcStride < rowSize) return N_E_ARGUMENT;
	image = (HNImage)calloc(1, sizeof(NImageRec));
	if (!image) return N_E_OUT_OF_MEMORY;
	image->pixels = (uint8_t *)calloc((size_t)rowSize, height);
	if (!image->pixels)
	{
		free(image);
		return N_E_OUT_OF_MEMORY;
	}
	image->pixelFormat = pixelFormat;
	image->width = width;
	image->height = height;
	image->stride = rowSize;
	image->horzResolution = horzResolution;
	image->vertResolution = vertResolution;
	if (pixels)
	{
		for (y = 0; y != height; y++)
			memcpy(image->pixels + (size_t)y * rowSize, (const uint8_t *)pixels + (size_t)y * srcStride, rowSize);
	}
	*pImage = image;
	return N_OK;
}

void NObjectFree(HNImage image)
{
	if (image)
	{
		free(image->pixels);
		free(image);
	}
}

void NFree(void *p)
{
	free(p);
}

int NImageGetPixelFormat(HNImage image, int *value)
{
	if (!image || !value) return N_E_ARGUMENT_NULL;
	*value = image->pixelFormat;
	return N_OK;
}

int NImageGetWidth(HNImage image, uint32_t *value)
{
	if (!image || !value) return N_E_ARGUMENT_NULL;
	*value = image->width;
	return N_OK;
}

int NImageGetHeight(HNImage image, uint32_t *value)
{
	if (!image || !value) return N_E_ARGUMENT_NULL;
	*value = image->height;
	return N_OK;
}

int NImageGetStride(HNImage image, uint32_t *value)
{
	if (!image || !value) return N_E_ARGUMENT_NULL;
	*value = image->stride;
	return N_OK;
}

int NImageGetHorzResolution(HNImage image, float *value)
{
	if (!image || !value) return N_E_ARGUMENT_NULL;
	*value = image->horzResolution;
	return N_OK;
}

int NImageGetVertResolution(HNImage image, float *value)
{
	if (!image || !value) return N_E_ARGUMENT_NULL;
	*value = image->vertResolution;
	return N_OK;
}

/* The pixels stay owned by the image; they are valid until it is freed. */
int NImageGetPixels(HNImage image, void **value)
{
	if (!image || !value) return N_E_ARGUMENT_NULL;
	*value = image->pixels;
	return N_OK;
}

int NGrayscaleImageGetPixel(HNImage image, uint32_t x, uint32_t y, uint8_t *value)
{
	if (!image || !value) return N_E_ARGUMENT_NULL;
	if (image->pixelFormat != NPF_GRAYSCALE) return N_E_INVALID_OPERATION;
	if (x >= image->width || y >= image->height) return N_E_ARGUMENT;
	*value = image->pixels[(size_t)y * image->stride + x];
	return N_OK;
}

int NGrayscaleImageSetPixel(HNImage image, uint32_t x, uint32_t y, uint8_t value)
{
	if (!image) return N_E_ARGUMENT_NULL;
	if (image->pixelFormat != NPF_GRAYSCALE) return N_E_INVALID_OPERATION;
	if (x >= image->width || y >= image->height) return N_E_ARGUMENT;
	image->pixels[(size_t)y * image->stride + x] = value;
	return N_OK;
}

/*
 * A new colour image of the grayscale source, each gray level g mapped onto the line from
 * minColor (g = 0) to maxColor (g = 255), channel by channel.
 */
int NImagesGetGrayscaleColorWrapper(HNImage image, NRgb minColor, NRgb maxColor, HNImage *pDstImage)
{
	HNImage dst;
	uint32_t x, y;
	int result;
	if (!image || !pDstImage) return N_E_ARGUMENT_NULL;
	*pDstImage = NULL;
	if (image->pixelFormat != NPF_GRAYSCALE) return N_E_ARGUMENT;
	result = NImageCreate(NPF_RGB, image->width, image->height, 0, NULL, image->horzResolution, image->vertResolution, &dst);
	if (result != N_OK) return result;
	for (y = 0; y != image->height; y++)
	{
		const uint8_t *src = image->pixels + (size_t)y * image->stride;
		uint8_t *d = dst->pixels + (size_t)y * dst->stride;
		for (x = 0; x != image->width; x++)
		{
			int g = src[x];
			*d++ = (uint8_t)(minColor.red + (maxColor.red - minColor.red) * g / 255);
			*d++ = (uint8_t)(minColor.green + (maxColor.green - minColor.green) * g / 255);
			*d++ = (uint8_t)(minColor.blue + (maxColor.blue - minColor.blue) * g / 255);
		}
	}
	*pDstImage = dst;
	return N_OK;
}
