/* Stand-in for the CAD engine (CALTANORInterface): memory, the data kept beside records,
 * containers, linked lists, the modeller handle, layers by number and the appearance of
 * drawable (visual and geo) records. */
#include "standin.h"
#include "geom.h"
#include <math.h>

/* ---- memory ---- */
void *new(uint32_t size) { return calloc(1, size ? size : 1); }

void delete(void *p)
{
    if (p == NULL)
        return;
    sidecar_free(p);
    free(p);
}

/* ---- data kept beside a record, found by the record's address ---- */
typedef struct Side { const void *key; void *data; struct Side *next; } Side;
#define SIDE_BUCKETS 4096
static Side *side_table[SIDE_BUCKETS];

static unsigned side_hash(const void *p) { return (unsigned)(((uintptr_t)p >> 3) % SIDE_BUCKETS); }

static void *side_find(const void *key)
{
    for (Side *s = side_table[side_hash(key)]; s; s = s->next)
        if (s->key == key)
            return s->data;
    return NULL;
}

/* A record may have up to SIDE_TAGS kinds of data beside it (records are at least 16 bytes
 * apart, so the record's address plus the tag names them apart). */
void *sidecar_tag(const void *record, int tag, size_t size)
{
    const void *key = (const char *)record + tag;
    void *found = side_find(key);
    if (found)
        return found;
    Side *s = malloc(sizeof(Side));
    s->key = key;
    s->data = calloc(1, size);
    s->next = side_table[side_hash(key)];
    side_table[side_hash(key)] = s;
    return s->data;
}

void *sidecar(const void *record, size_t size) { return sidecar_tag(record, SIDE_OWN, size); }
void *sidecar_find(const void *record) { return side_find((const char *)record + SIDE_OWN); }

void sidecar_free(const void *record)
{
    for (int tag = 0; tag < SIDE_TAGS; tag++) {
        const void *key = (const char *)record + tag;
        for (Side **s = &side_table[side_hash(key)]; *s; s = &(*s)->next)
            if ((*s)->key == key) {
                Side *gone = *s;
                *s = gone->next;
                free(gone->data);
                free(gone);
                break;
            }
    }
}

/* ---- containers: the 8-byte record holds the stand-in's list ---- */
typedef struct { void *object; uint32_t type; } Entry;
typedef struct { Entry *items; uint32_t count, cap, cursor; } List;

static List *list_of(void *container)
{
    List **slot = (List **)container;
    if (*slot == NULL)
        *slot = calloc(1, sizeof(List));
    return *slot;
}

void container_append(void *container, void *object, uint32_t type)
{
    List *l = list_of(container);
    if (l->count == l->cap) {
        l->cap = l->cap ? l->cap * 2 : 8;
        l->items = realloc(l->items, l->cap * sizeof(Entry));
    }
    l->items[l->count].object = object;
    l->items[l->count].type = type;
    l->count++;
}

void container_clear(void *container) { List *l = list_of(container); l->count = 0; l->cursor = 0; }
uint32_t container_size(void *container) { return container ? list_of(container)->count : 0; }

void *CaltanorContainerObject_CaltanorContainerObject(void *container) { *(List **)container = NULL; list_of(container); return container; }
void CaltanorContainerObject_Append(void *container, void *object, uint32_t type, int32_t position) { (void)position; container_append(container, object, type); }
void CaltanorContainerObject_emptyContainer(void *container) { container_clear(container); }

void CaltanorContainerObject_Destroy(void *container)
{
    List **slot = (List **)container;
    if (*slot) {
        free((*slot)->items);
        free(*slot);
        *slot = NULL;
    }
}
void C_Destruct(void *container) { CaltanorContainerObject_Destroy(container); }
void *C_Construct(void *container) { return CaltanorContainerObject_CaltanorContainerObject(container); }

uint32_t aef(void *container) { return container_size(container); }
void aeg(void *container) { if (container) list_of(container)->cursor = 0; }
void aeh(void *container) { if (container) list_of(container)->cursor++; }
void *aei(void *container)
{
    if (!container) return NULL;
    List *l = list_of(container);
    return l->cursor < l->count ? l->items[l->cursor].object : NULL;
}
int32_t aej(void *container)
{
    if (!container) return 0;
    List *l = list_of(container);
    return l->cursor < l->count ? (int32_t)l->items[l->cursor].type : 0;
}

/* ---- linked lists (LinkedListRec: head_fd set while it holds items, cur_fd the cursor) ---- */
typedef struct { void *data, *opt; int32_t type; } Node;
typedef struct { Node *nodes; int32_t cap; } Nodes;

uint8_t Add2LinkedListPlusOptData(LinkedListRec *list, int32_t pos, void *data, void *opt, int32_t type)
{
    if (list == NULL)
        return 0;
    Nodes *n = sidecar(list, sizeof(Nodes));
    if (list->itemNumber_fd == 0)   /* a list made or reset by the caller starts empty */
        list->cur_fd = 0;
    if (list->itemNumber_fd == n->cap) {
        n->cap = n->cap ? n->cap * 2 : 8;
        n->nodes = realloc(n->nodes, n->cap * sizeof(Node));
    }
    int32_t at = pos == 0 ? 0 : list->itemNumber_fd;   /* ListStart puts it in front */
    memmove(&n->nodes[at + 1], &n->nodes[at], (list->itemNumber_fd - at) * sizeof(Node));
    n->nodes[at] = (Node){ data, opt, type };
    list->itemNumber_fd++;
    list->head_fd = 1;
    list->type_fd = type;
    return 1;
}

int32_t PositionInList(LinkedListRec *list, int32_t pos)
{
    if (list == NULL || list->itemNumber_fd == 0)
        return 1;                                   /* ListEnd */
    if (pos == 0) list->cur_fd = 0;
    else if (pos == 1) list->cur_fd = list->itemNumber_fd - 1;
    else if (pos == 2 && list->cur_fd < list->itemNumber_fd) list->cur_fd++;
    return list->cur_fd >= list->itemNumber_fd - 1 ? 1 : pos;
}

void *LinkedListRec_GetListItemData(LinkedListRec *list)
{
    Nodes *n = list ? sidecar_find(list) : NULL;
    if (n == NULL || list->cur_fd >= list->itemNumber_fd)
        return NULL;
    return n->nodes[list->cur_fd].data;
}

/* ---- the modeller handle ---- */
void *CaltanorModellerInterface_DotNetConstructor(CaltanorModellerInterface *m) { m->_valid = 1; return m; }
void DeleteCaltanorModellerInterfaceDotNetWrapper(CaltanorModellerInterface *m) { m->_valid = 0; sidecar_free(m); }

/* ---- layers, found again by their number ---- */
#define MAX_LAYERS 1024
static void *layers[MAX_LAYERS];

uint32_t layer_register(void *layer)
{
    for (uint32_t id = 1; id < MAX_LAYERS; id++)
        if (layers[id] == NULL) { layers[id] = layer; return id; }
    return 0;
}
void layer_unregister(void *layer)
{
    for (uint32_t id = 1; id < MAX_LAYERS; id++)
        if (layers[id] == layer) layers[id] = NULL;
}
uint32_t CaltanorLayerObject_Id(void *layer)
{
    for (uint32_t id = 1; id < MAX_LAYERS; id++)
        if (layers[id] == layer) return id;
    return layer ? layer_register(layer) : 0;
}
void *CaltanorLayerObject_FindById(uint32_t id) { return id < MAX_LAYERS ? layers[id] : NULL; }

/* ---- appearance of visual and geo records ---- */
GeoSide *geo_side(const void *record) { return sidecar_tag(record, 0, sizeof(GeoSide)); }

void visual_init(void *record, int32_t type)
{
    CaltanorGeoObject *g = record;
    g->type = type;
    g->_visible = 1;
    g->_colorInfo._oglRed = g->_colorInfo._oglGreen = g->_colorInfo._oglBlue = 0.0f;
    g->_colorInfo._oglAlpha = 1.0f;
    g->_lineWidth = 1.0f;
    g->visualType = VISUAL_GEOMETRY;
    geo_side(g)->linePattern = LINE_CONT;
}

int32_t GetTypeVisualObjectDotNetWrapper(CaltanorVisualObject *v) { return v->type; }
int32_t GetGeometryTypeGeoObjectDotNetWrapper(CaltanorGeoObject *g) { return g->type; }
int32_t anp(CaltanorGeoObject *g) { return g->type; }
int32_t GetVisualTypeVisualObjectDotNetWrapper(CaltanorVisualObject *v) { return v->visualType; }
float GetOpenGLRedDotNetWrapper(CaltanorVisualObject *v) { return v->_colorInfo._oglRed; }
float GetOpenGLGreenDotNetWrapper(CaltanorVisualObject *v) { return v->_colorInfo._oglGreen; }
float GetOpenGLBlueDotNetWrapper(CaltanorVisualObject *v) { return v->_colorInfo._oglBlue; }
uint8_t color_byte(float f) { return (uint8_t)lrintf((f < 0 ? 0 : f > 1 ? 1 : f) * 255.0f); }
uint8_t GetRGBRedDotNetWrapper(CaltanorVisualObject *v) { return color_byte(v->_colorInfo._oglRed); }
uint8_t GetDotNetRGBGreenWrapper(CaltanorVisualObject *v) { return color_byte(v->_colorInfo._oglGreen); }
uint8_t GetRGBBlueDotNetWrapper(CaltanorVisualObject *v) { return color_byte(v->_colorInfo._oglBlue); }

/* A colour given by its components has the index Free. */
int32_t color_ogl_set(CALTANOR_COLOR_INFO_REC *color, float r, float g, float b)
{
    color->_oglRed = r; color->_oglGreen = g; color->_oglBlue = b;
    color->_colIndex = COL_FREE;
    return ENGINE_OK;
}
int32_t SetOGLColorVisualObjectDotNetWrapper(CaltanorVisualObject *v, float r, float g, float b) { return color_ogl_set(&v->_colorInfo, r, g, b); }
int32_t SetRGBColorVisualObjectDotNetWrapper(CaltanorVisualObject *v, uint8_t r, uint8_t g, uint8_t b)
{
    return SetOGLColorVisualObjectDotNetWrapper(v, r / 255.0f, g / 255.0f, b / 255.0f);
}

/* The colour of each of the engine's colour indices; Free keeps the colour. */
void color_index_set(CALTANOR_COLOR_INFO_REC *color, int32_t index)
{
    static const struct { int32_t index; float r, g, b; } table[] = {
        { COL_RED, 1, 0, 0 }, { COL_GREEN, 0, 1, 0 }, { COL_BLUE, 0, 0, 1 }, { COL_CYAN, 0, 1, 1 },
        { COL_MAGENTA, 1, 0, 1 }, { COL_YELLOW, 1, 1, 0 }, { COL_WHITE, 1, 1, 1 }, { COL_BLACK, 0, 0, 0 },
        { COL_GRAY, 0.5f, 0.5f, 0.5f } };
    color->_colIndex = index;
    for (size_t i = 0; i < sizeof table / sizeof table[0]; i++)
        if (table[i].index == index) {
            color->_oglRed = table[i].r; color->_oglGreen = table[i].g; color->_oglBlue = table[i].b;
        }
}
void SetOpenGLColorIndexDotNetWrapper(CaltanorVisualObject *v, int32_t index) { color_index_set(&v->_colorInfo, index); }

void PushColorVisualObjectDotNetWrapper(CaltanorVisualObject *v) { geo_side(v)->pushed = v->_colorInfo; }
void PopColorVisualObjectDotNetWrapper(CaltanorVisualObject *v) { v->_colorInfo = geo_side(v)->pushed; }
uint32_t GetOGLDisplayListDotNetWrapper(CaltanorVisualObject *v) { return geo_side(v)->displayList; }
void DeleteOpenGLRessourcesDotNetWrapper(CaltanorVisualObject *v) { geo_side(v)->displayList = 0; }

void SetLinePatternDotNetWrapper(CaltanorGeoObject *g, int32_t pattern) { geo_side(g)->linePattern = pattern; }
int32_t GetLinePatternTypeDotNetWrapper(CaltanorGeoObject *g) { return geo_side(g)->linePattern; }

/* The OpenGL stipple of the engine's line styles: Cont, Border, Center, Dashdot, Dashed, Dot, Hidden, Phantom. */
uint16_t GetOGLLinePatternDotNetWrapper(CaltanorGeoObject *g)
{
    static const uint16_t stipple[] = { 0xFFFF, 0xFF18, 0xFF3C, 0x0C3F, 0x00FF, 0x5555, 0x0F0F, 0xF99F };
    int32_t p = (geo_side(g)->linePattern - LINE_CONT) / 2;
    return stipple[p >= 0 && p < 8 ? p : 0];
}

RECT_3D_record *GetBoundaryDotNetWrapper(CaltanorGeoObject *g) { return &geo_side(g)->box; }

CALTANOR_POINT_STRUCT_REC *GetBoundaryPointsDotNetWrapper(CaltanorGeoObject *g)
{
    GeoSide *s = geo_side(g);
    for (int i = 0; i < 8; i++) {
        s->corners[i].X = (i & 1) ? s->box.urcX : s->box.llcX;
        s->corners[i].Y = (i & 2) ? s->box.urcY : s->box.llcY;
        s->corners[i].Z = (i & 4) ? s->box.urcZ : s->box.llcZ;
    }
    return s->corners;
}

CALTANOR_POINT_STRUCT_REC *GetBdryCenterPointDotNetWrapper(CaltanorGeoObject *g)
{
    GeoSide *s = geo_side(g);
    s->center.X = (s->box.llcX + s->box.urcX) / 2;
    s->center.Y = (s->box.llcY + s->box.urcY) / 2;
    s->center.Z = (s->box.llcZ + s->box.urcZ) / 2;
    return &s->center;
}

double GetBdryDistDotNetWrapper(CaltanorGeoObject *g)
{
    RECT_3D_record *b = &geo_side(g)->box;
    return sqrt(pow(b->urcX - b->llcX, 2) + pow(b->urcY - b->llcY, 2) + pow(b->urcZ - b->llcZ, 2));
}
double GetBdryRadiusDotNetWrapper(CaltanorGeoObject *g) { return GetBdryDistDotNetWrapper(g) / 2; }
void *GetExternCoordinateSystemDotNetWrapper(CaltanorGeoObject *g) { return geo_side(g)->extCs; }

/* Back to the state of a new record: default colour, visible, no highlight, solid line, no boundary. */
void ResetDotNetWrapper(CaltanorGeoObject *g)
{
    int32_t type = g->type;
    uint32_t layer = g->_layer;
    GeoSide *s = geo_side(g);
    memset(&s->box, 0, sizeof s->box);
    g->_highLighted = 0;
    g->_colorInfo = (CALTANOR_COLOR_INFO_REC){ 0 };
    visual_init(g, type);
    g->_layer = layer;
}

void geo_set_box(void *g, const double lo[3], const double hi[3])
{
    RECT_3D_record *b = &geo_side(g)->box;
    b->llcX = fmin(lo[0], hi[0]); b->llcY = fmin(lo[1], hi[1]); b->llcZ = fmin(lo[2], hi[2]);
    b->urcX = fmax(lo[0], hi[0]); b->urcY = fmax(lo[1], hi[1]); b->urcZ = fmax(lo[2], hi[2]);
}
