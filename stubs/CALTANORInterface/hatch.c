/* Stand-in for the CAD engine (CALTANORInterface): hatches and fills. A hatch keeps the contours
 * that it was defined from (one bounding polygon per run of lines and arcs between separators,
 * through the elements' end points), its hatch and texture settings and its boundary box. It
 * draws no hatch lines and meshes no fill. */
#include "standin.h"
#include "geom.h"
#include <math.h>

/* Line and arc getters (SX..EZ; centre, radius, start/end angle in degrees, local cs matrix). */
extern double asl(void *line), asn(void *line), asp(void *line), asr(void *line), ast(void *line), asv(void *line);
extern double aeo(void *arc), aep(void *arc), aeq(void *arc), aer(void *arc), aes(void *arc), aet(void *arc);
extern double *afg(void *arc);
/* Memory, containers and linked lists (core.c). */
uint8_t Add2LinkedListPlusOptData(LinkedListRec *list, int32_t pos, void *data, void *opt, int32_t type);
int32_t PositionInList(LinkedListRec *list, int32_t pos);
void *LinkedListRec_GetListItemData(LinkedListRec *list);

#define ENGINE_MISSING_ARGUMENT 3628
#define ENGINE_INVALID_ARGUMENTS 3630

/* EnumHatchType, EnumMaskType, EnumProjectionType values. */
#define HATCH_HATCH 2665
#define HATCH_BLEND 2668
#define MASK_NONE 1704
#define PROJECTION_LINEAR 2481

/* Container entry types of a hatch's definition list. */
#define ENTRY_LINE 1
#define ENTRY_ARC 2
#define ENTRY_SEPARATOR 50
#define POLY_LIST_TYPE 22         /* polygon */
#define DEG (3.14159265358979323846 / 180.0)

typedef struct HatchRecord {
    CaltanorGeoObject geo;
    uint8_t _pad88[628 - sizeof(CaltanorGeoObject)];
    int32_t crossType;
    int32_t textureMode;
    int32_t textureCombine;
    uint8_t _pad_end[4];
} HatchRecord;
_Static_assert(offsetof(HatchRecord, crossType) == 628, "HatchRecord");
_Static_assert(offsetof(HatchRecord, textureMode) == 632, "HatchRecord");
_Static_assert(offsetof(HatchRecord, textureCombine) == 636, "HatchRecord");

typedef struct HatchSide {
    int32_t hatchType, maskType, projection;
    double distance, angle, textureAngle, textureScaleX, textureScaleY;
    float bump;
    CALTANOR_POINT_STRUCT_REC projectionDir;
    uint32_t nrCoords, nrTexcoords;
    LinkedListRec boundaries;     /* of LinkedListRec* of POLY_3D_record* */
} HatchSide;

static HatchSide *side(void *hatch) { return sidecar(hatch, sizeof(HatchSide)); }

static void hatch_defaults(HatchSide *s)
{
    s->hatchType = HATCH_HATCH;
    s->maskType = MASK_NONE;
    s->projection = PROJECTION_LINEAR;
    s->textureScaleX = s->textureScaleY = 1.0;
    s->projectionDir.Z = 1.0;
}

/* A hatch record as the engine makes it. */
void *hatch_new(void)
{
    HatchRecord *h = new(sizeof(HatchRecord));
    visual_init(h, 5);
    hatch_defaults(side(h));
    return h;
}

/* ---- the bounding polygons ---- */
static void boundaries_clear(HatchSide *s)
{
    LinkedListRec *outer = &s->boundaries;
    if (outer->itemNumber_fd > 0) {
        PositionInList(outer, 0);
        for (int32_t i = 0; i < outer->itemNumber_fd; i++, PositionInList(outer, 2)) {
            LinkedListRec *points = LinkedListRec_GetListItemData(outer);
            PositionInList(points, 0);
            for (int32_t j = 0; j < points->itemNumber_fd; j++, PositionInList(points, 2))
                delete(LinkedListRec_GetListItemData(points));
            delete(points);
        }
    }
    outer->itemNumber_fd = outer->head_fd = outer->cur_fd = 0;
    s->nrCoords = s->nrTexcoords = 0;
}

static int same(const double a[3], const double b[3])
{
    return fabs(a[0] - b[0]) < 1e-9 && fabs(a[1] - b[1]) < 1e-9 && fabs(a[2] - b[2]) < 1e-9;
}

static void add_point(LinkedListRec *points, const double p[3])
{
    POLY_3D_record *pt = new(sizeof(POLY_3D_record));
    pt->x = p[0]; pt->y = p[1]; pt->z = p[2];
    Add2LinkedListPlusOptData(points, 1, pt, NULL, POLY_LIST_TYPE);
}

/* An element's start and end point: a line's through its getters, an arc's from its centre,
 * radius and angles in the plane of its local coordinate system (row-major, local to world). */
static void element_ends(void *object, uint32_t type, double s[3], double e[3])
{
    if (type == ENTRY_LINE) {
        s[0] = asl(object); s[1] = asn(object); s[2] = asp(object);
        e[0] = asr(object); e[1] = ast(object); e[2] = asv(object);
        return;
    }
    const double *m = afg(object);
    static const double world[16] = { 1,0,0,0, 0,1,0,0, 0,0,1,0, 0,0,0,1 };
    if (m == NULL)
        m = world;
    double c[3] = { aeo(object), aep(object), aeq(object) }, r = aer(object);
    double a[2] = { aes(object) * DEG, aet(object) * DEG };
    double *out[2] = { s, e };
    for (int k = 0; k < 2; k++)
        for (int i = 0; i < 3; i++)
            out[k][i] = c[i] + r * (cos(a[k]) * m[i * 4] + sin(a[k]) * m[i * 4 + 1]);
}

/* One polygon per contour: each element's start point in the order of the chain (an element
 * whose end meets the previous end runs backwards), and the last end if the chain stays open. */
static int32_t boundaries_define(HatchSide *s, void *container)
{
    boundaries_clear(s);
    LinkedListRec *points = NULL;
    double first[3] = { 0 }, last[3] = { 0 };
    aeg(container);
    for (uint32_t i = 0; i < aef(container); i++, aeh(container)) {
        uint32_t type = (uint32_t)aej(container);
        void *object = aei(container);
        if (type == ENTRY_SEPARATOR) {
            if (points && !same(last, first))
                add_point(points, last);
            points = NULL;
            continue;
        }
        if ((type != ENTRY_LINE && type != ENTRY_ARC) || object == NULL)
            continue;
        double a[3], b[3];
        element_ends(object, type, a, b);
        if (points == NULL) {
            points = new(sizeof(LinkedListRec));
            Add2LinkedListPlusOptData(&s->boundaries, 1, points, NULL, POLY_LIST_TYPE);
            memcpy(first, a, sizeof first);
        } else if (same(b, last) && !same(a, last)) {
            double t[3];
            memcpy(t, a, sizeof t); memcpy(a, b, sizeof a); memcpy(b, t, sizeof b);
        }
        add_point(points, a);
        memcpy(last, b, sizeof last);
    }
    if (points && !same(last, first))
        add_point(points, last);
    LinkedListRec *outer = &s->boundaries;
    PositionInList(outer, 0);
    for (int32_t i = 0; i < outer->itemNumber_fd; i++, PositionInList(outer, 2))
        s->nrCoords += (uint32_t)((LinkedListRec *)LinkedListRec_GetListItemData(outer))->itemNumber_fd;
    return outer->itemNumber_fd > 0 ? ENGINE_OK : ENGINE_INVALID_ARGUMENTS;
}

/* Calls f on every boundary point. */
static void each_point(HatchSide *s, void (*f)(POLY_3D_record *, void *), void *arg)
{
    LinkedListRec *outer = &s->boundaries;
    PositionInList(outer, 0);
    for (int32_t i = 0; i < outer->itemNumber_fd; i++, PositionInList(outer, 2)) {
        LinkedListRec *points = LinkedListRec_GetListItemData(outer);
        PositionInList(points, 0);
        for (int32_t j = 0; j < points->itemNumber_fd; j++, PositionInList(points, 2))
            f(LinkedListRec_GetListItemData(points), arg);
    }
}

int32_t CaltanorHatchObject_DefineAsCrossHatch(void *hatch, void *ucs, void *list, int32_t crossType, double angle, double distance)
{
    (void)ucs;
    if (list == NULL)
        return ENGINE_MISSING_ARGUMENT;
    HatchSide *s = side(hatch);
    int32_t status = boundaries_define(s, list);
    s->hatchType = HATCH_HATCH;
    s->angle = angle;
    s->distance = distance;
    ((HatchRecord *)hatch)->crossType = crossType;
    return status;
}

int32_t CaltanorHatchObject_DefineAsBlendFill(void *hatch, void *ucs, void *list)
{
    (void)ucs;
    if (list == NULL)
        return ENGINE_MISSING_ARGUMENT;
    HatchSide *s = side(hatch);
    int32_t status = boundaries_define(s, list);
    s->hatchType = HATCH_BLEND;
    return status;
}

void *CaltanorHatchObject_GetBoundaries(void *hatch) { return &side(hatch)->boundaries; }
void CaltanorHatchObject_ResetData(void *hatch) { boundaries_clear(side(hatch)); }

/* ---- settings ---- */
int32_t CaltanorHatchObject_GetHatchType(void *hatch) { return side(hatch)->hatchType; }
int32_t CaltanorHatchObject_GetMaskType(void *hatch) { return side(hatch)->maskType; }
double CaltanorHatchObject_GetHatchDistance(void *hatch) { return side(hatch)->distance; }
void CaltanorHatchObject_SetHatchDistance(void *hatch, double d) { side(hatch)->distance = d; }
double CaltanorHatchObject_GetHatchAngle(void *hatch) { return side(hatch)->angle; }
void CaltanorHatchObject_SetHatchAngle(void *hatch, double a) { side(hatch)->angle = a; }
int32_t CaltanorHatchObject_GetTextureProjection(void *hatch) { return side(hatch)->projection; }
void CaltanorHatchObject_SetTextureProjection(void *hatch, int32_t p) { side(hatch)->projection = p; }
void *CaltanorHatchObject_GetTextureProjectionDir(void *hatch) { return &side(hatch)->projectionDir; }
double CaltanorHatchObject_GetTexturemappingAngle(void *hatch) { return side(hatch)->textureAngle; }
void CaltanorHatchObject_SethTexturemappingAngle(void *hatch, double a) { side(hatch)->textureAngle = a; }
double CaltanorHatchObject_GetTexturemappingScaleX(void *hatch) { return side(hatch)->textureScaleX; }
void CaltanorHatchObject_SetTexturemappingScaleX(void *hatch, double x) { side(hatch)->textureScaleX = x; }
double CaltanorHatchObject_GetTexturemappingScaleY(void *hatch) { return side(hatch)->textureScaleY; }
void CaltanorHatchObject_SetTexturemappingScaleY(void *hatch, double y) { side(hatch)->textureScaleY = y; }
float CaltanorHatchObject_GetBumpFactor(void *hatch) { return side(hatch)->bump; }
void CaltanorHatchObject_SetBumpFactor(void *hatch, float b) { side(hatch)->bump = b; }

/* The fill's vertices are its boundary points; it has no triangles or normals of its own here. */
uint32_t CaltanorHatchObject_GetNrOfCoords(void *hatch) { return side(hatch)->nrCoords; }
uint32_t CaltanorHatchObject_GetNrOfTexcoords(void *hatch) { return side(hatch)->nrTexcoords; }
int32_t CaltanorHatchObject_CreateTextureCoordinates(void *hatch) { HatchSide *s = side(hatch); s->nrTexcoords = s->nrCoords; return ENGINE_OK; }
int32_t CaltanorHatchObject_UpdateTextureMapping(void *hatch) { return CaltanorHatchObject_CreateTextureCoordinates(hatch); }
int32_t CaltanorHatchObject_ClearAllDisplayLists(void *hatch) { geo_side(hatch)->displayList = 0; return ENGINE_OK; }
void CaltanorHatchObject_DeleteOpenGLRessources(void *hatch) { geo_side(hatch)->displayList = 0; }

/* ---- boundary box and transformation ---- */
typedef struct { double lo[3], hi[3]; int any; } Box;

static void grow(POLY_3D_record *p, void *arg)
{
    Box *b = arg;
    double v[3] = { p->x, p->y, p->z };
    for (int i = 0; i < 3; i++) {
        if (!b->any || v[i] < b->lo[i]) b->lo[i] = v[i];
        if (!b->any || v[i] > b->hi[i]) b->hi[i] = v[i];
    }
    b->any = 1;
}

int32_t CaltanorHatchObject_SetBoundary(void *hatch)
{
    Box b = { { 0 }, { 0 }, 0 };
    each_point(side(hatch), grow, &b);
    geo_set_box(hatch, b.lo, b.hi);
    return ENGINE_OK;
}

typedef struct { void *ucs; int32_t dir; } Move;

static void move(POLY_3D_record *p, void *arg)
{
    Move *m = arg;
    double in[3] = { p->x, p->y, p->z }, out[3];
    ucs_apply(m->ucs, m->dir, in, out);
    p->x = out[0]; p->y = out[1]; p->z = out[2];
}

int32_t CaltanorHatchObject_Transform(void *hatch, void *ucs, int32_t dir)
{
    HatchSide *s = side(hatch);
    Move m = { ucs, dir };
    each_point(s, move, &m);
    double d[3] = { s->projectionDir.X, s->projectionDir.Y, s->projectionDir.Z }, out[3];
    ucs_apply_vector(ucs, dir, d, out);
    s->projectionDir = (CALTANOR_POINT_STRUCT_REC){ out[0], out[1], out[2] };
    return CaltanorHatchObject_SetBoundary(hatch);
}

/* The result becomes a copy of the hatch (settings and polygons), then is transformed. */
int32_t CaltanorHatchObject_Transform_3(void *hatch, void *ucs, void *result, int32_t dir)
{
    if (result == NULL)
        return ENGINE_MISSING_ARGUMENT;
    if (result == hatch)
        return CaltanorHatchObject_Transform(hatch, ucs, dir);
    HatchSide *s = side(hatch), *r = side(result);
    boundaries_clear(r);
    LinkedListRec keep = r->boundaries;
    *r = *s;
    r->boundaries = keep;
    HatchRecord *from = hatch, *to = result;
    to->crossType = from->crossType;
    to->textureMode = from->textureMode;
    to->textureCombine = from->textureCombine;
    LinkedListRec *outer = &s->boundaries;
    PositionInList(outer, 0);
    for (int32_t i = 0; i < outer->itemNumber_fd; i++, PositionInList(outer, 2)) {
        LinkedListRec *points = LinkedListRec_GetListItemData(outer), *copy = new(sizeof(LinkedListRec));
        Add2LinkedListPlusOptData(&r->boundaries, 1, copy, NULL, POLY_LIST_TYPE);
        PositionInList(points, 0);
        for (int32_t j = 0; j < points->itemNumber_fd; j++, PositionInList(points, 2)) {
            POLY_3D_record *p = LinkedListRec_GetListItemData(points);
            add_point(copy, (double[3]){ p->x, p->y, p->z });
        }
    }
    return CaltanorHatchObject_Transform(result, ucs, dir);
}
