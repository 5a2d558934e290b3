/* Stand-in for the CAD engine (CALTANORInterface): the entry points whose work the stand-in
 * leaves out to the engine (curves it computes, drawing, export data): they change nothing and
 * return the engine's status 0. */
#include "standin.h"

int32_t CaltanorCurveObject_DefineAsEllipticCurve(void* p0, void* p1, void* p2, double p3, double p4, double p5) { return 0; }
int32_t CaltanorCurveObject_DefineAsOffsetCurve(void* p0, void* p1, void* p2, double p3) { return 0; }
int32_t CaltanorCurveObject_DefineFromSolidEdges(void* p0, void* p1, void* p2, void* p3, void* p4) { return 0; }
int32_t CaltanorCurveObject_DefineFromUcsSection(void* p0, void* p1, void* p2, void* p3, void* p4) { return 0; }
uint32_t CaltanorHatchObject_GetNrOfNormals(void* p0) { return 0; }
uint32_t CaltanorHatchObject_GetNrOfTriang(void* p0) { return 0; }
int32_t CaltanorSolidObjectGenerateExportData(void* p0) { return 0; }
void CaltanorVertexObjectDestructF(void* p0) {  }
void DeleteCaltanorMeshFacetObject(void* p0) {  }
void DeleteCaltanorMeshVertexObject(void* p0) {  }
void DestroyCaltanorMeshFacetObject(void* p0) {  }
void DestroyCaltanorMeshVertexObject(void* p0) {  }
int32_t DrawCaltanorMeshFacet(void* p0) { return 0; }
int32_t DrawCaltanorMeshVertex(void* p0, float p1) { return 0; }
int32_t DrawVertexF(void* p0, float p1) { return 0; }
int32_t P_DrawPnt(void* p0) { return 0; }
int32_t agf(void* p0) { return 0; }
int32_t aku(void* p0) { return 0; }
int32_t ati(void* p0, void* p1, void* p2, int32_t p3, void* p4, int32_t p5) { return 0; }
int32_t atj(void* p0, void* p1, void* p2, void* p3, int32_t p4) { return 0; }
int32_t atk(void* p0, void* p1, void* p2, double p3, double p4, int32_t p5) { return 0; }
int32_t atl(void* p0, void* p1, void* p2, double p3, int32_t p4, void* p5, double p6, int32_t p7, int32_t p8) { return 0; }
int32_t atm(void* p0, void* p1, void* p2, double p3, int32_t p4, void* p5, double p6, int32_t p7) { return 0; }
int32_t bgm(void* p0) { return 0; }
void aum(void* p0) {  }
int32_t aun(void* p0) { return 0; }
