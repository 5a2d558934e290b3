/* Stand-in for the CAD engine (CALTANORInterface): assemblies. Components (their embedded objects,
 * model attributes, parent and top component and constructing system), component position infos,
 * reduced proxies, user-defined objects, 2D views and import objects. The engine makes these when it
 * loads or imports a model; the stand-in reads no CAD file, so its test hooks (standin_component,
 * standin_reduced, standin_record) make the records, and the caller fills their containers with the
 * engine's container entries. */
#include "geom.h"

#define COMPONENT_CS 2520          /* the component's constructing system (a UCS record) */
#define UCS_SIZE 1024
#define RECORD_SIZE 1024           /* big enough for a user-defined object's containers (460..491) */
#define IMPORT_LIST 2508           /* the import object's container of imported objects */

void *U_Construct(void *ucs);
void U_Destruct(void *ucs);

/* ---- components ---- */
typedef struct { void *embedded, *attributes; void *parent; } Component;

static Component *component_of(void *c) { return sidecar(c, sizeof(Component)); }

void ahc(void *c)
{
    Component *s = component_of(c);
    CaltanorContainerObject_Destroy(&s->embedded);
    CaltanorContainerObject_Destroy(&s->attributes);
    U_Destruct((char *)c + COMPONENT_CS);
    sidecar_free(c);
}
void *ahe(void *c) { return &component_of(c)->embedded; }
void *ahg(void *c) { return &component_of(c)->attributes; }
void *ahf(void *c) { return component_of(c)->parent; }
void *ahd(void *c)
{
    while (component_of(c)->parent)
        c = component_of(c)->parent;
    return c;
}

/* ---- position infos: the category is the record's first field ---- */
void *ahi(void *info) { *(uint32_t *)info = 0; return info; }
void ahj(void *info) { (void)info; }
uint32_t ahk(void *info) { return *(uint32_t *)info; }
void ahl(void *info, uint32_t category) { *(uint32_t *)info = category; }

/* ---- reduced proxies: the proxy carries its complete object's type ---- */
typedef struct { void *complete, *modelCs; } Reduced;

void *bav(void *r) { Reduced *s = sidecar_find(r); return s ? s->complete : NULL; }
void *bau(void *r) { Reduced *s = sidecar_find(r); return s ? s->modelCs : NULL; }
void bas(void *r) { sidecar_free(r); }
int32_t bat(void *r)
{
    void *complete = bav(r);
    RECT_3D_record box = complete ? geo_side(complete)->box : (RECT_3D_record){ 0 };
    double lo[3] = { box.llcX, box.llcY, box.llcZ }, hi[3] = { box.urcX, box.urcY, box.urcZ };
    geo_set_box(r, lo, hi);
    return ENGINE_OK;
}

/* ---- user-defined objects: four containers in the record ---- */
void bgl(void *udo)
{
    for (int off = 460; off <= 484; off += 8)
        CaltanorContainerObject_Destroy((char *)udo + off);
    sidecar_free(udo);
}

/* ---- import objects ---- */
void *aqx(void *import, void *externalUcs)
{
    CaltanorContainerObject_CaltanorContainerObject((char *)import + IMPORT_LIST);
    *(void **)sidecar(import, sizeof(void *)) = externalUcs;
    return import;
}
void aqy(void *import) { CaltanorContainerObject_Destroy((char *)import + IMPORT_LIST); sidecar_free(import); }

/* ---- test hooks: the records that the engine makes when it loads a model ---- */

/* A component inside the given parent (NULL: a top component), listed among the parent's
 * embedded objects. */
void *standin_component(void *parent)
{
    void *c = new(COMPONENT_CS + UCS_SIZE);
    visual_init(c, TYPE_COMPONENT);
    U_Construct((char *)c + COMPONENT_CS);
    Component *s = component_of(c);
    CaltanorContainerObject_CaltanorContainerObject(&s->embedded);
    CaltanorContainerObject_CaltanorContainerObject(&s->attributes);
    s->parent = parent;
    if (parent)
        container_append(ahe(parent), c, TYPE_COMPONENT);
    return c;
}

/* A reduced proxy of a complete object, placed by the model's coordinate system. */
void *standin_reduced(void *complete, void *modelCs)
{
    void *r = new(RECORD_SIZE);
    visual_init(r, complete ? ((CaltanorGeoObject *)complete)->type : 0);
    ((CaltanorGeoObject *)r)->_reduced = 1;
    Reduced *s = sidecar(r, sizeof(Reduced));
    s->complete = complete;
    s->modelCs = modelCs;
    return r;
}

/* An empty drawable record of the given entity type (a user-defined object, a 2D view ...). */
void *standin_record(int32_t type)
{
    void *r = new(RECORD_SIZE);
    visual_init(r, type);
    return r;
}
