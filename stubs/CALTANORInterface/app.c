/* Stand-in for the CAD engine (CALTANORInterface): the application session that
 * CaltanorWindowDotNet opens (the application record, its settings, mouse control table and
 * modeller), the engine's command table, object access (the model's object name table, the
 * current object reference), and the engine's dialogs and log output. It keeps what it is
 * given: it shows no dialog, opens no console or log file and reads no ini file; the licence
 * stays not registered. What only the engine makes (its command table, its mouse control
 * defaults, its dimension settings, the objects of a model) a caller hands it through the standin_* functions below. */
#include "standin.h"
#include "app.h"

void *CaltanorModellerInterface_DotNetConstructor(CaltanorModellerInterface *m);
void DeleteCaltanorModellerInterfaceDotNetWrapper(CaltanorModellerInterface *m);

static char *dup_text(const char *text)
{
    if (text == NULL)
        return NULL;
    size_t bytes = strlen(text) + 1;
    char *copy = malloc(bytes);
    memcpy(copy, text, bytes);
    return copy;
}

static size_t text16_length(const uint16_t *text)
{
    size_t n = 0;
    while (text[n])
        n++;
    return n;
}

static uint16_t *dup_text16(const uint16_t *text)
{
    if (text == NULL)
        return NULL;
    size_t bytes = (text16_length(text) + 1) * sizeof(uint16_t);
    uint16_t *copy = malloc(bytes);
    memcpy(copy, text, bytes);
    return copy;
}

static void set_text(char *field, size_t size, const char *text, size_t length)
{
    if (length >= size)
        length = size - 1;
    memcpy(field, text, length);
    field[length] = 0;
}

/* ---- what only the engine makes, handed in by its caller ---- */
static CaltanorCommandDefRec *command_table;
static int32_t command_count;
static CaltanorMouseControlRec mouse_control[12];

typedef struct ModelObject { uint16_t *name; int32_t type; } ModelObject;
static uint16_t *model_name;
static ModelObject *model_objects;
static int32_t model_count;
static int32_t model_current = -1;
static char dim_hpos[32], dim_leader_lines[32];

void standin_command_table_define(int32_t count, const int32_t *ids, const int32_t *types,
                                  const char **names, const char **titles, const char **menus)
{
    for (int32_t i = 0; i < command_count; i++) {
        free(command_table[i].name);
        free(command_table[i].title);
        free(command_table[i].menuContext);
    }
    free(command_table);
    command_table = calloc(count > 0 ? (size_t)count : 1, sizeof(CaltanorCommandDefRec));
    command_count = count;
    for (int32_t i = 0; i < count; i++) {
        command_table[i].id = ids[i];
        command_table[i].type = types[i];
        command_table[i].name = dup_text(names[i]);
        command_table[i].title = dup_text(titles[i]);
        command_table[i].menuContext = dup_text(menus[i]);
    }
}

/* entries: count triplets (mouse message, key pressed, command) */
void standin_mouse_control_define(int32_t count, const int32_t *entries)
{
    memset(mouse_control, 0, sizeof mouse_control);
    for (int32_t i = 0; i < count && i < 12; i++) {
        mouse_control[i].MouseMessage = entries[3 * i];
        mouse_control[i].KeyPressed = entries[3 * i + 1];
        mouse_control[i].RalrenixCommand = entries[3 * i + 2];
    }
}

/* The dimension settings that the engine reads from its ini file. */
void standin_dimension_ini_define(const char *hpos, const char *leaderLines)
{
    set_text(dim_hpos, sizeof dim_hpos, hpos, strlen(hpos));
    set_text(dim_leader_lines, sizeof dim_leader_lines, leaderLines, strlen(leaderLines));
}

/* The model shown in the engine's window: its name, its objects and the current one (-1: none). */
void standin_model_define(const uint16_t *name, int32_t count, const uint16_t **names, const int32_t *types, int32_t current)
{
    for (int32_t i = 0; i < model_count; i++)
        free(model_objects[i].name);
    free(model_objects);
    free(model_name);
    model_name = dup_text16(name);
    model_objects = calloc(count > 0 ? (size_t)count : 1, sizeof(ModelObject));
    model_count = count;
    for (int32_t i = 0; i < count; i++) {
        model_objects[i].name = dup_text16(names[i]);
        model_objects[i].type = types[i];
    }
    model_current = current;
}

/* ---- the application session ---- */
CaltanorApplicationDataTypeRec *CaltanorInitApplication(void *hInst, const char *iniFileName, int32_t startOptions, uint8_t openConsole)
{
    (void)hInst;
    (void)startOptions;
    CaltanorApplicationDataTypeRec *app = calloc(1, sizeof(CaltanorApplicationDataTypeRec));
    if (iniFileName && *iniFileName) {
        const char *file = iniFileName;
        for (const char *c = iniFileName; *c; c++)
            if (*c == '/' || *c == '\\')
                file = c + 1;
        set_text(app->AppDataPath, sizeof app->AppDataPath, iniFileName, file > iniFileName ? (size_t)(file - iniFileName - 1) : 0);
        set_text(app->ApplicationIniFileName, sizeof app->ApplicationIniFileName, file, strlen(file));
    }
    app->ConsoleOutputDone = openConsole ? 1 : 0;
    memcpy(app->MouseControl, mouse_control, sizeof mouse_control);
    memcpy(app->DimHposIni, dim_hpos, sizeof dim_hpos);
    memcpy(app->DimLeaderLinesIni, dim_leader_lines, sizeof dim_leader_lines);
    app->Modeller = CaltanorModellerInterface_DotNetConstructor(calloc(1, sizeof(CaltanorModellerInterface)));
    app->ModellerIsValid = app->Modeller->_valid != 0;
    app->IsRegistered = 0;
    return app;
}

/* Ends the session; the caller frees the record itself. */
void CaltanorExitApplication(CaltanorApplicationDataTypeRec *app)
{
    if (app == NULL)
        return;
    char **texts[] = { &app->ExternalString, &app->CommandBuffer, &app->ResultString, &app->ErrorString, &app->BackgroundText };
    for (size_t i = 0; i < sizeof texts / sizeof texts[0]; i++) {
        free(*texts[i]);
        *texts[i] = NULL;
    }
    if (app->Modeller) {
        DeleteCaltanorModellerInterfaceDotNetWrapper(app->Modeller);
        free(app->Modeller);
        app->Modeller = NULL;
    }
    app->ModellerIsValid = 0;
}

CaltanorCommandDefRec *CaltanorGetCommandTable(int32_t *commandCount)
{
    *commandCount = command_count;
    return command_table;
}

/* ---- dialogs and log output: no dialog is shown; the log output choice is kept ---- */
int32_t CaltanorShowMdiAboutBoxExplicit(void *parent, CaltanorApplicationDataTypeRec *app) { (void)parent; (void)app; return ENGINE_OK; }
int32_t CaltanorShowMdiPropertySetupExplicit(void *parent, CaltanorApplicationDataTypeRec *app) { (void)parent; (void)app; return ENGINE_OK; }

int32_t CaltanorHandleLogFileOutputExplicit(CaltanorApplicationDataTypeRec *app, uint8_t useLogFile)
{
    app->RedirectErrors = useLogFile ? 1 : 0;
    return ENGINE_OK;
}

/* ---- object access ---- */
typedef struct AccessSide { void *window; } AccessSide;

static void clear_name_table(CaltanorObjectAccess *access)
{
    void *table = access->objectNameTableRef;
    uint32_t n = container_size(table);
    aeg(table);
    for (uint32_t i = 0; i < n; i++) {
        CaltanorObjectReference *ref = aei(table);
        if (ref) {
            free(ref->name);
            delete(ref);
        }
        aeh(table);
    }
    container_clear(table);
    free(access->CaltanorObjectModelName);
    access->CaltanorObjectModelName = NULL;
}

CaltanorObjectAccess *ConstructCaltanorObjectAccess(CaltanorObjectAccess *access)
{
    access->objectNameTableRef = CaltanorContainerObject_CaltanorContainerObject(new(8));
    access->CaltanorObjectModelName = NULL;
    return access;
}

void DestructCaltanorObjectAccess(CaltanorObjectAccess *access)
{
    clear_name_table(access);
    CaltanorContainerObject_Destroy(access->objectNameTableRef);
    delete(access->objectNameTableRef);
    access->objectNameTableRef = NULL;
}

CaltanorObjectReference *ConstructCaltanorObjectReference(CaltanorObjectReference *ref)
{
    ref->name = NULL;
    ref->type = 50; /* CmitypeNone */
    ref->objectPointerHasChanged = 0;
    return ref;
}

/* The name table of all objects of the model, each with its name and type. */
int32_t CaltanorObjectAccess_CaltanorCollectAllObjects(CaltanorObjectAccess *access)
{
    clear_name_table(access);
    for (int32_t i = 0; i < model_count; i++) {
        CaltanorObjectReference *ref = ConstructCaltanorObjectReference(new(sizeof(CaltanorObjectReference)));
        ref->name = dup_text16(model_objects[i].name);
        ref->type = model_objects[i].type;
        container_append(access->objectNameTableRef, ref, (uint32_t)ref->type);
    }
    access->CaltanorObjectModelName = dup_text16(model_name);
    return ENGINE_OK;
}

int32_t CaltanorObjectAccess_CaltanorConnectWindow(CaltanorObjectAccess *access, void *window)
{
    ((AccessSide *)sidecar(access, sizeof(AccessSide)))->window = window;
    return ENGINE_OK;
}

int32_t CaltanorObjectAccess_CaltanorExtractCurrentObjectReference(CaltanorObjectAccess *access, CaltanorObjectReference *ref)
{
    (void)access;
    if (model_current < 0 || model_current >= model_count)
        return ENGINE_OK;
    free(ref->name);
    ref->name = dup_text16(model_objects[model_current].name);
    ref->type = model_objects[model_current].type;
    return ENGINE_OK;
}
