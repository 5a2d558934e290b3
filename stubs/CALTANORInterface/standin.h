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

/* The engine's containers: a list of (object, type) entries with a cursor. */
void container_append(void *container, void *object, uint32_t type);
void container_clear(void *container);
uint32_t container_size(void *container);

/* Every visual record starts with the same header (records.h); the constructors set it up. */
void visual_init(void *record, int32_t type);
#endif
