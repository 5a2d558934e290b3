/* Stand-in for the CAD engine (CALTANORInterface): data records. Layers (kept by number),
 * attributes, variables with tolerances and allowances, dialog results, tables with column
 * definitions, rows and cells, and cursors on tables. It keeps what it is given and hands it
 * back; it reads no database and shows no dialog. */
#include "standin.h"
#include <math.h>

void *hatch_new(void);

#define ENGINE_MISSING_ARGUMENT 3628
#define ENGINE_INVALID_ARGUMENTS 3630

/* ---- layers ---- */
typedef struct LayerRecord {
    CALTANOR_COLOR_INFO_REC color;
    int32_t lineStyle;
    uint8_t _pad24[12];
    float lineWidth;
    uint8_t visible;
    uint8_t selectable;
    uint8_t _pad42[2];
    int32_t entCount;
    uint8_t override;
    uint8_t _pad_end[3];
} LayerRecord;
_Static_assert(offsetof(LayerRecord, lineWidth) == 36, "LayerRecord");
_Static_assert(offsetof(LayerRecord, visible) == 40, "LayerRecord");
_Static_assert(offsetof(LayerRecord, selectable) == 41, "LayerRecord");
_Static_assert(offsetof(LayerRecord, entCount) == 44, "LayerRecord");
_Static_assert(offsetof(LayerRecord, override) == 48, "LayerRecord");
_Static_assert(sizeof(LayerRecord) == 52, "LayerRecord");

void *CaltanorLayerObject__CaltanorLayerObject(LayerRecord *l)
{
    memset(l, 0, sizeof *l);
    l->color = (CALTANOR_COLOR_INFO_REC){ COL_BLACK, 0, 0, 0, 1 };
    l->lineStyle = LINE_CONT;
    l->lineWidth = 1.0f;
    l->visible = l->selectable = 1;
    layer_register(l);
    return l;
}
void CaltanorLayerObject_Destroy(LayerRecord *l) { layer_unregister(l); }

/* A copy takes the settings; the entities stay on their layer. */
int32_t CaltanorLayerObject_CreateCopy(LayerRecord *l, LayerRecord *copy)
{
    if (copy == NULL)
        return ENGINE_MISSING_ARGUMENT;
    int32_t count = copy->entCount;
    *copy = *l;
    copy->entCount = count;
    return ENGINE_OK;
}

void CaltanorLayerObject_SetLineStyle(LayerRecord *l, int32_t style) { l->lineStyle = style; }
int32_t CaltanorLayerObject_GetLineStyle(LayerRecord *l) { return l->lineStyle; }

void CaltanorLayerObject_SetColorIndex(LayerRecord *l, int32_t index) { color_index_set(&l->color, index); }
int32_t CaltanorLayerObject_GetColorIndex(LayerRecord *l) { return l->color._colIndex; }

int32_t CaltanorLayerObject_SetOGLColor(LayerRecord *l, float r, float g, float b) { return color_ogl_set(&l->color, r, g, b); }
int32_t CaltanorLayerObject_SetRGBColor(LayerRecord *l, uint8_t r, uint8_t g, uint8_t b)
{
    return CaltanorLayerObject_SetOGLColor(l, r / 255.0f, g / 255.0f, b / 255.0f);
}
float CaltanorLayerObject_GetRedValue(LayerRecord *l) { return l->color._oglRed; }
float CaltanorLayerObject_GetGreenValue(LayerRecord *l) { return l->color._oglGreen; }
float CaltanorLayerObject_GetBlueValue(LayerRecord *l) { return l->color._oglBlue; }
uint8_t CaltanorLayerObject_GetRGB_RED(LayerRecord *l) { return color_byte(l->color._oglRed); }
uint8_t CaltanorLayerObject_GetRGB_GREEN(LayerRecord *l) { return color_byte(l->color._oglGreen); }
uint8_t CaltanorLayerObject_GetRGB_BLUE(LayerRecord *l) { return color_byte(l->color._oglBlue); }

/* ---- attributes: a 40-byte record that holds no pointers ---- */
#define ATTRIBUTE_SIZE 40
void *CaltanorAttributeObject_CaltanorAttributeObject(void *a) { memset(a, 0, ATTRIBUTE_SIZE); return a; }
void CaltanorAttributeObject_destructor(void *a) { (void)a; }
int32_t CaltanorAttributeObject_CreateCopy(void *a, void *copy)
{
    if (copy == NULL)
        return ENGINE_MISSING_ARGUMENT;
    memcpy(copy, a, ATTRIBUTE_SIZE);
    return ENGINE_OK;
}

/* ---- variables: a value with upper and lower tolerance (signed deviations) and two allowances ---- */
typedef struct VariableRecord {
    uint8_t _pad0[8];
    double value, upperTol, lowerTol, allowance1, allowance2;
    uint8_t _pad_end[8];
} VariableRecord;
_Static_assert(offsetof(VariableRecord, value) == 8, "VariableRecord");
_Static_assert(offsetof(VariableRecord, allowance2) == 40, "VariableRecord");
_Static_assert(sizeof(VariableRecord) == 0x38, "VariableRecord");

/* EnumToleranceType: where in its tolerance field the value is taken; EnumAllowanceType. */
enum { TOL_BASIC = 1, TOL_UPPER = 2, TOL_LOWER = 3, TOL_MIDDLE = 4 };
enum { ALLOWANCE_0 = 1, ALLOWANCE_1 = 2, ALLOWANCE_2 = 3 };

void *bif_6(VariableRecord *v, double value, double utol, double ltol, double a1, double a2)
{
    memset(v, 0, sizeof *v);
    v->value = value; v->upperTol = utol; v->lowerTol = ltol; v->allowance1 = a1; v->allowance2 = a2;
    return v;
}
void *bif_2(VariableRecord *v, double value) { return bif_6(v, value, 0, 0, 0, 0); }
void *bif(VariableRecord *v) { return bif_6(v, 0, 0, 0, 0, 0); }
void big(VariableRecord *v) { (void)v; }
int32_t bik(VariableRecord *v, VariableRecord *copy)
{
    if (copy == NULL)
        return ENGINE_MISSING_ARGUMENT;
    *copy = *v;
    return ENGINE_OK;
}

/* The shift of the value to the chosen point of its tolerance field. */
static double tolerance_shift(VariableRecord *v, int32_t type)
{
    switch (type) {
    case TOL_UPPER: return v->upperTol;
    case TOL_LOWER: return v->lowerTol;
    case TOL_MIDDLE: return (v->upperTol + v->lowerTol) / 2;
    default: return 0;
    }
}
/* Upper and lower deviation seen from that point. */
double bii(VariableRecord *v, int32_t type) { return v->upperTol - tolerance_shift(v, type); }
double bij(VariableRecord *v, int32_t type) { return v->lowerTol - tolerance_shift(v, type); }
double bih(VariableRecord *v, int32_t type, int32_t allowance)
{
    double a = allowance == ALLOWANCE_1 ? v->allowance1 : allowance == ALLOWANCE_2 ? v->allowance2 : 0;
    return v->value + tolerance_shift(v, type) + a;
}

/* ---- dialogs: the engine makes them; the result lives at 0x58 ---- */
#define DIALOG_SIZE 0x60
void ail(void *dialog) { (void)dialog; }
int32_t ais(void *dialog, void *copy)
{
    if (copy == NULL)
        return ENGINE_MISSING_ARGUMENT;
    memcpy(copy, dialog, DIALOG_SIZE);
    return ENGINE_OK;
}

/* ---- column definitions: the error number at 0xc ---- */
#define COLDEF_SIZE 0x10
#define COLDEF_TYPE 34
void *CaltanorColumnDefObject_CaltanorColumnDefObject(void *c) { memset(c, 0, COLDEF_SIZE); return c; }
void CaltanorColumnDefObject_destructor(void *c) { (void)c; }

/* ---- tables: rows x columns of cells (text), and the table's own column definitions ---- */
typedef struct TableRecord {
    int32_t errVal;
    int32_t rows;
    int32_t cols;
    uint8_t _pad_end[16];
} TableRecord;
_Static_assert(sizeof(TableRecord) == sizeof(CaltanorTableObject), "TableRecord");
_Static_assert(offsetof(TableRecord, errVal) == offsetof(CaltanorTableObject, errVal), "TableRecord");

typedef struct TableSide {
    char **cells;                 /* rows * cols, NULL = empty */
    void *colDefs;                /* container record (8 bytes) of the table's column definitions */
} TableSide;

static TableSide *table_side(TableRecord *t) { return sidecar(t, sizeof(TableSide)); }

static int32_t table_status(TableRecord *t, int32_t status) { t->errVal = status; return status; }

static void cells_free(TableRecord *t)
{
    TableSide *s = table_side(t);
    for (int32_t i = 0; s->cells && i < t->rows * t->cols; i++)
        free(s->cells[i]);
    free(s->cells);
    s->cells = NULL;
}

static void coldefs_free(TableRecord *t)
{
    TableSide *s = table_side(t);
    if (s->colDefs == NULL)
        return;
    aeg(s->colDefs);
    for (uint32_t i = 0; i < aef(s->colDefs); i++, aeh(s->colDefs))
        delete(aei(s->colDefs));
    container_clear(s->colDefs);
}

/* A table of the given size; its column definitions are copies of the given ones or new ones. */
static int32_t table_define(TableRecord *t, int32_t rows, int32_t cols, void *fromColDefs)
{
    if (rows < 0 || cols <= 0)
        return table_status(t, ENGINE_INVALID_ARGUMENTS);
    TableSide *s = table_side(t);
    cells_free(t);
    coldefs_free(t);
    if (s->colDefs == NULL)
        s->colDefs = CaltanorContainerObject_CaltanorContainerObject(new(8));
    if (fromColDefs)
        aeg(fromColDefs);
    for (int32_t c = 0; c < cols; c++) {
        void *def = new(COLDEF_SIZE);
        if (fromColDefs) {
            memcpy(def, aei(fromColDefs), COLDEF_SIZE);
            aeh(fromColDefs);
        } else {
            CaltanorColumnDefObject_CaltanorColumnDefObject(def);
        }
        container_append(s->colDefs, def, COLDEF_TYPE);
    }
    t->rows = rows;
    t->cols = cols;
    s->cells = calloc((size_t)rows * cols + 1, sizeof(char *));
    return table_status(t, ENGINE_OK);
}

void *CreateCaltanorTableObject(TableRecord *t) { memset(t, 0, sizeof *t); return t; }
void *CreateCaltanorTableObject_3(TableRecord *t, int32_t rows, int32_t cols)
{
    CreateCaltanorTableObject(t);
    table_define(t, rows, cols, NULL);
    return t;
}

int32_t DefineCaltanorTableObjectDirect(TableRecord *t, int32_t rows, int32_t cols) { return table_define(t, rows, cols, NULL); }

int32_t DefineCaltanorTableObjectFromColumns(TableRecord *t, void *list)
{
    if (list == NULL)
        return table_status(t, ENGINE_MISSING_ARGUMENT);
    int32_t cols = 0;
    aeg(list);
    for (uint32_t i = 0; i < aef(list); i++, aeh(list))
        if (aej(list) != COLDEF_TYPE || aei(list) == NULL)
            return table_status(t, ENGINE_INVALID_ARGUMENTS);
        else
            cols++;
    return table_define(t, 0, cols, list);
}

int32_t AddCaltanorTableObjectRow(TableRecord *t)
{
    if (t->cols <= 0)
        return table_status(t, ENGINE_INVALID_ARGUMENTS);
    TableSide *s = table_side(t);
    s->cells = realloc(s->cells, ((size_t)(t->rows + 1) * t->cols + 1) * sizeof(char *));
    memset(&s->cells[t->rows * t->cols], 0, t->cols * sizeof(char *));
    t->rows++;
    return table_status(t, ENGINE_OK);
}

/* Clear empties every cell; Truncate removes the rows. Both keep the columns. */
int32_t ClearCaltanorTableObject(TableRecord *t)
{
    TableSide *s = table_side(t);
    for (int32_t i = 0; s->cells && i < t->rows * t->cols; i++) {
        free(s->cells[i]);
        s->cells[i] = NULL;
    }
    return table_status(t, ENGINE_OK);
}
int32_t TruncateCaltanorTableObject(TableRecord *t)
{
    ClearCaltanorTableObject(t);
    t->rows = 0;
    return table_status(t, ENGINE_OK);
}

int32_t GetCaltanorTableObjectRows(TableRecord *t) { return t->rows; }
int32_t GetCaltanorTableObjectCols(TableRecord *t) { return t->cols; }

void *GetCaltanorTableColDefs(TableRecord *t)
{
    TableSide *s = table_side(t);
    if (s->colDefs == NULL)
        s->colDefs = CaltanorContainerObject_CaltanorContainerObject(new(8));
    return s->colDefs;
}

void DestroyCaltanorTableObject(TableRecord *t)
{
    TableSide *s = table_side(t);
    cells_free(t);
    coldefs_free(t);
    if (s->colDefs) {
        CaltanorContainerObject_Destroy(s->colDefs);
        delete(s->colDefs);
        s->colDefs = NULL;
    }
    t->rows = t->cols = 0;
}
void DeleteCaltanorTableObject(TableRecord *t) { delete(t); }

static const char *cell(TableRecord *t, int32_t row, int32_t col)
{
    if (t == NULL || row < 0 || row >= t->rows || col < 0 || col >= t->cols)
        return NULL;
    const char *v = table_side(t)->cells[row * t->cols + col];
    return v ? v : "";
}

/* ---- cursors: a table and a row (counted from 0), the error number at 0xc ---- */
typedef struct CursorRecord {
    TableRecord *table;
    int32_t row;
    int32_t errVal;
} CursorRecord;
_Static_assert(offsetof(CursorRecord, errVal) == 0xc, "CursorRecord");

static int32_t cursor_status(CursorRecord *c, int32_t status) { c->errVal = status; return status; }

void *CaltanorCursorObject_CaltanorCursorObject(CursorRecord *c) { memset(c, 0, sizeof *c); return c; }
void CaltanorCursorObject_destructor(CursorRecord *c) { (void)c; }

int32_t CaltanorCursorObject_Move(CursorRecord *c, int32_t row)
{
    if (c->table == NULL)
        return cursor_status(c, ENGINE_MISSING_ARGUMENT);
    if (row < 0 || row >= c->table->rows)
        return cursor_status(c, ENGINE_INVALID_ARGUMENTS);
    c->row = row;
    return cursor_status(c, ENGINE_OK);
}

int32_t CaltanorCursorObject_DefineOnTable(CursorRecord *c, TableRecord *t, int32_t row)
{
    if (t == NULL)
        return cursor_status(c, ENGINE_MISSING_ARGUMENT);
    c->table = t;
    c->row = 0;
    return CaltanorCursorObject_Move(c, row);
}

void *CaltanorCursorObject_CaltanorCursorObject_3(CursorRecord *c, TableRecord *t, int32_t row)
{
    CaltanorCursorObject_CaltanorCursorObject(c);
    CaltanorCursorObject_DefineOnTable(c, t, row);
    return c;
}

int32_t CaltanorCursorObject_GetRowNumber(CursorRecord *c) { return c->row; }
void *CaltanorCursorObject_GetCellValue(CursorRecord *c, int32_t col) { return (void *)cell(c->table, c->row, col); }

/* ---- what only the engine makes, for callers (tests) to fetch as they would from it ---- */

/* A table that the engine made and filled (from a database or a user-defined object): rows x
 * cols cells with the given texts, row by row. */
void *StandIn_TableOfTexts(int32_t rows, int32_t cols, const char **texts)
{
    TableRecord *t = CreateCaltanorTableObject(new(sizeof(TableRecord)));
    if (table_define(t, rows, cols, NULL) == ENGINE_OK)
        for (int32_t i = 0; texts && i < rows * cols; i++)
            if (texts[i])
                table_side(t)->cells[i] = memcpy(malloc(strlen(texts[i]) + 1), texts[i], strlen(texts[i]) + 1);
    return t;
}

/* A user-defined object that the engine made with one new result record of the given type:
 * a hatch (5) among its internal results, a dialog (0x25) among its exported results. */
#define UDO_SIZE 0x200
#define UDO_EXPORTED_RESULTS 0x1d4
#define UDO_INTERNAL_RESULTS 0x1dc
void *StandIn_UdoWithResult(int32_t type)
{
    char *udo = new(UDO_SIZE);
    visual_init(udo, 11);
    if (type == 5)
        container_append(udo + UDO_INTERNAL_RESULTS, hatch_new(), 5);
    else if (type == 0x25)
        container_append(udo + UDO_EXPORTED_RESULTS, new(DIALOG_SIZE), 0x25);
    return udo;
}
