/*
 * Stands in for the OS's font renderer (gdi32) where part 024's FontGlyphSet calls it: Mono maps
 * gdi32 to its own graphics library, which has neither SelectObject, DeleteObject nor GetFontUnicodeRanges.
 * SelectObject keeps the object selected into a device context; GetFontUnicodeRanges answers the
 * GLYPHSET of the selected font: the code points of the font that fontconfig draws for its family.
 * On Mono a font handle is the graphics library's font, a device context its graphics.
 * DeleteObject frees nothing: the font handle belongs to its Font, which frees it.
 */
#include <stdint.h>
#include <string.h>
#include <fontconfig/fontconfig.h>

typedef void *HANDLE;

/* the graphics library's own calls for a font's family name */
extern int GdipGetFamily(HANDLE font, HANDLE *family);
extern int GdipGetFamilyName(HANDLE family, uint16_t name[32], int language);
extern int GdipDeleteFontFamily(HANDLE family);

#define SLOTS 64
static HANDLE dcs[SLOTS], selected[SLOTS];

HANDLE SelectObject(HANDLE hdc, HANDLE obj)
{
	int i, free = -1;
	for (i = 0; i < SLOTS; i++) {
		if (dcs[i] == hdc && hdc != NULL) {
			HANDLE previous = selected[i];
			selected[i] = obj;
			if (obj == NULL)
				dcs[i] = NULL;
			return previous;
		}
		if (dcs[i] == NULL && free < 0)
			free = i;
	}
	if (free < 0 || hdc == NULL)
		return (HANDLE)-1; /* HGDI_ERROR */
	dcs[free] = hdc;
	selected[free] = obj;
	return NULL;
}

int DeleteObject(HANDLE obj)
{
	return obj != NULL;
}

/* GLYPHSET: DWORD cbThis, flAccel, cGlyphsSupported, cRanges; then { WCHAR wcLow; USHORT cGlyphs; } per range */
uint32_t GetFontUnicodeRanges(HANDLE hdc, void *lpgs)
{
	HANDLE font = NULL, family = NULL;
	uint16_t wide[32];
	char name[4 * 32];
	FcPattern *pattern, *match;
	FcCharSet *charset;
	FcResult result;
	FcChar32 page[FC_CHARSET_MAP_SIZE], next, base;
	uint32_t ranges = 0, glyphs = 0, size, first = 0, count = 0;
	unsigned char *out = lpgs;
	int i, j, k = 0;

	for (i = 0; i < SLOTS; i++)
		if (dcs[i] == hdc && hdc != NULL)
			font = selected[i];
	if (font == NULL || GdipGetFamily(font, &family) != 0)
		return 0;
	memset(wide, 0, sizeof wide);
	GdipGetFamilyName(family, wide, 0);
	GdipDeleteFontFamily(family);
	for (i = 0; i < 32 && wide[i]; i++)
		k += FcUcs4ToUtf8(wide[i], (FcChar8 *)name + k);
	name[k] = 0;

	pattern = FcNameParse((const FcChar8 *)name);
	FcConfigSubstitute(NULL, pattern, FcMatchPattern);
	FcDefaultSubstitute(pattern);
	match = FcFontMatch(NULL, pattern, &result);
	FcPatternDestroy(pattern);
	if (match == NULL)
		return 0;
	if (FcPatternGetCharSet(match, FC_CHARSET, 0, &charset) != FcResultMatch) {
		FcPatternDestroy(match);
		return 0;
	}
	/* walk the code points below 0x10000 in order, closing a range at each gap or at 0xffff glyphs */
	for (base = FcCharSetFirstPage(charset, page, &next); base != FC_CHARSET_DONE && base < 0x10000;
	     base = FcCharSetNextPage(charset, page, &next)) {
		for (i = 0; i < FC_CHARSET_MAP_SIZE; i++)
			for (j = 0; j < 32; j++) {
				uint32_t c = base + i * 32 + j;
				if (!(page[i] & (1u << j)))
					continue;
				if (count > 0 && c == first + count && count < 0xffff) {
					count++;
				} else {
					if (count > 0 && out != NULL) {
						memcpy(out + 16 + 4 * ranges, &(uint16_t){ (uint16_t)first }, 2);
						memcpy(out + 18 + 4 * ranges, &(uint16_t){ (uint16_t)count }, 2);
					}
					ranges += count > 0;
					first = c;
					count = 1;
				}
				glyphs++;
			}
	}
	if (count > 0 && out != NULL) {
		memcpy(out + 16 + 4 * ranges, &(uint16_t){ (uint16_t)first }, 2);
		memcpy(out + 18 + 4 * ranges, &(uint16_t){ (uint16_t)count }, 2);
	}
	ranges += count > 0;
	FcPatternDestroy(match);
	size = 16 + 4 * ranges;
	if (out != NULL) {
		uint32_t head[4] = { size, 0, glyphs, ranges };
		memcpy(out, head, sizeof head);
	}
	return size;
}
