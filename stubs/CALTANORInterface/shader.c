/* Stand-in for the CAD engine (CALTANORInterface): OpenGL shader definitions, their shader
 * sources and programs, shader instances and shader parameters. It compiles and draws nothing:
 * Rebuild hands out shader and program handles for the sources it was given, a parameter keeps
 * the values that it was set to, and an instance keeps its own copies of its definition's
 * parameters and the objects that are drawn with it. */
#include "standin.h"
#include <stddef.h>
#include <time.h>

enum { SHADER_VERTEX = 1, SHADER_GEOMETRY = 2, SHADER_FRAGMENT = 3 };
enum { INPUT_EXPLICIT = 3 };
enum { PARAM_MATRIX = 15 };
enum { PROJECTION_LINEAR = 2481 };

/* A shader parameter record: the engine's raw fields type@100, input@104, pass context@108
 * (read by CaltanorOglShaderParameterDotNet), then the values that the stand-in keeps. */
typedef struct OglParameter {
    char name[100];
    int32_t type;
    int32_t input;
    int32_t passContext;
    float color[4];
    float f[4];
    int32_t i[4];
    uint8_t b[4];
    float matrix[16];
    float min, max;
    int32_t location;
    uint32_t textureId, textureUnit;
} OglParameter;
_Static_assert(offsetof(OglParameter, type) == 100, "OglParameter");
_Static_assert(offsetof(OglParameter, input) == 104, "OglParameter");
_Static_assert(offsetof(OglParameter, passContext) == 108, "OglParameter");

/* What the stand-in keeps beside a definition record (the containers are 8-byte records). */
typedef struct ShaderDef {
    uint8_t made, valid, internal, texCoords, tangents, binormals;
    void *parameters, *vertex, *fragment, *geometry, *instances, *programs;
    uint32_t *programIds;
    int32_t projection;
    float scaleX, scaleY, angle, order;
    uint32_t passes, pass;
} ShaderDef;

/* What the stand-in keeps beside a shader instance record. */
typedef struct ShaderInst {
    void *definition;
    void *parameters, *dynamic, *drawn;
    uint8_t initialised;
    struct timespec start;
} ShaderInst;

static uint32_t next_gl_name = 1;

/* ---- parameters ---- */
static OglParameter *parameter_new(int32_t type, int32_t input, int32_t passContext)
{
    OglParameter *p = new(sizeof(OglParameter));
    p->type = type;
    p->input = input;
    p->passContext = passContext;
    p->color[3] = 1.0f;
    p->max = 1.0f;
    p->location = -1;
    for (int k = 0; k < 16; k += 5)
        p->matrix[k] = 1.0f;
    return p;
}

void axf(OglParameter *p) { (void)p; }

static void parameters_free(void *container)
{
    for (aeg(container); aei(container); aeh(container)) {
        axf(aei(container));
        delete(aei(container));
    }
    CaltanorContainerObject_Destroy(container);
}

float axh(OglParameter *p) { return p ? p->color[0] : 0; }
float axi(OglParameter *p) { return p ? p->color[1] : 0; }
float axj(OglParameter *p) { return p ? p->color[2] : 0; }
float axk(OglParameter *p) { return p ? p->color[3] : 0; }
int32_t axg(OglParameter *p, float r, float g, float b, float a)
{
    p->color[0] = r; p->color[1] = g; p->color[2] = b; p->color[3] = a;
    return ENGINE_OK;
}

int32_t axl(OglParameter *p, float v1) { p->f[0] = v1; return ENGINE_OK; }
int32_t axm(OglParameter *p, float v1, float v2) { p->f[0] = v1; p->f[1] = v2; return ENGINE_OK; }
int32_t axn(OglParameter *p, float v1, float v2, float v3) { axm(p, v1, v2); p->f[2] = v3; return ENGINE_OK; }
int32_t axo(OglParameter *p, float v1, float v2, float v3, float v4) { axn(p, v1, v2, v3); p->f[3] = v4; return ENGINE_OK; }
float axp(OglParameter *p) { return p ? p->f[0] : 0; }
float axq(OglParameter *p) { return p ? p->f[1] : 0; }
float axr(OglParameter *p) { return p ? p->f[2] : 0; }
float axs(OglParameter *p) { return p ? p->f[3] : 0; }

int32_t axt(OglParameter *p, int32_t v1) { p->i[0] = v1; return ENGINE_OK; }
int32_t axu(OglParameter *p, int32_t v1, int32_t v2) { p->i[0] = v1; p->i[1] = v2; return ENGINE_OK; }
int32_t axv(OglParameter *p, int32_t v1, int32_t v2, int32_t v3) { axu(p, v1, v2); p->i[2] = v3; return ENGINE_OK; }
int32_t axw(OglParameter *p, int32_t v1, int32_t v2, int32_t v3, int32_t v4) { axv(p, v1, v2, v3); p->i[3] = v4; return ENGINE_OK; }
int32_t axx(OglParameter *p) { return p ? p->i[0] : 0; }
int32_t axy(OglParameter *p) { return p ? p->i[1] : 0; }
int32_t axz(OglParameter *p) { return p ? p->i[2] : 0; }
int32_t aya(OglParameter *p) { return p ? p->i[3] : 0; }

int32_t ayb(OglParameter *p, uint8_t v1) { p->b[0] = v1; return ENGINE_OK; }
int32_t ayc(OglParameter *p, uint8_t v1, uint8_t v2) { p->b[0] = v1; p->b[1] = v2; return ENGINE_OK; }
int32_t ayd(OglParameter *p, uint8_t v1, uint8_t v2, uint8_t v3) { ayc(p, v1, v2); p->b[2] = v3; return ENGINE_OK; }
int32_t aye(OglParameter *p, uint8_t v1, uint8_t v2, uint8_t v3, uint8_t v4) { ayd(p, v1, v2, v3); p->b[3] = v4; return ENGINE_OK; }
uint8_t ayf(OglParameter *p) { return p ? p->b[0] : 0; }
uint8_t ayg(OglParameter *p) { return p ? p->b[1] : 0; }
uint8_t ayh(OglParameter *p) { return p ? p->b[2] : 0; }
uint8_t ayi(OglParameter *p) { return p ? p->b[3] : 0; }

/* Only a matrix parameter has a 4x4 matrix. */
float *ayj(OglParameter *p) { return p && p->type == PARAM_MATRIX ? p->matrix : NULL; }

void ayo(OglParameter *p, float v) { p->max = v; }
float ayp(OglParameter *p) { return p ? p->max : 0; }
void ayq(OglParameter *p, float v) { p->min = v; }
float ayr(OglParameter *p) { return p ? p->min : 0; }
void ayt(OglParameter *p, int32_t v) { p->location = v; }
int32_t ayu(OglParameter *p) { return p ? p->location : 0; }
void ayv(OglParameter *p, uint32_t v) { p->textureId = v; }
uint32_t ayw(OglParameter *p) { return p ? p->textureId : 0; }
void ayx(OglParameter *p, uint32_t v) { p->textureUnit = v; }
uint32_t ayy(OglParameter *p) { return p ? p->textureUnit : 0; }

/* ---- definitions ---- */
void *CaltanorOglShaderDefinitionF(void *record);

static ShaderDef *def_of(void *record)
{
    if (record == NULL)
        return NULL;
    ShaderDef *d = sidecar(record, sizeof(ShaderDef));
    if (!d->made)
        CaltanorOglShaderDefinitionF(record);
    return d;
}

void *CaltanorOglShaderDefinitionF(void *record)
{
    ShaderDef *d = sidecar(record, sizeof(ShaderDef));
    memset(d, 0, sizeof *d);
    d->made = 1;
    void **containers[] = { &d->parameters, &d->vertex, &d->fragment, &d->geometry, &d->instances, &d->programs };
    for (size_t k = 0; k < sizeof containers / sizeof containers[0]; k++)
        CaltanorContainerObject_CaltanorContainerObject(containers[k]);
    d->projection = PROJECTION_LINEAR;
    d->scaleX = d->scaleY = 1.0f;
    d->passes = 1;
    return record;
}

void *CaltanorOglShaderDefinitionParametersF(void *r) { ShaderDef *d = def_of(r); return d ? &d->parameters : NULL; }
void *CaltanorOglShaderDefinitionVertexShadersF(void *r) { ShaderDef *d = def_of(r); return d ? &d->vertex : NULL; }
void *CaltanorOglShaderDefinitionFragmentShadersF(void *r) { ShaderDef *d = def_of(r); return d ? &d->fragment : NULL; }
void *CaltanorOglShaderDefinitionGeometryShadersF(void *r) { ShaderDef *d = def_of(r); return d ? &d->geometry : NULL; }
void *CaltanorOglShaderDefinitionShaderInstancesF(void *r) { ShaderDef *d = def_of(r); return d ? &d->instances : NULL; }
void *CaltanorOglShaderDefinitionProgramsF(void *r) { ShaderDef *d = def_of(r); return d ? &d->programs : NULL; }

uint8_t CaltanorOglShaderDefinitionIsValidF(void *r) { ShaderDef *d = def_of(r); return d ? d->valid : 0; }
uint8_t CaltanorOglShaderDefinitionIsInternalF(void *r) { ShaderDef *d = def_of(r); return d ? d->internal : 0; }
uint8_t CaltanorOglShaderDefinitionTexCoordsUsageF(void *r) { ShaderDef *d = def_of(r); return d ? d->texCoords : 0; }
uint8_t CaltanorOglShaderDefinitionTangentCoordsUsageF(void *r) { ShaderDef *d = def_of(r); return d ? d->tangents : 0; }
uint8_t CaltanorOglShaderDefinitionBinormalCoordsUsageF(void *r) { ShaderDef *d = def_of(r); return d ? d->binormals : 0; }
int32_t CaltanorOglShaderDefinitionTextureProjectionTypeF(void *r) { ShaderDef *d = def_of(r); return d ? d->projection : 0; }
float CaltanorOglShaderDefinitionTextureGenerationScaleXF(void *r) { ShaderDef *d = def_of(r); return d ? d->scaleX : 0; }
float CaltanorOglShaderDefinitionTextureGenerationScaleYF(void *r) { ShaderDef *d = def_of(r); return d ? d->scaleY : 0; }
float CaltanorOglShaderDefinitionTextureGenerationAngleF(void *r) { ShaderDef *d = def_of(r); return d ? d->angle : 0; }
float CaltanorOglShaderDefinitionDrawingOrderF(void *r) { ShaderDef *d = def_of(r); return d ? d->order : 0; }
uint32_t CaltanorOglShaderDefinitionNumPassesF(void *r) { ShaderDef *d = def_of(r); return d ? d->passes : 0; }
void CaltanorOglShaderDefinitionInitRenderingF(void *r, uint32_t pass) { ShaderDef *d = def_of(r); if (d) d->pass = pass; }

/* Frees the OpenGL names: the sources' shader handles and the programs. */
void CaltanorOglShaderDefinitionCleanupF(void *r)
{
    ShaderDef *d = def_of(r);
    if (d == NULL)
        return;
    void *sources[] = { &d->vertex, &d->fragment, &d->geometry };
    for (int k = 0; k < 3; k++)
        for (aeg(sources[k]); aei(sources[k]); aeh(sources[k]))
            ((CaltanorShaderSourceRec *)aei(sources[k]))->m_ShaderId = 0;
    container_clear(&d->programs);
    free(d->programIds);
    d->programIds = NULL;
    d->valid = 0;
}

/* Builds the definition: a shader handle for each source and a program for each pass; it is
 * valid when it has a vertex and a fragment shader. */
int32_t CaltanorOglShaderDefinitionReBuildF(void *r)
{
    ShaderDef *d = def_of(r);
    CaltanorOglShaderDefinitionCleanupF(r);
    if (container_size(&d->vertex) == 0 || container_size(&d->fragment) == 0)
        return ENGINE_OK;
    void *sources[] = { &d->vertex, &d->fragment, &d->geometry };
    for (int k = 0; k < 3; k++)
        for (aeg(sources[k]); aei(sources[k]); aeh(sources[k]))
            ((CaltanorShaderSourceRec *)aei(sources[k]))->m_ShaderId = next_gl_name++;
    d->programIds = calloc(d->passes ? d->passes : 1, sizeof(uint32_t));
    for (uint32_t k = 0; k < d->passes; k++) {
        d->programIds[k] = next_gl_name++;
        container_append(&d->programs, &d->programIds[k], 0x43);
    }
    d->valid = 1;
    return ENGINE_OK;
}

void CaltanorOglShaderDefinitionDestructF(void *r)
{
    ShaderDef *d = def_of(r);
    CaltanorOglShaderDefinitionCleanupF(r);
    for (aeg(&d->instances); aei(&d->instances); aeh(&d->instances))
        ((ShaderInst *)sidecar(aei(&d->instances), sizeof(ShaderInst)))->definition = NULL;
    void *sources[] = { &d->vertex, &d->fragment, &d->geometry };
    for (int k = 0; k < 3; k++) {
        for (aeg(sources[k]); aei(sources[k]); aeh(sources[k]))
            free(aei(sources[k]));
        CaltanorContainerObject_Destroy(sources[k]);
    }
    parameters_free(&d->parameters);
    CaltanorContainerObject_Destroy(&d->instances);
    CaltanorContainerObject_Destroy(&d->programs);
    d->made = 0;
}

/* ---- the engine's own making of a definition (it reads them from its shader files): a test
 * reaches these as a caller of the engine would. ---- */
void *StandInShaderDefinition(void) { return CaltanorOglShaderDefinitionF(new(172)); }

void StandInShaderSource(void *r, int32_t type, const uint16_t *fileName)
{
    ShaderDef *d = def_of(r);
    CaltanorShaderSourceRec *s = calloc(1, sizeof *s);
    s->m_Type = type;
    for (int k = 0; fileName && fileName[k] && k < 259; k++)
        s->m_FileName[k] = fileName[k];
    container_append(type == SHADER_VERTEX ? &d->vertex : type == SHADER_GEOMETRY ? &d->geometry : &d->fragment, s, 0x42);
}

void *StandInShaderParameter(void *r, int32_t type, int32_t input, int32_t passContext)
{
    OglParameter *p = parameter_new(type, input, passContext);
    container_append(&def_of(r)->parameters, p, 0x41);
    return p;
}

void StandInShaderSettings(void *r, uint8_t internal, uint8_t texCoords, uint8_t tangents, uint8_t binormals,
                           int32_t projection, float scaleX, float scaleY, float angle, float order, uint32_t passes)
{
    ShaderDef *d = def_of(r);
    d->internal = internal; d->texCoords = texCoords; d->tangents = tangents; d->binormals = binormals;
    d->projection = projection; d->scaleX = scaleX; d->scaleY = scaleY; d->angle = angle; d->order = order;
    d->passes = passes;
}

/* ---- shader instances ---- */
static ShaderInst *inst_of(void *record) { return record ? sidecar(record, sizeof(ShaderInst)) : NULL; }

/* The instance's own copies of its definition's parameters: the explicit ones, and the dynamic
 * ones that the engine fills while drawing (queried, from the object, from the environment). */
static void inst_copy_parameters(ShaderInst *s)
{
    parameters_free(&s->parameters);
    parameters_free(&s->dynamic);
    CaltanorContainerObject_CaltanorContainerObject(&s->parameters);
    CaltanorContainerObject_CaltanorContainerObject(&s->dynamic);
    ShaderDef *d = def_of(s->definition);
    if (d == NULL)
        return;
    for (aeg(&d->parameters); aei(&d->parameters); aeh(&d->parameters)) {
        OglParameter *copy = new(sizeof(OglParameter));
        memcpy(copy, aei(&d->parameters), sizeof *copy);
        container_append(copy->input == INPUT_EXPLICIT ? &s->parameters : &s->dynamic, copy, 0x41);
    }
}

void *awu(void *record, void *definition)
{
    ShaderInst *s = inst_of(record);
    s->definition = definition;
    CaltanorContainerObject_CaltanorContainerObject(&s->drawn);
    inst_copy_parameters(s);
    if (definition)
        container_append(&def_of(definition)->instances, record, 0);
    return record;
}

/* Leaves the list without the given object. */
static void container_remove(void *container, void *object)
{
    uint32_t n = container_size(container), k = 0;
    void **keep = malloc((n ? n : 1) * sizeof(void *));
    int32_t *types = malloc((n ? n : 1) * sizeof(int32_t));
    for (aeg(container); k < n; aeh(container), k++) {
        keep[k] = aei(container);
        types[k] = aej(container);
    }
    container_clear(container);
    for (k = 0; k < n; k++)
        if (keep[k] != object)
            container_append(container, keep[k], (uint32_t)types[k]);
    free(keep);
    free(types);
}

void ogl_shader_forget_drawn(void *shader);

void awv(void *record)
{
    ShaderInst *s = inst_of(record);
    if (s->definition)
        container_remove(&def_of(s->definition)->instances, record);
    ogl_shader_forget_drawn(record);
    parameters_free(&s->parameters);
    parameters_free(&s->dynamic);
    CaltanorContainerObject_Destroy(&s->drawn);
    s->definition = NULL;
    s->initialised = 0;
}

void *aww(void *r) { ShaderInst *s = inst_of(r); return s ? &s->parameters : NULL; }
void *awx(void *r) { ShaderInst *s = inst_of(r); return s ? &s->dynamic : NULL; }
void *awy(void *r) { ShaderInst *s = inst_of(r); return s ? &s->drawn : NULL; }

uint8_t awz(void *r)
{
    ShaderInst *s = inst_of(r);
    return s && s->initialised && s->definition && def_of(s->definition)->valid;
}

float axa(void *r)
{
    ShaderInst *s = inst_of(r);
    if (s == NULL || !s->initialised)
        return 0;
    struct timespec now;
    timespec_get(&now, TIME_UTC);
    return (float)((now.tv_sec - s->start.tv_sec) + (now.tv_nsec - s->start.tv_nsec) / 1e9);
}

int32_t axb(void *r)
{
    ShaderInst *s = inst_of(r);
    s->initialised = 1;
    timespec_get(&s->start, TIME_UTC);
    return ENGINE_OK;
}

int32_t axc(void *r) { inst_copy_parameters(inst_of(r)); return ENGINE_OK; }
void axd(void *r) { ShaderInst *s = inst_of(r); if (s) s->initialised = 0; }

/* ---- the objects drawn with a shader (solids 6, greps 19) ---- */
typedef struct Drawn { void *object, *shader; struct Drawn *next; } Drawn;
static Drawn *drawn_links;

void *ogl_shader_of(void *object)
{
    for (Drawn *l = drawn_links; l; l = l->next)
        if (l->object == object)
            return l->shader;
    return NULL;
}

/* Gives the object its shader (NULL: none) and keeps the shader's list of drawn objects. */
void ogl_shader_attach(void *object, uint32_t type, void *shader)
{
    for (Drawn **l = &drawn_links; *l; l = &(*l)->next)
        if ((*l)->object == object) {
            Drawn *gone = *l;
            container_remove(awy(gone->shader), object);
            *l = gone->next;
            free(gone);
            break;
        }
    if (shader == NULL)
        return;
    Drawn *l = malloc(sizeof *l);
    *l = (Drawn){ object, shader, drawn_links };
    drawn_links = l;
    container_append(awy(shader), object, type);
}

void ogl_shader_forget_drawn(void *shader)
{
    for (Drawn **l = &drawn_links; *l;)
        if ((*l)->shader == shader) {
            Drawn *gone = *l;
            *l = gone->next;
            free(gone);
        } else
            l = &(*l)->next;
}
