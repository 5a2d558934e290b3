/* Stand-in for the CAD engine (CALTANORInterface): the data that the stand-in keeps beside every
 * drawable record, and the coordinate helpers that the geometry records share. */
#ifndef CALTANOR_GEOM_H
#define CALTANOR_GEOM_H
#include "standin.h"

typedef struct GeoSide {
    CALTANOR_COLOR_INFO_REC pushed;
    int32_t linePattern;
    uint32_t displayList;
    RECT_3D_record box;
    CALTANOR_POINT_STRUCT_REC corners[8], center;
    void *extCs;
    void *positionInfo;          /* container record (8 bytes) of the position infos */
} GeoSide;

GeoSide *geo_side(const void *record);
void geo_set_box(void *record, const double lo[3], const double hi[3]);
void *geo_position_info(void *record);

/* Directions of EnumTransformDirection: Up maps a coordinate system's local values to world
 * values, Down maps world values into it. */
#define DIR_UP 2436
#define DIR_DOWN 2437

/* 4x4 matrices, row by row: the identity, and out = a * b (out may be a or b). */
void mat_identity(double m[16]);
void mat_mul(const double a[16], const double b[16], double out[16]);

/* A point record's world coordinates. */
double *point_xyz(void *point);
/* A coordinate system's 4x4 matrix (column-major, as OpenGL): local to world; NULL is the world. */
const double *ucs_matrix(void *ucs);
void ucs_apply(void *ucs, int32_t dir, const double in[3], double out[3]);
void ucs_apply_vector(void *ucs, int32_t dir, const double in[3], double out[3]);
#endif
