/* Stand-in for the CAD engine (CALTANORInterface): the shader that a solid or a render mesh
 * (grep) is drawn with. The link is kept by shader.c (ogl_shader_attach), which also keeps the
 * shader instance's list of drawn objects. */
#include "standin.h"

void ogl_shader_attach(void *object, uint32_t type, void *shader);
void *ogl_shader_of(void *object);

void SetOglShader(void *solid, void *shader) { ogl_shader_attach(solid, TYPE_SOLID, shader); }
void *GetOglShader(void *solid) { return ogl_shader_of(solid); }
void CaltanorGrepObject_OglShader_1(void *grep, void *shader) { ogl_shader_attach(grep, TYPE_GREP, shader); }
void *CaltanorGrepObject_OglShader(void *grep) { return ogl_shader_of(grep); }
