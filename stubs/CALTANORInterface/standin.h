/* Stand-in for the CAD engine (CALTANORInterface): what its files share. The stand-in keeps
 * the records and values that it is given and hands them back; it does not compute geometry,
 * draw, run commands or read CAD files. */
#ifndef CALTANOR_STANDIN_H
#define CALTANOR_STANDIN_H
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include "records.h"

#define ENGINE_OK 0

/* The stand-in's own data for a record, kept beside it and found by the record's address:
 * made zeroed on first use with the given size, released with the record (delete) or by
 * sidecar_free. sidecar() is the record's own data; tag 0 is the drawable header's (geom.h). */
#define SIDE_TAGS 4
#define SIDE_OWN 1
void *sidecar_tag(const void *record, int tag, size_t size);
void *sidecar(const void *record, size_t size);
void *sidecar_find(const void *record);
void sidecar_free(const void *record);

#define PI 3.14159265358979323846

/* The engine's record types (EnumCaltanorEntityTypesDotNet). */
enum {
    TYPE_POINT = 0, TYPE_LINE = 1, TYPE_ARC = 2, TYPE_TEXT = 3, TYPE_DIMENSION = 4, TYPE_SOLID = 6,
    TYPE_EDGE = 7, TYPE_FACE = 8, TYPE_VERTEX = 9, TYPE_UCS = 10, TYPE_ARROW = 12, TYPE_LABEL = 13,
    TYPE_RAWSYM = 14, TYPE_FPOSBASE = 15, TYPE_FPOSTOL = 16, TYPE_COMPONENT = 18, TYPE_GREP = 19,
    TYPE_CURVE = 21, TYPE_MESH = 23, TYPE_MESH_FACET = 24, TYPE_MESH_VERTEX = 25, TYPE_MESH_ELEMENT = 26,
    TYPE_UI_BUTTON = 27, TYPE_UI_TEXT = 28, TYPE_UI_BITMAP = 29, TYPE_MATRIX = 38
};

/* Memory of records (core.c). */
void *new(uint32_t size);
void delete(void *p);

/* Layers, kept by number (core.c). */
uint32_t layer_register(void *layer);
void layer_unregister(void *layer);

/* A colour component 0..1 as a byte 0..255. */
uint8_t color_byte(float f);

/* The engine's colour indices (EnumColorIndexDotNet) and a colour set by index or by its
 * components (core.c), its line styles (EnumLineStyleIndexDotNet, Cont to Phantom in steps of 2)
 * and visual types (EnumCaltanorVisualTypesDotNet). */
enum { COL_BLUE = 0x746, COL_GREEN = 0x748, COL_CYAN = 0x74a, COL_RED = 0x74c, COL_MAGENTA = 0x74e,
       COL_YELLOW = 0x750, COL_WHITE = 0x752, COL_BLACK = 0x753, COL_GRAY = 0x754, COL_FREE = 0x755 };
void color_index_set(CALTANOR_COLOR_INFO_REC *color, int32_t index);
int32_t color_ogl_set(CALTANOR_COLOR_INFO_REC *color, float r, float g, float b);
#define LINE_CONT 1952
enum { VISUAL_GEOMETRY = 2, VISUAL_UICONTROL = 3 };

/* The engine's containers: a list of (object, type) entries with a cursor; aef size, aeg first,
 * aeh next, aei current object, aej current type. */
void *CaltanorContainerObject_CaltanorContainerObject(void *container);
void CaltanorContainerObject_Destroy(void *container);
uint32_t aef(void *container);
void aeg(void *container);
void aeh(void *container);
void *aei(void *container);
int32_t aej(void *container);
void container_append(void *container, void *object, uint32_t type);
void container_clear(void *container);
uint32_t container_size(void *container);

/* Every visual record starts with the same header (records.h); the constructors set it up. */
void visual_init(void *record, int32_t type);
#endif
