/* Stand-in for the CAD engine (CALTANORInterface): the UI overlay controls (buttons, images,
 * texts) that the engine draws over its view. It draws nothing: a control keeps its position,
 * size, kind, mask, activation and font, and has no OpenGL resources until it would be drawn. */
#include "standin.h"
#include "geom.h"

enum { BUTTON_PUSH = 1, MASK_NONE = 1704 };

typedef struct UiSide {
    uint16_t x, y, z, width, height;
    int32_t buttonType, mask;
    uint8_t activated;
    void *font;
    CALTANOR_POINT_STRUCT_REC center;
} UiSide;

static UiSide *ui_of(void *control) { return sidecar(control, sizeof(UiSide)); }

static void *ui_make(void *control, int32_t type, void *font)
{
    visual_init(control, type);
    ((CaltanorVisualObject *)control)->visualType = VISUAL_UICONTROL;
    UiSide *u = ui_of(control);
    u->buttonType = BUTTON_PUSH;
    u->mask = MASK_NONE;
    u->font = font;
    return control;
}

void *CaltanorUiButtonObjectF(void *c) { return ui_make(c, TYPE_UI_BUTTON, NULL); }
void *CaltanorUiImageObjectF(void *c) { return ui_make(c, TYPE_UI_BITMAP, NULL); }
void *CaltanorUiTextObjectF(void *c, void *font) { return ui_make(c, TYPE_UI_TEXT, font); }

/* The engine makes its fonts; a test gets one here as a caller of the engine would. */
void *StandInUiFont(void) { return new(64); }

/* OpenGL resources (textures, display lists) are made while drawing; the stand-in has none to free. */
void CaltanorUiControlObjectDeleteOpenGLRessourcesF(void *c) { geo_side(c)->displayList = 0; }
void CaltanorUiButtonObjectDeleteOpenGLRessourcesF(void *c) { CaltanorUiControlObjectDeleteOpenGLRessourcesF(c); }
void CaltanorUiImageObjectDeleteOpenGLRessourcesF(void *c) { CaltanorUiControlObjectDeleteOpenGLRessourcesF(c); }
void CaltanorUiButtonObjectDestructF(void *c) { CaltanorUiControlObjectDeleteOpenGLRessourcesF(c); }
void CaltanorUiImageObjectDestructF(void *c) { CaltanorUiControlObjectDeleteOpenGLRessourcesF(c); }
void CaltanorUiTextObjectDestructF(void *c) { CaltanorUiControlObjectDeleteOpenGLRessourcesF(c); }

uint16_t CaltanorUiControlObjectXF(void *c) { return ui_of(c)->x; }
uint16_t CaltanorUiControlObjectYF(void *c) { return ui_of(c)->y; }
uint16_t CaltanorUiControlObjectZF(void *c) { return ui_of(c)->z; }
uint16_t CaltanorUiControlObjectWidthF(void *c) { return ui_of(c)->width; }
uint16_t CaltanorUiControlObjectHeightF(void *c) { return ui_of(c)->height; }
void CaltanorUiControlObjectSetXF(void *c, uint16_t v) { ui_of(c)->x = v; }
void CaltanorUiControlObjectSetYF(void *c, uint16_t v) { ui_of(c)->y = v; }
void CaltanorUiControlObjectSetZF(void *c, uint16_t v) { ui_of(c)->z = v; }
void CaltanorUiControlObjectSetWidthF(void *c, uint16_t v) { ui_of(c)->width = v; }
void CaltanorUiControlObjectSetHeightF(void *c, uint16_t v) { ui_of(c)->height = v; }
int32_t CaltanorUiControlObjectTypeF(void *c) { return ((CaltanorVisualObject *)c)->type; }

/* Back to a new control of its kind: no position or size, not activated, default colour. */
void CaltanorUiControlObjectResetF(void *c)
{
    CaltanorVisualObject *v = c;
    uint32_t layer = v->_layer;
    void *font = ui_of(c)->font;
    CaltanorUiControlObjectDeleteOpenGLRessourcesF(c);
    memset(ui_of(c), 0, sizeof(UiSide));
    v->_highLighted = 0;
    v->_colorInfo = (CALTANOR_COLOR_INFO_REC){ 0 };
    ui_make(c, v->type, font);
    v->_layer = layer;
}

/* The centre of the control's rectangle (upper left X, Y, its width and height) at its Z. */
CALTANOR_POINT_STRUCT_REC *CaltanorUiControlObjectBdryCenterPointF(void *c)
{
    UiSide *u = ui_of(c);
    u->center.X = u->x + u->width / 2.0;
    u->center.Y = u->y + u->height / 2.0;
    u->center.Z = u->z;
    return &u->center;
}

int32_t CaltanorUiButtonObjectTypeF(void *c) { return ui_of(c)->buttonType; }
int32_t CaltanorUiButtonObjectMaskF(void *c) { return ui_of(c)->mask; }
int32_t CaltanorUiImageObjectMaskF(void *c) { return ui_of(c)->mask; }
uint8_t CaltanorUiButtonObjectActivatedF(void *c) { return ui_of(c)->activated; }
void CaltanorUiButtonObjectSetActivatedF(void *c, uint8_t on) { ui_of(c)->activated = on; }
