/* Stand-in for the CAD engine (CALTANORInterface): solids and their faces, edges and vertices.
 * A primitive (cube, cylinder, cone, sphere, torus) keeps its defining values and makes from them
 * its topology records, its box and its volume. The stand-in does not model: profile solids keep
 * their inputs and have no topology; a modification keeps its inputs and leaves the shape as it
 * was; a result solid takes the shape of the solid it comes from. Display arrays are made for
 * plane faces with corners (a cube's); curved faces have none. */
#include "geom.h"
#include <math.h>

#define FACE_SIZE 640            /* the face record's texture mode and combine are at 600 and 604 */
#define EDGE_SIZE 256
#define NO_COMBINE 0x6a8
#define PRJ_LINEAR 2481
#define TOPABS_SOLID 2
#define TOPABS_SHAPE 8

enum { K_NONE, K_CUBE, K_CYLINDER, K_CONE, K_SPHERE, K_TORUS, K_OTHER };

typedef struct {
    CALTANOR_POINT_STRUCT_REC dir;
    int32_t projection;
    double angle, scaleX, scaleY, shaderScale;
    float bump;
} Texture;

typedef struct {
    void *modeller;
    float precision;
    int32_t kind;
    double o[3], ax[3][3], v[4];         /* origin, local axes (world) and defining values */
    CALTANOR_POINT_STRUCT_REC wmin, wmax;
    void *faces, *edges, *vertices, *inputs;   /* container records */
    void *face[6], *edge[12], *vertex[8];
    int nf, ne, nv;
    double volume;
    int32_t texMode, texCombine;
    Texture tex;
    uint8_t displayCalculated, boundaryCalculated;
} Solid;

typedef struct {
    int n;                               /* corners of a plane face, 0 for a curved one */
    double corner[4][3], normal[3];
    uint8_t displayCalculated;
    uint32_t nv, nt, ntri, displayList;
    float vtx[12], nrm[12], uv[8];
    uint32_t tri[2][4];
    Texture tex;
} Face;

typedef struct { uint32_t n; float poly[6]; } Edge;

static Solid *solid_of(void *s) { return sidecar(s, sizeof(Solid)); }
static Face *face_of(void *f) { return sidecar(f, sizeof(Face)); }
static Edge *edge_of(void *e) { return sidecar(e, sizeof(Edge)); }
static int32_t *face_raw(void *f, int offset) { return (int32_t *)((char *)f + offset); }

static void texture_init(Texture *t)
{
    t->projection = PRJ_LINEAR;
    t->scaleX = t->scaleY = t->shaderScale = 1;
    t->dir.Z = 1;
}

/* ---- topology records ---- */
static void topology_free(Solid *s)
{
    for (int i = 0; i < s->nf; i++) delete(s->face[i]);
    for (int i = 0; i < s->ne; i++) delete(s->edge[i]);
    for (int i = 0; i < s->nv; i++) delete(s->vertex[i]);
    s->nf = s->ne = s->nv = 0;
    container_clear(&s->faces);
    container_clear(&s->edges);
    container_clear(&s->vertices);
}

/* Records of the given counts; a rebuilt shape with the same counts keeps its records. */
static void topology_make(Solid *s, int nf, int ne, int nv)
{
    if (s->nf == nf && s->ne == ne && s->nv == nv)
        return;
    topology_free(s);
    for (int i = 0; i < nf; i++) {
        s->face[i] = new(FACE_SIZE);
        visual_init(s->face[i], TYPE_FACE);
        *face_raw(s->face[i], 600) = s->texMode;
        *face_raw(s->face[i], 604) = s->texCombine;
        face_of(s->face[i])->tex = s->tex;
        container_append(&s->faces, s->face[i], TYPE_FACE);
    }
    for (int i = 0; i < ne; i++) {
        s->edge[i] = new(EDGE_SIZE);
        visual_init(s->edge[i], TYPE_EDGE);
        edge_of(s->edge[i]);
        container_append(&s->edges, s->edge[i], TYPE_EDGE);
    }
    for (int i = 0; i < nv; i++) {
        s->vertex[i] = new(sizeof(CaltanorVertexObject));
        visual_init(s->vertex[i], TYPE_VERTEX);
        container_append(&s->vertices, s->vertex[i], TYPE_VERTEX);
    }
    s->nf = nf; s->ne = ne; s->nv = nv;
}

/* A point given in the solid's own axes, in world values. */
static void at(const Solid *s, double x, double y, double z, double out[3])
{
    for (int i = 0; i < 3; i++)
        out[i] = s->o[i] + x * s->ax[0][i] + y * s->ax[1][i] + z * s->ax[2][i];
}

static void set_vertex(Solid *s, int i, const double p[3])
{
    CaltanorVertexObject *v = s->vertex[i];
    v->m_X = p[0]; v->m_Y = p[1]; v->m_Z = p[2];
}

static void set_line_edge(Solid *s, int i, const double a[3], const double b[3])
{
    Edge *e = edge_of(s->edge[i]);
    e->n = 2;
    for (int k = 0; k < 3; k++) { e->poly[k] = (float)a[k]; e->poly[3 + k] = (float)b[k]; }
}

static void set_plane_face(Solid *s, int i, const double c[4][3])
{
    Face *f = face_of(s->face[i]);
    double n[3] = { 0, 0, 0 };
    f->n = 4;
    memcpy(f->corner, c, sizeof f->corner);
    for (int k = 0; k < 4; k++) {            /* Newell's normal */
        const double *p = c[k], *q = c[(k + 1) % 4];
        n[0] += (p[1] - q[1]) * (p[2] + q[2]);
        n[1] += (p[2] - q[2]) * (p[0] + q[0]);
        n[2] += (p[0] - q[0]) * (p[1] + q[1]);
    }
    double l = sqrt(n[0] * n[0] + n[1] * n[1] + n[2] * n[2]);
    for (int k = 0; k < 3; k++) f->normal[k] = l ? n[k] / l : 0;
}

static void box_add(Solid *s, const double p[3], const double ext[3], int first)
{
    double lo[3], hi[3];
    for (int i = 0; i < 3; i++) { lo[i] = p[i] - ext[i]; hi[i] = p[i] + ext[i]; }
    if (!first) {
        lo[0] = fmin(lo[0], s->wmin.X); lo[1] = fmin(lo[1], s->wmin.Y); lo[2] = fmin(lo[2], s->wmin.Z);
        hi[0] = fmax(hi[0], s->wmax.X); hi[1] = fmax(hi[1], s->wmax.Y); hi[2] = fmax(hi[2], s->wmax.Z);
    }
    s->wmin = (CALTANOR_POINT_STRUCT_REC){ lo[0], lo[1], lo[2] };
    s->wmax = (CALTANOR_POINT_STRUCT_REC){ hi[0], hi[1], hi[2] };
}

/* Half extents of a circle of radius r in the solid's XY plane, of a ball of radius r. */
static void disc(const Solid *s, double r, double ext[3])
{
    for (int i = 0; i < 3; i++) ext[i] = fabs(r) * sqrt(s->ax[0][i] * s->ax[0][i] + s->ax[1][i] * s->ax[1][i]);
}
static void ball(const Solid *s, double r, double ext[3])
{
    for (int i = 0; i < 3; i++)
        ext[i] = fabs(r) * sqrt(s->ax[0][i] * s->ax[0][i] + s->ax[1][i] * s->ax[1][i] + s->ax[2][i] * s->ax[2][i]);
}

static double det3(const double a[3][3])
{
    return a[0][0] * (a[1][1] * a[2][2] - a[1][2] * a[2][1]) - a[0][1] * (a[1][0] * a[2][2] - a[1][2] * a[2][0])
         + a[0][2] * (a[1][0] * a[2][1] - a[1][1] * a[2][0]);
}

/* Topology, box and volume of a primitive from its defining values. */
static void build(Solid *s)
{
    double p[8][3], q[3], r[3], ext[3], zero[3] = { 0, 0, 0 };
    double scale = fabs(det3(s->ax));
    const double *v = s->v;
    switch (s->kind) {
    case K_CUBE: {
        static const int edges[12][2] = { {0,1},{2,3},{4,5},{6,7},{0,2},{1,3},{4,6},{5,7},{0,4},{1,5},{2,6},{3,7} };
        static const int faces[6][4] = { {0,2,3,1},{4,5,7,6},{0,1,5,4},{2,6,7,3},{0,4,6,2},{1,3,7,5} };
        topology_make(s, 6, 12, 8);
        for (int i = 0; i < 8; i++) {
            at(s, (i & 1) ? v[0] : 0, (i & 2) ? v[1] : 0, (i & 4) ? v[2] : 0, p[i]);
            set_vertex(s, i, p[i]);
            box_add(s, p[i], zero, i == 0);
        }
        for (int i = 0; i < 12; i++) set_line_edge(s, i, p[edges[i][0]], p[edges[i][1]]);
        for (int i = 0; i < 6; i++) {
            double c[4][3];
            for (int k = 0; k < 4; k++) memcpy(c[k], p[faces[i][k]], sizeof c[k]);
            set_plane_face(s, i, c);
        }
        s->volume = fabs(v[0] * v[1] * v[2]) * scale;
        break;
    }
    case K_CYLINDER:                     /* bottom, top and side; two circles and the seam */
        topology_make(s, 3, 3, 2);
        at(s, v[0], 0, 0, q); at(s, v[0], 0, v[1], r);
        set_vertex(s, 0, q); set_vertex(s, 1, r);
        set_line_edge(s, 2, q, r);
        disc(s, v[0], ext);
        at(s, 0, 0, 0, q); box_add(s, q, ext, 1);
        at(s, 0, 0, v[1], q); box_add(s, q, ext, 0);
        s->volume = PI * v[0] * v[0] * fabs(v[1]) * scale;
        break;
    case K_CONE:                         /* base and side; the base circle and the seam */
        topology_make(s, 2, 2, 2);
        at(s, v[0], 0, 0, q); at(s, 0, 0, v[1], r);
        set_vertex(s, 0, q); set_vertex(s, 1, r);
        set_line_edge(s, 1, q, r);
        disc(s, v[0], ext);
        at(s, 0, 0, 0, q); box_add(s, q, ext, 1);
        box_add(s, r, zero, 0);
        s->volume = PI * v[0] * v[0] * fabs(v[1]) / 3 * scale;
        break;
    case K_SPHERE:                       /* one face, the seam, the two poles */
        topology_make(s, 1, 1, 2);
        at(s, 0, 0, -v[0], q); at(s, 0, 0, v[0], r);
        set_vertex(s, 0, q); set_vertex(s, 1, r);
        ball(s, v[0], ext);
        box_add(s, s->o, ext, 1);
        s->volume = 4.0 / 3 * PI * fabs(v[0] * v[0] * v[0]) * scale;
        break;
    case K_TORUS: {                      /* one face, two seam circles, one vertex */
        double e2[3];
        topology_make(s, 1, 2, 1);
        at(s, v[0] + v[1], 0, 0, q);
        set_vertex(s, 0, q);
        disc(s, v[0], ext); ball(s, v[1], e2);
        for (int i = 0; i < 3; i++) ext[i] += e2[i];
        box_add(s, s->o, ext, 1);
        s->volume = 2 * PI * PI * fabs(v[0]) * v[1] * v[1] * scale;
        break;
    }
    default:
        break;
    }
}

/* A new definition: the earlier shape, its inputs and its display are gone. */
static Solid *redefine(void *solid, int32_t kind)
{
    Solid *s = solid_of(solid);
    topology_free(s);
    container_clear(&s->inputs);
    s->kind = kind;
    s->volume = 0;
    s->wmin = s->wmax = (CALTANOR_POINT_STRUCT_REC){ 0, 0, 0 };
    s->displayCalculated = s->boundaryCalculated = 0;
    return s;
}

/* The primitive's frame: origin at the point, axes of the coordinate system turned by angle about Z. */
static int32_t primitive(void *solid, int32_t kind, void *ucs, void *pnt, double angle, const double v[4])
{
    Solid *s = redefine(solid, kind);
    double c = cos(angle * PI / 180), sn = sin(angle * PI / 180);
    double x[3] = { c, sn, 0 }, y[3] = { -sn, c, 0 }, z[3] = { 0, 0, 1 };
    memcpy(s->o, point_xyz(pnt), sizeof s->o);
    ucs_apply_vector(ucs, DIR_UP, x, s->ax[0]);
    ucs_apply_vector(ucs, DIR_UP, y, s->ax[1]);
    ucs_apply_vector(ucs, DIR_UP, z, s->ax[2]);
    memcpy(s->v, v, sizeof s->v);
    build(s);
    return ENGINE_OK;
}

/* What a definition or a modification was given; the stand-in keeps it beside the solid. */
static void keep_container(Solid *s, void *container)
{
    if (container == NULL)
        return;
    aeg(container);
    for (uint32_t n = aef(container); n > 0; n--) {
        container_append(&s->inputs, aei(container), (uint32_t)aej(container));
        aeh(container);
    }
}
static void keep(Solid *s, void *object, uint32_t type) { if (object) container_append(&s->inputs, object, type); }

static int32_t profile(void *solid, void *ucs, void *c1, void *c2)
{
    Solid *s = redefine(solid, K_OTHER);
    keep(s, ucs, TYPE_UCS);
    keep_container(s, c1);
    keep_container(s, c2);
    return ENGINE_OK;
}

/* The result of a modification takes the shape of the solid it comes from. */
static Solid *take_shape(void *from, void *to)
{
    if (from == to)
        return solid_of(to);
    Solid *f = solid_of(from), *t = redefine(to, f->kind);
    memcpy(t->o, f->o, sizeof t->o);
    memcpy(t->ax, f->ax, sizeof t->ax);
    memcpy(t->v, f->v, sizeof t->v);
    build(t);
    t->volume = f->volume;
    t->wmin = f->wmin;
    t->wmax = f->wmax;
    return t;
}

static int32_t modify(void *solid, void *result, void *result2, void *ucs, void *container, void *tool)
{
    Solid *s = solid_of(solid);
    if (result) s = take_shape(solid, result);
    if (result2) take_shape(solid, result2);
    keep(s, ucs, TYPE_UCS);
    keep_container(s, container);
    keep(s, tool, TYPE_SOLID);
    s->displayCalculated = 0;
    return ENGINE_OK;
}

/* ---- the solid record ---- */
void *CaltanorSolidObject_Construct(void *solid, void *modeller, float precision)
{
    visual_init(solid, TYPE_SOLID);
    Solid *s = solid_of(solid);
    s->modeller = modeller;
    s->precision = precision;
    s->texCombine = NO_COMBINE;
    texture_init(&s->tex);
    return solid;
}

void CaltanorSolidObjectCleanUp(void *solid)
{
    Solid *s = sidecar_find(solid);
    if (s == NULL)
        return;
    topology_free(s);
    CaltanorContainerObject_Destroy(&s->faces);
    CaltanorContainerObject_Destroy(&s->edges);
    CaltanorContainerObject_Destroy(&s->vertices);
    CaltanorContainerObject_Destroy(&s->inputs);
    sidecar_free(solid);
}

int32_t CaltanorSolidDefineAsSolidCube(void *s, void *ucs, void *p, double w, double d, double h, double angle)
{
    return primitive(s, K_CUBE, ucs, p, angle, (double[4]){ w, d, h, 0 });
}
int32_t CaltanorSolidDefineAsSolidCylinder(void *s, void *ucs, void *p, double r, double h)
{
    return primitive(s, K_CYLINDER, ucs, p, 0, (double[4]){ r, h, 0, 0 });
}
int32_t CaltanorSolidDefineAsSolidCone(void *s, void *ucs, void *p, double r, double h)
{
    return primitive(s, K_CONE, ucs, p, 0, (double[4]){ r, h, 0, 0 });
}
int32_t CaltanorSolidDefineAsSolidSphere(void *s, void *ucs, void *p, double r)
{
    return primitive(s, K_SPHERE, ucs, p, 0, (double[4]){ r, 0, 0, 0 });
}
int32_t CaltanorSolidDefineAsSolidTorus(void *s, void *ucs, void *p, double rTorus, double r)
{
    return primitive(s, K_TORUS, ucs, p, 0, (double[4]){ rTorus, r, 0, 0 });
}

int32_t DefineAsSolidRotation(void *s, void *ucs, void *c, void *line, double a, int32_t d) { int32_t r = profile(s, ucs, c, NULL); keep(solid_of(s), line, TYPE_LINE); return r; }
int32_t DefineAsSolidExtrusion(void *s, void *ucs, void *c, double h, int32_t d) { return profile(s, ucs, c, NULL); }
int32_t DefineAsSolidLoft(void *s, void *c) { return profile(s, NULL, c, NULL); }
int32_t DefineAsSolidTransformedLoft(void *s, void *ucs, void *c, void *m, uint32_t n) { int32_t r = profile(s, ucs, c, NULL); keep(solid_of(s), m, TYPE_MATRIX); return r; }
int32_t DefineAsSolidSweep(void *s, void *ucs, void *c1, void *c2) { return profile(s, ucs, c1, c2); }
int32_t DefineAsSolidSweep3D(void *s, void *ucs, void *c1, void *c2) { return profile(s, ucs, c1, c2); }
int32_t DefineAsSolidPipe(void *s, void *c, double di, double dout) { return profile(s, NULL, c, NULL); }
int32_t DefineAsSolidProfileSweep(void *s, void *ucs, void *c1, void *c2, uint8_t a, uint8_t b) { return profile(s, ucs, c1, c2); }
int32_t DefineAsSimpleHelix(void *s, void *ucs, void *c, double n, double sl, double da, uint8_t t, uint8_t sw)
{
    return profile(s, ucs, c, NULL);
}
int32_t DefineAsVariableHelix(void *s, void *ucs, void *c, double n1, double s1, double n2, double s2, double n3, double s3,
                              double r, double da, uint8_t t, uint8_t sw)
{
    return profile(s, ucs, c, NULL);
}
int32_t DefineAsSolidLoft2Faces(void *s, void *f1, void *f2)
{
    int32_t r = profile(s, NULL, NULL, NULL);
    keep(solid_of(s), f1, TYPE_FACE);
    keep(solid_of(s), f2, TYPE_FACE);
    return r;
}
/* The result of a boolean operation takes the first solid's shape and keeps the second. */
int32_t DefineAsResultFromBooleanOp(void *s, void *a, void *b, int32_t op) { return modify(a, s, NULL, NULL, NULL, b); }

/* ---- modifications: in place, or into a result (two for the cuts that split) ---- */
int32_t ModifyBySimpleFillet(void *s, void *c, double r) { return modify(s, NULL, NULL, NULL, c, NULL); }
int32_t ModifyBySimpleFillet_4(void *s, void *res, void *c, double r) { return modify(s, res, NULL, NULL, c, NULL); }
int32_t ModifyByAdvancedFillet(void *s, void *c, double a, double b) { return modify(s, NULL, NULL, NULL, c, NULL); }
int32_t ModifyByAdvancedFillet_5(void *s, void *res, void *c, double a, double b) { return modify(s, res, NULL, NULL, c, NULL); }
int32_t ModifyByChamferDistDist(void *s, void *c, void *f, double a, double b) { int32_t r = modify(s, NULL, NULL, NULL, c, NULL); keep(solid_of(s), f, TYPE_FACE); return r; }
int32_t ModifyByChamferDistDist_6(void *s, void *res, void *c, void *f, double a, double b) { int32_t r = modify(s, res, NULL, NULL, c, NULL); keep(solid_of(res), f, TYPE_FACE); return r; }
int32_t ModifyByChamferDistDistFace(void *s, void *f, double a, double b) { int32_t r = modify(s, NULL, NULL, NULL, NULL, NULL); keep(solid_of(s), f, TYPE_FACE); return r; }
int32_t ModifyByChamferDistDistFace_5(void *s, void *res, void *f, double a, double b) { int32_t r = modify(s, res, NULL, NULL, NULL, NULL); keep(solid_of(res), f, TYPE_FACE); return r; }
int32_t ModifyByHollow(void *s, void *c, double t) { return modify(s, NULL, NULL, NULL, c, NULL); }
int32_t ModifyByHollow_4(void *s, void *res, void *c, double t) { return modify(s, res, NULL, NULL, c, NULL); }
int32_t ModifyByDraftang(void *s, void *f, void *c, double a) { int32_t r = modify(s, NULL, NULL, NULL, c, NULL); keep(solid_of(s), f, TYPE_FACE); return r; }
int32_t ModifyByDraftang_5(void *s, void *res, void *f, void *c, double a) { int32_t r = modify(s, res, NULL, NULL, c, NULL); keep(solid_of(res), f, TYPE_FACE); return r; }
int32_t ModifyByHole(void *s, void *u, void *c, double a, double b, double x, double y) { return modify(s, NULL, NULL, u, c, NULL); }
int32_t ModifyByHole_8(void *s, void *res, void *u, void *c, double a, double b, double x, double y) { return modify(s, res, NULL, u, c, NULL); }
int32_t ModifyByDrill(void *s, void *u, void *c, double a, double b, double g, double x, double y) { return modify(s, NULL, NULL, u, c, NULL); }
int32_t ModifyByDrill_9(void *s, void *res, void *u, void *c, double a, double b, double g, double x, double y) { return modify(s, res, NULL, u, c, NULL); }
int32_t ModifyByThread(void *s, void *u, void *c, double a, double b, double d, double e, double g, double x, double y)
{
    return modify(s, NULL, NULL, u, c, NULL);
}
int32_t ModifyByThread_11(void *s, void *res, void *u, void *c, double a, double b, double d, double e, double g, double x, double y)
{
    return modify(s, res, NULL, u, c, NULL);
}
int32_t ModifyByCounterbore(void *s, void *u, void *c, double a, double b, double d, double e, double x, double y)
{
    return modify(s, NULL, NULL, u, c, NULL);
}
int32_t ModifyByCounterbore_10(void *s, void *res, void *u, void *c, double a, double b, double d, double e, double x, double y)
{
    return modify(s, res, NULL, u, c, NULL);
}
int32_t ModifyByCountersink(void *s, void *u, void *c, double a, double b, double d, double g, double x, double y)
{
    return modify(s, NULL, NULL, u, c, NULL);
}
int32_t ModifyByCountersink_10(void *s, void *res, void *u, void *c, double a, double b, double d, double g, double x, double y)
{
    return modify(s, res, NULL, u, c, NULL);
}
int32_t ModifyByConicdrill(void *s, void *u, void *c, double a, double g, double x, double y) { return modify(s, NULL, NULL, u, c, NULL); }
int32_t ModifyByConicdrill_8(void *s, void *res, void *u, void *c, double a, double g, double x, double y) { return modify(s, res, NULL, u, c, NULL); }
int32_t ModifyByUndercut(void *s, void *u, void *c, double a, double b, double g, double x, double y) { return modify(s, NULL, NULL, u, c, NULL); }
int32_t ModifyByUndercut_9(void *s, void *res, void *u, void *c, double a, double b, double g, double x, double y) { return modify(s, res, NULL, u, c, NULL); }
int32_t ModifyByPocket(void *s, void *u, void *c, double w, double h, double d, double r, double z, double x, double y)
{
    return modify(s, NULL, NULL, u, c, NULL);
}
int32_t ModifyByPocket_11(void *s, void *res, void *u, void *c, double w, double h, double d, double r, double z, double x, double y)
{
    return modify(s, res, NULL, u, c, NULL);
}
int32_t ModifyByToolsubtract(void *s, void *u, void *c, void *tool, void *ref, double x, double y, double z)
{
    int32_t r = modify(s, NULL, NULL, u, c, tool);
    keep(solid_of(s), ref, TYPE_POINT);
    return r;
}
int32_t ModifyByToolsubtract_9(void *s, void *res, void *u, void *c, void *tool, void *ref, double x, double y, double z)
{
    int32_t r = modify(s, res, NULL, u, c, tool);
    keep(solid_of(res), ref, TYPE_POINT);
    return r;
}
int32_t ModifyByBooleanOp(void *s, void *b, int32_t op) { return modify(s, NULL, NULL, NULL, NULL, b); }
int32_t ModifyByBooleanOp_4(void *s, void *res, void *b, int32_t op) { return modify(s, res, NULL, NULL, NULL, b); }
int32_t ModifyByUnification(void *s, void *c) { return modify(s, NULL, NULL, NULL, c, NULL); }
int32_t ModifyByUnification_3(void *s, void *res, void *c) { return modify(s, res, NULL, NULL, c, NULL); }
int32_t ModifyBySubstraction(void *s, void *c) { return modify(s, NULL, NULL, NULL, c, NULL); }
int32_t ModifyBySubstraction_3(void *s, void *res, void *c) { return modify(s, res, NULL, NULL, c, NULL); }
int32_t ModifyByPlaneCut(void *s, void *res, void *p1, void *p2, void *p3)
{
    int32_t r = modify(s, res, NULL, NULL, NULL, NULL);
    keep(solid_of(res), p1, TYPE_POINT); keep(solid_of(res), p2, TYPE_POINT); keep(solid_of(res), p3, TYPE_POINT);
    return r;
}
int32_t ModifyByPlaneCut_6(void *s, void *r1, void *r2, void *p1, void *p2, void *p3)
{
    int32_t r = modify(s, r1, r2, NULL, NULL, NULL);
    keep(solid_of(r1), p1, TYPE_POINT); keep(solid_of(r1), p2, TYPE_POINT); keep(solid_of(r1), p3, TYPE_POINT);
    return r;
}
int32_t ModifyByUcsCut(void *s, void *res, void *u) { return modify(s, res, NULL, u, NULL, NULL); }
int32_t ModifyByUcsCut_4(void *s, void *r1, void *r2, void *u) { return modify(s, r1, r2, u, NULL, NULL); }
int32_t ModifyByCut(void *s, void *res, void *c) { return modify(s, res, NULL, NULL, c, NULL); }
int32_t ModifyByCut_4(void *s, void *r1, void *r2, void *c) { return modify(s, r1, r2, NULL, c, NULL); }
int32_t ModifyByExtrusionCut(void *s, void *c, double h, int32_t d) { return modify(s, NULL, NULL, NULL, c, NULL); }
int32_t ModifyByExtrusionCut_5(void *s, void *res, void *c, double h, int32_t d) { return modify(s, res, NULL, NULL, c, NULL); }

/* ---- transform: the frame is mapped through the coordinate system and the primitive rebuilt ---- */
int32_t TransformTransformSolidWithPointer_4(void *solid, void *ucs, void *result, int32_t dir)
{
    Solid *s = take_shape(solid, result);
    double o[3];
    ucs_apply(ucs, dir, s->o, o);
    memcpy(s->o, o, sizeof o);
    for (int i = 0; i < 3; i++) {
        ucs_apply_vector(ucs, dir, s->ax[i], o);
        memcpy(s->ax[i], o, sizeof o);
    }
    build(s);
    s->displayCalculated = s->boundaryCalculated = 0;
    return ENGINE_OK;
}
int32_t TransformTransformSolidWithPointer(void *solid, void *ucs, int32_t dir) { return TransformTransformSolidWithPointer_4(solid, ucs, solid, dir); }

/* ---- what the solid hands back ---- */
void *GetNativeCaltanorFacesContainer(void *s) { return &solid_of(s)->faces; }
void *GetNativeCaltanorEdgesContainer(void *s) { return &solid_of(s)->edges; }
void *GetNativeCaltanorVerticesContainer(void *s) { return &solid_of(s)->vertices; }
CALTANOR_POINT_STRUCT_REC *GetWmin(void *s) { return &solid_of(s)->wmin; }
CALTANOR_POINT_STRUCT_REC *GetWmax(void *s) { return &solid_of(s)->wmax; }
double GetSolidVolume(void *s) { return solid_of(s)->volume; }
int32_t CaltanorSolidGetVolume(void *s) { return ENGINE_OK; }   /* the volume is kept up to date */
int32_t GetSolidType(void *s) { return solid_of(s)->kind == K_NONE ? TOPABS_SHAPE : TOPABS_SOLID; }

int32_t CaltanorSolidCalculateBoundaryRec(void *solid)
{
    Solid *s = solid_of(solid);
    double lo[3] = { s->wmin.X, s->wmin.Y, s->wmin.Z }, hi[3] = { s->wmax.X, s->wmax.Y, s->wmax.Z };
    geo_set_box(solid, lo, hi);
    s->boundaryCalculated = 1;
    return ENGINE_OK;
}
uint8_t IsBoundaryCalculated(void *s) { return solid_of(s)->boundaryCalculated; }

/* Texture and display settings */
int32_t GetTextureMode(void *s) { return solid_of(s)->texMode; }
void SetTextureMode(void *s, int32_t v) { solid_of(s)->texMode = v; }
int32_t GetTextureCombine(void *s) { return solid_of(s)->texCombine; }
void SetTextureCombine(void *s, int32_t v) { solid_of(s)->texCombine = v; }
int32_t GetTextureProjection(void *s) { return solid_of(s)->tex.projection; }
void SetTextureProjection(void *s, int32_t v) { solid_of(s)->tex.projection = v; }
double GetTextureAngle(void *s) { return solid_of(s)->tex.angle; }
void SetTextureAngle(void *s, double v) { solid_of(s)->tex.angle = v; }
double GetTextureScaleX(void *s) { return solid_of(s)->tex.scaleX; }
void SetTextureScaleX(void *s, double v) { solid_of(s)->tex.scaleX = v; }
double GetTextureScaleY(void *s) { return solid_of(s)->tex.scaleY; }
void SetTextureScaleY(void *s, double v) { solid_of(s)->tex.scaleY = v; }
double GetShaderTextureScale(void *s) { return solid_of(s)->tex.shaderScale; }
void SetShaderTextureScale(void *s, double v) { solid_of(s)->tex.shaderScale = v; }
float GetBumpMappingParameter(void *s) { return solid_of(s)->tex.bump; }
void SetBumpMappingParameter(void *s, float v) { solid_of(s)->tex.bump = v; }
CALTANOR_POINT_STRUCT_REC *GetTextureProjectionDir(void *s) { return &solid_of(s)->tex.dir; }

/* The solid's texture settings handed on to its faces; its colour too where asked to. */
int32_t CaltanorSolidUpdateFaceSettings(void *solid, uint8_t overrideFixedFaceColors)
{
    Solid *s = solid_of(solid);
    for (int i = 0; i < s->nf; i++) {
        *face_raw(s->face[i], 600) = s->texMode;
        *face_raw(s->face[i], 604) = s->texCombine;
        face_of(s->face[i])->tex = s->tex;
        if (overrideFixedFaceColors)
            ((CaltanorVertexObject *)s->face[i])->_colorInfo = ((CaltanorSolidObject *)solid)->_colorInfo;
    }
    return ENGINE_OK;
}

/* ---- display arrays of a plane face: its corners, its normal, two triangles ---- */
static void face_display(void *face, uint8_t arrays)
{
    Face *f = face_of(face);
    f->displayCalculated = 1;
    if (!arrays || f->n == 0)
        return;
    for (int k = 0; k < f->n; k++)
        for (int i = 0; i < 3; i++) {
            f->vtx[k * 3 + i] = (float)f->corner[k][i];
            f->nrm[k * 3 + i] = (float)f->normal[i];
        }
    f->nv = (uint32_t)f->n;
    f->ntri = (uint32_t)f->n - 2;
    for (uint32_t t = 0; t < f->ntri; t++) {
        f->tri[t][0] = 0; f->tri[t][1] = t + 1; f->tri[t][2] = t + 2; f->tri[t][3] = 0;
    }
}

/* Linear texture coordinates: the corners in the face's own plane, over the scales. */
static void face_mapping(void *face)
{
    Face *f = face_of(face);
    double e1[3], e2[3], l = 0;
    f->nt = 0;
    if (f->nv == 0)
        return;
    for (int i = 0; i < 3; i++) { e1[i] = f->corner[1][i] - f->corner[0][i]; l += e1[i] * e1[i]; }
    l = sqrt(l);
    for (int i = 0; i < 3; i++) e1[i] = l ? e1[i] / l : 0;
    e2[0] = f->normal[1] * e1[2] - f->normal[2] * e1[1];
    e2[1] = f->normal[2] * e1[0] - f->normal[0] * e1[2];
    e2[2] = f->normal[0] * e1[1] - f->normal[1] * e1[0];
    for (uint32_t k = 0; k < f->nv; k++) {
        double u = 0, v = 0;
        for (int i = 0; i < 3; i++) {
            u += (f->corner[k][i] - f->corner[0][i]) * e1[i];
            v += (f->corner[k][i] - f->corner[0][i]) * e2[i];
        }
        f->uv[k * 2] = (float)(f->tex.scaleX ? u / f->tex.scaleX : u);
        f->uv[k * 2 + 1] = (float)(f->tex.scaleY ? v / f->tex.scaleY : v);
    }
    f->nt = f->nv;
}

int32_t CaltanorSolidGenDisplay(void *solid)
{
    Solid *s = solid_of(solid);
    for (int i = 0; i < s->nf; i++) face_display(s->face[i], 1);
    s->displayCalculated = 1;
    return ENGINE_OK;
}
int32_t CaltanorSolidUpdateMapping(void *solid)
{
    Solid *s = solid_of(solid);
    for (int i = 0; i < s->nf; i++) face_mapping(s->face[i]);
    return ENGINE_OK;
}
uint8_t IsDisplayCalculated(void *s) { return solid_of(s)->displayCalculated; }

static uint32_t face_sum(void *solid, size_t field)
{
    Solid *s = solid_of(solid);
    uint32_t n = 0;
    for (int i = 0; i < s->nf; i++) n += *(uint32_t *)((char *)face_of(s->face[i]) + field);
    return n;
}
uint32_t NrOfVertices(void *s) { return face_sum(s, offsetof(Face, nv)); }
uint32_t NrOfNormals(void *s) { return face_sum(s, offsetof(Face, nv)); }
uint32_t NrOfTexcoords(void *s) { return face_sum(s, offsetof(Face, nt)); }
uint32_t NrOfTriang(void *s) { return face_sum(s, offsetof(Face, ntri)); }

int32_t ClearAllDisplayLists(void *solid)
{
    Solid *s = solid_of(solid);
    ((CaltanorSolidObject *)solid)->DisplayListEdges = 0;
    geo_side(solid)->displayList = 0;
    for (int i = 0; i < s->nf; i++) face_of(s->face[i])->displayList = 0;
    return ENGINE_OK;
}
void DeleteOpenGLRessources(void *solid) { ClearAllDisplayLists(solid); }

/* ---- faces (the Module1 short names) ---- */
void akv(void *f) { sidecar_free(f); }
void akw(void *f) { face_of(f)->displayList = 0; }
int32_t akx(void *f, uint8_t arrays) { face_display(f, arrays); return ENGINE_OK; }
int32_t aky(void *f) { face_mapping(f); return ENGINE_OK; }
float *akz(void *f) { return face_of(f)->nv ? face_of(f)->vtx : NULL; }
float *ala(void *f) { return face_of(f)->nv ? face_of(f)->nrm : NULL; }
float *alb(void *f) { return face_of(f)->nt ? face_of(f)->uv : NULL; }
void *alc(void *f) { return face_of(f)->ntri ? face_of(f)->tri : NULL; }
uint8_t ald(void *f) { return face_of(f)->displayCalculated; }
uint32_t alf(void *f) { return face_of(f)->nv; }
uint32_t alg(void *f) { return face_of(f)->nv; }
uint32_t alh(void *f) { return face_of(f)->nt; }
uint32_t ali(void *f) { return face_of(f)->ntri; }
void alj(void *f, int32_t v) { face_of(f)->tex.projection = v; }
int32_t alk(void *f) { return face_of(f)->tex.projection; }
void all(void *f, double v) { face_of(f)->tex.angle = v; }
double alm(void *f) { return face_of(f)->tex.angle; }
void aln(void *f, double v) { face_of(f)->tex.scaleX = v; }
double alo(void *f) { return face_of(f)->tex.scaleX; }
void alp(void *f, double v) { face_of(f)->tex.scaleY = v; }
double alq(void *f) { return face_of(f)->tex.scaleY; }
void alr(void *f, double v) { face_of(f)->tex.shaderScale = v; }
double als(void *f) { return face_of(f)->tex.shaderScale; }
void alt(void *f, float v) { face_of(f)->tex.bump = v; }
float alu(void *f) { return face_of(f)->tex.bump; }
CALTANOR_POINT_STRUCT_REC *alv(void *f) { return &face_of(f)->tex.dir; }
uint32_t alw(void *f) { return face_of(f)->displayList; }
int32_t alx(void *f) { face_of(f)->displayList = 0; return ENGINE_OK; }

/* ---- edges ---- */
void akr(void *e) { sidecar_free(e); }
uint32_t aks(void *e) { return edge_of(e)->n; }
float *akt(void *e) { return edge_of(e)->n ? edge_of(e)->poly : NULL; }
