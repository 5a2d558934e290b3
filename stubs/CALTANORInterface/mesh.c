/* Stand-in for the CAD engine (CALTANORInterface): meshes (with their vertex, facet and element
 * records) and render meshes (greps) with their vertex, normal, texture and triangle arrays.
 * The stand-in does not mesh: a mesh from a modeller and a render mesh defined from a solid
 * start empty; their content is what the engine's mesher would hand over (the standin_mesh_define
 * and standin_grep_define hooks). It keeps that content consistent: counts and arrays agree,
 * transforms map the points, boundaries enclose them. */
#include "geom.h"
#include <float.h>
#include <math.h>

#define MESH_TRIANGLE 1
#define MESH_ELEMENT_SIZE 456      /* the element's array position is at offset 448 */
#define MESH_ELEMENT_POS 448

/* ---- meshes ---- */
typedef struct {
    int32_t type;
    uint32_t nVertices, nFacets;
    double *xyz;                   /* 3 per vertex */
    uint32_t *facets;              /* 3 vertex indices per facet */
    void *vertices, *facetList;    /* container records of the vertex and facet records */
    void **elements;               /* one element record per facet */
    CALTANOR_POINT_STRUCT_REC wmin, wmax;
} Mesh;

static Mesh *mesh_of(void *mesh) { return sidecar(mesh, sizeof(Mesh)); }

static void mesh_clear(Mesh *m)
{
    for (uint32_t i = 0; i < m->nFacets; i++)
        delete(m->elements[i]);
    if (m->vertices) {
        aeg(&m->vertices);
        for (uint32_t i = 0; i < m->nVertices; i++, aeh(&m->vertices))
            delete(aei(&m->vertices));
        aeg(&m->facetList);
        for (uint32_t i = 0; i < m->nFacets; i++, aeh(&m->facetList))
            delete(aei(&m->facetList));
        CaltanorContainerObject_Destroy(&m->vertices);
        CaltanorContainerObject_Destroy(&m->facetList);
    }
    free(m->xyz); free(m->facets); free(m->elements);
    m->xyz = NULL; m->facets = NULL; m->elements = NULL;
    m->nVertices = m->nFacets = 0;
}

/* Sets the mesh to the given vertices and triangular facets (one element per facet). */
static void mesh_set(void *mesh, int32_t type, const double *xyz, uint32_t nv, const uint32_t *facets, uint32_t nf)
{
    Mesh *m = mesh_of(mesh);
    double *v = nv ? malloc(nv * 3 * sizeof(double)) : NULL;
    uint32_t *f = nf ? malloc(nf * 3 * sizeof(uint32_t)) : NULL;
    if (nv) memcpy(v, xyz, nv * 3 * sizeof(double));
    if (nf) memcpy(f, facets, nf * 3 * sizeof(uint32_t));
    mesh_clear(m);
    m->type = type;
    m->xyz = v; m->facets = f;
    m->nVertices = nv; m->nFacets = nf;
    CaltanorContainerObject_CaltanorContainerObject(&m->vertices);
    CaltanorContainerObject_CaltanorContainerObject(&m->facetList);
    for (uint32_t i = 0; i < nv; i++) {
        CaltanorMeshVertexObject *r = new(sizeof(CaltanorMeshVertexObject));
        visual_init(r, TYPE_MESH_VERTEX);
        r->arrayPos = i;
        memcpy(&r->point, &v[i * 3], sizeof r->point);
        container_append(&m->vertices, r, TYPE_MESH_VERTEX);
    }
    m->elements = nf ? calloc(nf, sizeof(void *)) : NULL;
    for (uint32_t i = 0; i < nf; i++) {
        CaltanorMeshFacetObject *r = new(sizeof(CaltanorMeshFacetObject));
        visual_init(r, TYPE_MESH_FACET);
        r->arrayPos = i;
        container_append(&m->facetList, r, TYPE_MESH_FACET);
        m->elements[i] = new(MESH_ELEMENT_SIZE);
        visual_init(m->elements[i], TYPE_MESH_ELEMENT);
        *(uint32_t *)((char *)m->elements[i] + MESH_ELEMENT_POS) = i;
    }
}

/* The points' extent; an empty set gives the origin. */
static void extent(const double *xyz, uint32_t n, double lo[3], double hi[3])
{
    for (int k = 0; k < 3; k++) { lo[k] = n ? DBL_MAX : 0; hi[k] = n ? -DBL_MAX : 0; }
    for (uint32_t i = 0; i < n; i++)
        for (int k = 0; k < 3; k++) {
            lo[k] = fmin(lo[k], xyz[i * 3 + k]);
            hi[k] = fmax(hi[k], xyz[i * 3 + k]);
        }
}

void *CreateCaltanorMeshObject(void *mesh, void *modeller)
{
    (void)modeller;
    visual_init(mesh, TYPE_MESH);
    mesh_set(mesh, MESH_TRIANGLE, NULL, 0, NULL, 0);
    return mesh;
}
void DestroyCaltanorMeshObject(void *mesh) { mesh_clear(mesh_of(mesh)); sidecar_free(mesh); }
void DeleteCaltanorMeshObject(void *mesh) { delete(mesh); }

int32_t GetCaltanorMeshType(void *mesh) { return mesh_of(mesh)->type; }
uint32_t GetCaltanorNrOfMeshVertices(void *mesh) { return mesh_of(mesh)->nVertices; }
uint32_t GetCaltanorNrOfMeshFacets(void *mesh) { return mesh_of(mesh)->nFacets; }
uint32_t GetCaltanorNrOfMeshElements(void *mesh) { return mesh_of(mesh)->nFacets; }
double *GetCaltanorMeshVertexArray(void *mesh) { return mesh_of(mesh)->xyz; }
void *GetCaltanorMeshVertices(void *mesh) { return &mesh_of(mesh)->vertices; }
void *GetCaltanorMeshFacets(void *mesh) { return &mesh_of(mesh)->facetList; }

CALTANOR_POINT_STRUCT_REC *GetCaltanorMeshWmin(void *mesh)
{
    Mesh *m = mesh_of(mesh);
    double lo[3], hi[3];
    extent(m->xyz, m->nVertices, lo, hi);
    memcpy(&m->wmin, lo, sizeof lo);
    return &m->wmin;
}
CALTANOR_POINT_STRUCT_REC *GetCaltanorMeshWmax(void *mesh)
{
    Mesh *m = mesh_of(mesh);
    double lo[3], hi[3];
    extent(m->xyz, m->nVertices, lo, hi);
    memcpy(&m->wmax, hi, sizeof hi);
    return &m->wmax;
}

int32_t SetCaltanorMeshBoundary(void *mesh)
{
    Mesh *m = mesh_of(mesh);
    double lo[3], hi[3];
    extent(m->xyz, m->nVertices, lo, hi);
    geo_set_box(mesh, lo, hi);
    return ENGINE_OK;
}

/* The result becomes this mesh with its points mapped through the system (NULL: a copy). */
int32_t TransformCaltanorMeshWrapper_4(void *mesh, void *ucs, void *result, int32_t dir)
{
    Mesh *m = mesh_of(mesh);
    if (result != mesh)
        mesh_set(result, m->type, m->xyz, m->nVertices, m->facets, m->nFacets);
    Mesh *r = mesh_of(result);
    aeg(&r->vertices);
    for (uint32_t i = 0; i < r->nVertices; i++, aeh(&r->vertices)) {
        double *p = &r->xyz[i * 3];
        ucs_apply(ucs, dir, p, p);
        memcpy(&((CaltanorMeshVertexObject *)aei(&r->vertices))->point, p, 3 * sizeof(double));
    }
    return ENGINE_OK;
}
int32_t TransformCaltanorMeshWrapper(void *mesh, void *ucs, int32_t dir) { return TransformCaltanorMeshWrapper_4(mesh, ucs, mesh, dir); }

/* Test hook: the content that the engine's mesher hands over (vertices, triangular facets). */
void standin_mesh_define(void *mesh, int32_t type, const double *xyz, uint32_t nVertices, const uint32_t *facets, uint32_t nFacets)
{
    mesh_set(mesh, type, xyz, nVertices, facets, nFacets);
}
/* Test hook: the engine's element record of a mesh (NULL past the end). */
void *standin_mesh_element(void *mesh, uint32_t index)
{
    Mesh *m = mesh_of(mesh);
    return index < m->nFacets ? m->elements[index] : NULL;
}

/* ---- render meshes (greps) ---- */
typedef struct { int32_t i[3], normal; } Triang;   /* the engine's 16-byte CaltanorTriangRec */

typedef struct {
    float *vertices, *normals, *texcoords;
    Triang *triangles;
    uint32_t nv, nn, nt, ntri;
    int32_t projection;
    double angle, scaleX, scaleY, shaderScale;
    float bump;
    CALTANOR_POINT_STRUCT_REC projDir, wmin, wmax;
} Grep;

static Grep *grep_of(void *grep) { return sidecar(grep, sizeof(Grep)); }

static void *mem_dup(const void *from, size_t size)
{
    if (from == NULL || size == 0) return NULL;
    return memcpy(malloc(size), from, size);
}

static void grep_set(void *grep, const float *v, uint32_t nv, const float *n, uint32_t nn,
                     const float *t, uint32_t nt, const int32_t *tri, uint32_t ntri)
{
    Grep *g = grep_of(grep);
    float *nvs = mem_dup(v, nv * 3 * sizeof(float)), *nns = mem_dup(n, nn * 3 * sizeof(float)), *nts = mem_dup(t, nt * 2 * sizeof(float));
    Triang *ntr = mem_dup(tri, ntri * sizeof(Triang));
    free(g->vertices); free(g->normals); free(g->texcoords); free(g->triangles);
    g->vertices = nvs; g->normals = nns; g->texcoords = nts; g->triangles = ntr;
    g->nv = nvs ? nv : 0; g->nn = nns ? nn : 0; g->nt = nts ? nt : 0; g->ntri = ntr ? ntri : 0;
}

static void grep_extent(Grep *g, double lo[3], double hi[3])
{
    double *xyz = malloc((g->nv ? g->nv : 1) * 3 * sizeof(double));
    for (uint32_t i = 0; i < g->nv * 3; i++) xyz[i] = g->vertices[i];
    extent(xyz, g->nv, lo, hi);
    free(xyz);
}

void CaltanorGrepObject_Destruct(void *grep) { grep_set(grep, NULL, 0, NULL, 0, NULL, 0, NULL, 0); sidecar_free(grep); }
void CaltanorGrepObject_DeleteOpenGLRessources(void *grep) { geo_side(grep)->displayList = 0; }
int32_t CaltanorGrepObject_ClearAllDisplayLists(void *grep) { geo_side(grep)->displayList = 0; return ENGINE_OK; }

uint32_t CaltanorGrepObject_NrOfVertices(void *grep) { return grep_of(grep)->nv; }
uint32_t CaltanorGrepObject_NrOfNormals(void *grep) { return grep_of(grep)->nn; }
uint32_t CaltanorGrepObject_NrOfTexcoords(void *grep) { return grep_of(grep)->nt; }
uint32_t CaltanorGrepObject_NrOfTriang(void *grep) { return grep_of(grep)->ntri; }
float *CaltanorGrepObject_RetrieveVertexHandleOGL(void *grep) { return grep_of(grep)->vertices; }
float *CaltanorGrepObject_RetrieveNormalHandleOGL(void *grep) { return grep_of(grep)->normals; }
float *CaltanorGrepObject_RetrieveTextureHandleOGL(void *grep) { return grep_of(grep)->texcoords; }
void *CaltanorGrepObject_RetrieveTriangleHandleOGL(void *grep) { return grep_of(grep)->triangles; }

int32_t CaltanorGrepObject_TextureProjection(void *grep) { return grep_of(grep)->projection; }
void CaltanorGrepObject_TextureProjection_1(void *grep, int32_t p) { grep_of(grep)->projection = p; }
double CaltanorGrepObject_TextureAngle(void *grep) { return grep_of(grep)->angle; }
void CaltanorGrepObject_TextureAngle_1(void *grep, double a) { grep_of(grep)->angle = a; }
double CaltanorGrepObject_TextureScaleX(void *grep) { return grep_of(grep)->scaleX; }
void CaltanorGrepObject_TextureScaleX_1(void *grep, double s) { grep_of(grep)->scaleX = s; }
double CaltanorGrepObject_TextureScaleY(void *grep) { return grep_of(grep)->scaleY; }
void CaltanorGrepObject_TextureScaleY_1(void *grep, double s) { grep_of(grep)->scaleY = s; }
double CaltanorGrepObject_ShaderTextureScale(void *grep) { return grep_of(grep)->shaderScale; }
void CaltanorGrepObject_ShaderTextureScale_1(void *grep, double s) { grep_of(grep)->shaderScale = s; }
float CaltanorGrepObject_BumpFactor(void *grep) { return grep_of(grep)->bump; }
void CaltanorGrepObject_BumpFactor_1(void *grep, float b) { grep_of(grep)->bump = b; }
CALTANOR_POINT_STRUCT_REC *CaltanorGrepObject_TextureProjectionDir(void *grep) { return &grep_of(grep)->projDir; }

CALTANOR_POINT_STRUCT_REC *CaltanorGrepObject_Wmin(void *grep)
{
    Grep *g = grep_of(grep);
    double lo[3], hi[3];
    grep_extent(g, lo, hi);
    memcpy(&g->wmin, lo, sizeof lo);
    return &g->wmin;
}
CALTANOR_POINT_STRUCT_REC *CaltanorGrepObject_Wmax(void *grep)
{
    Grep *g = grep_of(grep);
    double lo[3], hi[3];
    grep_extent(g, lo, hi);
    memcpy(&g->wmax, hi, sizeof hi);
    return &g->wmax;
}

int32_t CaltanorGrepObject_SetBoundary(void *grep)
{
    double lo[3], hi[3];
    grep_extent(grep_of(grep), lo, hi);
    geo_set_box(grep, lo, hi);
    return ENGINE_OK;
}

/* Meshing a solid is the engine's: the render mesh starts empty. */
int32_t CaltanorGrepObject_DefineFromSolid(void *grep, void *modeller, void *ucs, void *solid)
{
    (void)modeller; (void)ucs; (void)solid;
    grep_set(grep, NULL, 0, NULL, 0, NULL, 0, NULL, 0);
    return ENGINE_OK;
}

/* Projecting the texture is the engine's; the stand-in keeps the coordinates it has. */
int32_t CaltanorGrepObject_UpdateTextureMapping(void *grep) { (void)grep; return ENGINE_OK; }

/* One texture coordinate per vertex: those there are kept, the new ones start at 0. */
int32_t CaltanorGrepObject_CreateTextureCoordinates(void *grep)
{
    Grep *g = grep_of(grep);
    float *t = g->nv ? calloc(g->nv * 2, sizeof(float)) : NULL;
    if (t && g->texcoords) memcpy(t, g->texcoords, (g->nt < g->nv ? g->nt : g->nv) * 2 * sizeof(float));
    free(g->texcoords);
    g->texcoords = t;
    g->nt = g->nv;
    return ENGINE_OK;
}

/* The result becomes this render mesh with its vertices and normals mapped through the system. */
int32_t CaltanorGrepObject_Transform_3(void *grep, void *ucs, void *result, int32_t dir)
{
    Grep *g = grep_of(grep);
    if (result != grep)
        grep_set(result, g->vertices, g->nv, g->normals, g->nn, g->texcoords, g->nt, (int32_t *)g->triangles, g->ntri);
    Grep *r = grep_of(result);
    for (uint32_t i = 0; i < r->nv; i++) {
        double p[3] = { r->vertices[i * 3], r->vertices[i * 3 + 1], r->vertices[i * 3 + 2] };
        ucs_apply(ucs, dir, p, p);
        for (int k = 0; k < 3; k++) r->vertices[i * 3 + k] = (float)p[k];
    }
    for (uint32_t i = 0; i < r->nn; i++) {
        double n[3] = { r->normals[i * 3], r->normals[i * 3 + 1], r->normals[i * 3 + 2] };
        ucs_apply_vector(ucs, dir, n, n);
        for (int k = 0; k < 3; k++) r->normals[i * 3 + k] = (float)n[k];
    }
    return ENGINE_OK;
}
int32_t CaltanorGrepObject_Transform(void *grep, void *ucs, int32_t dir) { return CaltanorGrepObject_Transform_3(grep, ucs, grep, dir); }

/* Test hook: a render mesh as the engine hands it over, with the given arrays (triangles are
 * 4 values each: three vertex indices and a normal index). A NULL grep makes a new record. */
void *standin_grep_define(void *grep, const float *vertices, uint32_t nv, const float *normals, uint32_t nn,
                          const float *texcoords, uint32_t nt, const int32_t *triangles, uint32_t ntri)
{
    if (grep == NULL) {
        grep = new(sizeof(CaltanorGrepObject) + 256);
        visual_init(grep, TYPE_GREP);
    }
    grep_set(grep, vertices, nv, normals, nn, texcoords, nt, triangles, ntri);
    return grep;
}
