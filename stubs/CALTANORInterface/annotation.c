/* Stand-in for the CAD engine (CALTANORInterface): annotation records. Fonts (glyph metrics,
 * depth, display list numbers), texts and labels, dimensions, arrows, tolerance bases and
 * frames, roughness symbols. Each record keeps its anchor points in world coordinates, the
 * plane it lies in, its string and its font beside it; Transform moves them through a
 * coordinate system and SetBoundary boxes what the record keeps. The stand-in renders no
 * glyphs: a font's metrics are the ones it was made with, and its display lists are numbers. */
#include "geom.h"
#include <math.h>
#include <stdio.h>

/* Engine enum values (EnumText*AttributeTypeDotNet, EnumDim*TypeDotNet). */
#define ALIGN_BOTTOM_LEFT 2102
#define MIRR_NONE 2142
#define MIRR_X 2144
#define MIRR_Y 2146
#define MIRR_XY 2147
#define FRAME_NONE 2222
#define DIM_ABOVE 0x7d2
#define DIM_AUTO_FIRST 0x886
#define DIM_LEADERS_NONE 0x890
#define DIM_TOL_NONE 0x89a
#define DIM_LINEAR 0

/* The text record's fields at the offsets that CaltanorTextObjectDotNet reads (608 bytes),
 * and the arrow's (504 bytes). */
#define TEXT_SIZE 608
#define TEXT_HEIGHT(r) (*(double *)((char *)(r) + 584))
#define TEXT_ROTANG(r) (*(double *)((char *)(r) + 592))
#define TEXT_ALIGN(r) (*(int32_t *)((char *)(r) + 600))
#define TEXT_MIRROR(r) (*(int32_t *)((char *)(r) + 604))
#define ARROW_SIZE 504
#define SYMBOL_SIZE 560     /* roughness symbols and tolerance frames: room as for a tolerance base */
#define ARROW_BOTH(r) (*(uint8_t *)((char *)(r) + 0x1e8))
#define ARROW_HEIGHT(r) (*(double *)((char *)(r) + 0x1f0))

/* ---- fonts ---- */
#define GLYPHS 256
typedef struct Font { _GLYPHMETRICSFLOAT *metrics; double depth; uint32_t listBase; uint8_t prepared[GLYPHS]; } Font;
static uint32_t next_list = 1;

static Font *font_of(void *font) { return font ? sidecar(font, sizeof(Font)) : NULL; }

static const _GLYPHMETRICSFLOAT *glyph(void *font, uint16_t c)
{
    Font *f = font_of(font);
    return f && f->metrics && c < GLYPHS ? &f->metrics[c] : NULL;
}

/* Test hook: a font as the engine makes it, every character with the given cell (for a
 * height of 1) and the given extrusion depth. The metrics array is malloc'ed, as the
 * engine's are (callers free such arrays with the C runtime's free). */
void *StandIn_Font(float cellWidth, float cellHeight, double depth)
{
    void *font = new(64);
    Font *f = font_of(font);
    f->metrics = malloc(GLYPHS * sizeof(_GLYPHMETRICSFLOAT));
    for (int c = 0; c < GLYPHS; c++)
        f->metrics[c] = (_GLYPHMETRICSFLOAT){ cellWidth, cellHeight, 0, cellHeight, cellWidth, 0 };
    f->depth = depth;
    return font;
}

void CaltanorFontObject_Destroy(void *font)
{
    Font *f = font_of(font);
    if (f) { free(f->metrics); f->metrics = NULL; sidecar_free(font); }
}
double CaltanorFontObject_GetDepth(void *font) { Font *f = font_of(font); return f ? f->depth : 0; }

/* The characters of the text get their display lists (numbered from the font's base). */
int32_t CaltanorFontObject_PrepareRendering(void *font, const uint16_t *text)
{
    Font *f = font_of(font);
    if (f == NULL || text == NULL)
        return ENGINE_OK;
    if (f->listBase == 0) { f->listBase = next_list; next_list += GLYPHS; }
    for (; *text; text++)
        if (*text < GLYPHS) f->prepared[*text] = 1;
    return ENGINE_OK;
}

uint32_t CaltanorFontObject_GetCharacterDisplayList(void *font, uint16_t c)
{
    Font *f = font_of(font);
    return f && c < GLYPHS && f->prepared[c] ? f->listBase + c : 0;
}
void CaltanorFontObject_DeleteOpenGLRessources(void *font)
{
    Font *f = font_of(font);
    if (f) { f->listBase = 0; memset(f->prepared, 0, sizeof f->prepared); }
}
double CaltanorFontObject_GetCharacterLength(void *font, uint16_t c) { const _GLYPHMETRICSFLOAT *g = glyph(font, c); return g ? g->gmfCellIncX : 0; }
double CaltanorFontObject_GetCharacterHeight(void *font, uint16_t c) { const _GLYPHMETRICSFLOAT *g = glyph(font, c); return g ? g->gmfBlackBoxY : 0; }

/* ---- what an annotation record keeps ---- */
#define MAX_POINTS 4
#define MAX_TEXT 256
typedef struct Annot {
    void *font;
    int32_t count;                  /* anchor points in use */
    double pts[MAX_POINTS][3];      /* world coordinates */
    double xdir[3], ydir[3];        /* the record's plane in the world */
    uint16_t text[MAX_TEXT];
} Annot;

static Annot *annot(void *record)
{
    Annot *a = sidecar(record, sizeof(Annot));
    if (a->xdir[0] == 0 && a->xdir[1] == 0 && a->xdir[2] == 0) {
        a->xdir[0] = 1; a->ydir[1] = 1;
        if (a->count == 0) a->count = 1;   /* a new record lies at the origin */
    }
    return a;
}

static void annot_init(void *record, int32_t type, void *font)
{
    visual_init(record, type);
    annot(record)->font = font;
}

/* Length of the record's string for a text height. */
static double text_length(void *record, double height)
{
    Annot *a = annot(record);
    double sum = 0;
    for (const uint16_t *c = a->text; *c; c++) {
        const _GLYPHMETRICSFLOAT *g = glyph(a->font, *c);
        if (g) sum += g->gmfCellIncX;
    }
    return sum * height;
}

/* A transform into a result makes the result a moved copy: the record's own fields (those after
 * the drawable header, up to its size) and what it keeps; the result keeps its header. */
static int32_t annot_transform(void *record, size_t size, void *ucs, void *result, int32_t dir)
{
    Annot *a = annot(record), *r = annot(result);
    if (r != a) {
        *r = *a;
        memcpy((char *)result + CALTANOR_GEO_HEADER_SIZE, (char *)record + CALTANOR_GEO_HEADER_SIZE, size - CALTANOR_GEO_HEADER_SIZE);
    }
    for (int i = 0; i < a->count; i++) ucs_apply(ucs, dir, a->pts[i], r->pts[i]);
    ucs_apply_vector(ucs, dir, a->xdir, r->xdir);
    ucs_apply_vector(ucs, dir, a->ydir, r->ydir);
    return ENGINE_OK;
}

static void box_add(double lo[3], double hi[3], const double p[3])
{
    for (int i = 0; i < 3; i++) { lo[i] = fmin(lo[i], p[i]); hi[i] = fmax(hi[i], p[i]); }
}

/* The box of a w x h rectangle at the first anchor, placed by alignment (column and row 0..2
 * from bottom left), mirrored and turned by the angle (degrees) in the record's plane, together
 * with the record's other anchor points. */
static int32_t rect_boundary(void *record, double w, double h, int col, int row, int32_t mirror, double angle)
{
    Annot *a = annot(record);
    double lo[3] = { INFINITY, INFINITY, INFINITY }, hi[3] = { -INFINITY, -INFINITY, -INFINITY };
    double c = cos(angle * PI / 180), s = sin(angle * PI / 180);
    double mx = (mirror == MIRR_X || mirror == MIRR_XY) ? -1 : 1, my = (mirror == MIRR_Y || mirror == MIRR_XY) ? -1 : 1;
    for (int k = 0; k < 4; k++) {
        double x = mx * ((k & 1) * w - col * w / 2), y = my * ((k >> 1) * h - row * h / 2);
        double u = c * x - s * y, v = s * x + c * y, p[3];
        for (int i = 0; i < 3; i++) p[i] = a->pts[0][i] + u * a->xdir[i] + v * a->ydir[i];
        box_add(lo, hi, p);
    }
    for (int i = 1; i < a->count; i++) box_add(lo, hi, a->pts[i]);
    geo_set_box(record, lo, hi);
    return ENGINE_OK;
}

static void annot_free(void *record) { if (record) sidecar_free(record); }

/* ---- texts ---- */
void *CaltanorTextObject__CaltanorTextObject(void *text, void *font)
{
    annot_init(text, TYPE_TEXT, font);
    TEXT_ALIGN(text) = ALIGN_BOTTOM_LEFT;
    TEXT_MIRROR(text) = MIRR_NONE;
    return text;
}
void CaltanorTextObject_Destroy(void *text) { annot_free(text); }
double CaltanorTextObject_GetLenght(void *text) { return text_length(text, TEXT_HEIGHT(text)); }
int32_t CaltanorTextObject_Transform_3(void *text, void *ucs, void *result, int32_t dir) { return annot_transform(text, TEXT_SIZE, ucs, result, dir); }
int32_t CaltanorTextObject_Transform(void *text, void *ucs, int32_t dir) { return annot_transform(text, TEXT_SIZE, ucs, text, dir); }

int32_t CaltanorTextObject_SetBoundary(void *text)
{
    int idx = (TEXT_ALIGN(text) - ALIGN_BOTTOM_LEFT) / 2;
    if (idx < 0 || idx > 8) idx = 0;
    return rect_boundary(text, CaltanorTextObject_GetLenght(text), TEXT_HEIGHT(text), idx % 3, idx / 3,
                         TEXT_MIRROR(text), TEXT_ROTANG(text));
}

/* ---- labels: a string at the first point, a leader to the second ---- */
void *CaltanorLabelObject_Construct(CaltanorLabelObject *label, void *font)
{
    annot_init(label, TYPE_LABEL, font);
    label->TextFrame = FRAME_NONE;
    return label;
}
void CaltanorLabelObject_Destruct(void *label) { annot_free(label); }
double CaltanorLabelObject_Lenght(CaltanorLabelObject *label) { return text_length(label, label->Height); }
int32_t CaltanorLabelObject_SetBoundary(CaltanorLabelObject *label) { return rect_boundary(label, CaltanorLabelObject_Lenght(label), label->Height, 0, 0, MIRR_NONE, 0); }
int32_t CaltanorLabelObject_Transform_3(void *label, void *ucs, void *result, int32_t dir) { return annot_transform(label, sizeof(CaltanorLabelObject), ucs, result, dir); }
int32_t CaltanorLabelObject_Transform(void *label, void *ucs, int32_t dir) { return annot_transform(label, sizeof(CaltanorLabelObject), ucs, label, dir); }

/* ---- dimensions: linear, between the first two points; the third places the dimension line ---- */
void *CaltanorDimensionObject_Construct(CaltanorDimensionObject *dim, void *font)
{
    annot_init(dim, TYPE_DIMENSION, font);
    dim->VerPosition = DIM_ABOVE;
    dim->HorPosition = DIM_AUTO_FIRST;
    dim->Leaders = DIM_LEADERS_NONE;
    dim->ToleranceType = DIM_TOL_NONE;
    return dim;
}
void CaltanorDimensionObject_Destruct(void *dim) { annot_free(dim); }

static void dim_delta(void *dim, double d[3])
{
    Annot *a = annot(dim);
    for (int i = 0; i < 3; i++) d[i] = a->count > 1 ? a->pts[1][i] - a->pts[0][i] : 0;
}

double CaltanorDimensionObject_DimValue(void *dim)
{
    double d[3];
    dim_delta(dim, d);
    return sqrt(d[0] * d[0] + d[1] * d[1] + d[2] * d[2]);
}

/* Direction of the measured distance in the dimension's plane, degrees. */
double CaltanorDimensionObject_DimAngle(void *dim)
{
    Annot *a = annot(dim);
    double d[3], u = 0, v = 0;
    dim_delta(dim, d);
    for (int i = 0; i < 3; i++) { u += d[i] * a->xdir[i]; v += d[i] * a->ydir[i]; }
    return (u == 0 && v == 0) ? 0 : atan2(v, u) * 180 / PI;
}
int32_t CaltanorDimensionObject_DimAttributeType(void *dim) { (void)dim; return DIM_LINEAR; }

/* The dimension text: its value with DimPrecision decimals. */
int32_t CaltanorDimensionObject_Update(CaltanorDimensionObject *dim)
{
    char s[64];
    int prec = dim->DimPrecision < 0 ? 0 : dim->DimPrecision > 10 ? 10 : dim->DimPrecision;
    snprintf(s, sizeof s, "%.*f", prec, CaltanorDimensionObject_DimValue(dim));
    Annot *a = annot(dim);
    size_t i = 0;
    for (; s[i] && i < MAX_TEXT - 1; i++) a->text[i] = (uint16_t)s[i];
    a->text[i] = 0;
    return ENGINE_OK;
}
int32_t CaltanorDimensionObject_EditTextHeight(CaltanorDimensionObject *dim, double height)
{
    dim->Height = height;
    return CaltanorDimensionObject_Update(dim);
}
/* The text fits between the extension lines. */
uint8_t CaltanorDimensionObject_IsInside(CaltanorDimensionObject *dim)
{
    return text_length(dim, dim->Height) <= CaltanorDimensionObject_DimValue(dim);
}

int32_t CaltanorDimensionObject_SetBoundary(void *dim)
{
    Annot *a = annot(dim);
    double lo[3] = { INFINITY, INFINITY, INFINITY }, hi[3] = { -INFINITY, -INFINITY, -INFINITY };
    for (int i = 0; i < a->count; i++) box_add(lo, hi, a->pts[i]);
    geo_set_box(dim, lo, hi);
    return ENGINE_OK;
}
int32_t CaltanorDimensionObject_Transform(void *dim, void *ucs, int32_t dir) { return annot_transform(dim, sizeof(CaltanorDimensionObject), ucs, dim, dir); }

/* ---- arrows: from the first point to the second ---- */
void *CaltanorArrowObject_CaltanorArrowObject(void *arrow) { annot_init(arrow, TYPE_ARROW, NULL); return arrow; }
void CaltanorArrowObject_destructor(void *arrow) { annot_free(arrow); }

int32_t CaltanorArrowObject_DefineAsArrowOn2Points(void *arrow, void *ucs, void *p1, void *p2, double height, int8_t bothSides)
{
    Annot *a = annot(arrow);
    const double x[3] = { 1, 0, 0 }, y[3] = { 0, 1, 0 };
    memcpy(a->pts[0], point_xyz(p1), sizeof a->pts[0]);
    memcpy(a->pts[1], point_xyz(p2), sizeof a->pts[1]);
    a->count = 2;
    ucs_apply_vector(ucs, DIR_UP, x, a->xdir);
    ucs_apply_vector(ucs, DIR_UP, y, a->ydir);
    ARROW_HEIGHT(arrow) = height;
    ARROW_BOTH(arrow) = bothSides != 0;
    return ENGINE_OK;
}
int32_t CaltanorArrowObject_SetBoundary(void *arrow) { return CaltanorDimensionObject_SetBoundary(arrow); }
int32_t CaltanorArrowObject_Transform_4(void *arrow, void *ucs, void *result, int32_t dir) { return annot_transform(arrow, ARROW_SIZE, ucs, result, dir); }
int32_t CaltanorArrowObject_Transform(void *arrow, void *ucs, int32_t dir) { return annot_transform(arrow, ARROW_SIZE, ucs, arrow, dir); }

/* ---- tolerance bases (a framed letter), tolerance frames (a symbol cell and the value) ---- */
void *CaltanorFposBaseObject_Construct(CaltanorFposBaseObject *base, void *font)
{
    annot_init(base, TYPE_FPOSBASE, font);
    base->TextFrame = FRAME_NONE;
    return base;
}
void CaltanorFposBaseObject_Destruct(void *base) { annot_free(base); }
int32_t CaltanorFposBaseObject_SetBoundary(CaltanorFposBaseObject *base)
{
    return rect_boundary(base, text_length(base, base->Height), base->Height, 0, 0, MIRR_NONE, base->Angle);
}
int32_t CaltanorFposBaseObject_Transform_3(void *base, void *ucs, void *result, int32_t dir) { return annot_transform(base, sizeof(CaltanorFposBaseObject), ucs, result, dir); }
int32_t CaltanorFposBaseObject_Transform(void *base, void *ucs, int32_t dir) { return annot_transform(base, sizeof(CaltanorFposBaseObject), ucs, base, dir); }

void CaltanorFposTolObject_Destruct(void *tol) { annot_free(tol); }
int32_t CaltanorFposTolObject_SetBoundary(CaltanorFposTolObject *tol)
{
    return rect_boundary(tol, tol->Height + text_length(tol, tol->Height), tol->Height, 0, 0, MIRR_NONE, tol->Angle);
}
int32_t CaltanorFposTolObject_Transform_3(void *tol, void *ucs, void *result, int32_t dir) { return annot_transform(tol, sizeof(CaltanorFposTolObject), ucs, result, dir); }
int32_t CaltanorFposTolObject_Transform(void *tol, void *ucs, int32_t dir) { return annot_transform(tol, sizeof(CaltanorFposTolObject), ucs, tol, dir); }

/* ---- roughness symbols: a height x height sign at the first point ---- */
void DestroyCaltanorRawSymObject(void *sym) { annot_free(sym); }
void DeleteCaltanorRawSymObject(void *sym) { delete(sym); }
int32_t SetRawSymBoundary(CaltanorRawSymObject *sym) { return rect_boundary(sym, sym->height, sym->height, 0, 0, MIRR_NONE, sym->angle); }
int32_t TransformCaltanorRawSymWrapper_4(void *sym, void *ucs, void *result, int32_t dir) { return annot_transform(sym, sizeof(CaltanorRawSymObject), ucs, result, dir); }
int32_t TransformCaltanorRawSymWrapper(void *sym, void *ucs, int32_t dir) { return annot_transform(sym, sizeof(CaltanorRawSymObject), ucs, sym, dir); }

/* Test hook: an annotation record as the engine's commands make it (callers such as a
 * component's embedded objects only receive these): of the given entity type, with the font,
 * its anchor points (x, y, z triples in world coordinates) and its string. */
void *StandIn_Annotation(int32_t type, void *font, const double *points, int32_t count, const uint16_t *text)
{
    void *r;
    switch (type) {
    case TYPE_TEXT: r = CaltanorTextObject__CaltanorTextObject(new(TEXT_SIZE), font); break;
    case TYPE_DIMENSION: r = CaltanorDimensionObject_Construct(new(sizeof(CaltanorDimensionObject)), font); break;
    case TYPE_LABEL: r = CaltanorLabelObject_Construct(new(sizeof(CaltanorLabelObject)), font); break;
    case TYPE_FPOSBASE: r = CaltanorFposBaseObject_Construct(new(sizeof(CaltanorFposBaseObject)), font); break;
    case TYPE_RAWSYM: case TYPE_FPOSTOL: r = new(SYMBOL_SIZE); annot_init(r, type, font); break;
    default: return NULL;
    }
    Annot *a = annot(r);
    a->count = count < 1 ? 1 : count > MAX_POINTS ? MAX_POINTS : count;
    for (int i = 0; points && i < count && i < MAX_POINTS; i++) memcpy(a->pts[i], points + 3 * i, sizeof a->pts[i]);
    for (int i = 0; text && text[i] && i < MAX_TEXT - 1; i++) a->text[i] = text[i];
    if (type == TYPE_DIMENSION) CaltanorDimensionObject_Update(r);
    return r;
}
