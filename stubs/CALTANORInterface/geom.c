/* Stand-in for the CAD engine (CALTANORInterface): points and coordinate systems (UCS). A point
 * keeps its world coordinates; a coordinate system keeps its matrix. Points given in a
 * coordinate system are mapped to world values with that matrix. */
#include "geom.h"
#include <math.h>

/* ---- 4x4 matrices, row-major, local to world ---- */
void mat_identity(double m[16]) { memset(m, 0, 16 * sizeof(double)); m[0] = m[5] = m[10] = m[15] = 1; }

void mat_mul(const double a[16], const double b[16], double out[16])
{
    double r[16];
    for (int i = 0; i < 4; i++)
        for (int j = 0; j < 4; j++) {
            r[i * 4 + j] = 0;
            for (int k = 0; k < 4; k++)
                r[i * 4 + j] += a[i * 4 + k] * b[k * 4 + j];
        }
    memcpy(out, r, sizeof r);
}

/* Rotation about X, then Y, then Z (degrees), then the move to (x, y, z). */
static void mat_pose(double m[16], double x, double y, double z, double ax, double ay, double az)
{
    double rx[16], ry[16], rz[16];
    mat_identity(rx); mat_identity(ry); mat_identity(rz);
    double a = ax * PI / 180, b = ay * PI / 180, c = az * PI / 180;
    rx[5] = cos(a); rx[6] = -sin(a); rx[9] = sin(a); rx[10] = cos(a);
    ry[0] = cos(b); ry[2] = sin(b); ry[8] = -sin(b); ry[10] = cos(b);
    rz[0] = cos(c); rz[1] = -sin(c); rz[4] = sin(c); rz[5] = cos(c);
    mat_mul(rz, ry, m);
    mat_mul(m, rx, m);
    m[3] = x; m[7] = y; m[11] = z;
}

/* Inverse of a rotation (times a uniform scale) and a move. */
static void mat_invert(const double m[16], double out[16])
{
    double s2 = m[0] * m[0] + m[4] * m[4] + m[8] * m[8];
    double r[16];
    mat_identity(r);
    for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
            r[i * 4 + j] = m[j * 4 + i] / (s2 ? s2 : 1);
    for (int i = 0; i < 3; i++)
        r[i * 4 + 3] = -(r[i * 4] * m[3] + r[i * 4 + 1] * m[7] + r[i * 4 + 2] * m[11]);
    memcpy(out, r, sizeof r);
}

static void mat_transpose(const double m[16], double out[16])
{
    for (int i = 0; i < 4; i++)
        for (int j = 0; j < 4; j++)
            out[j * 4 + i] = m[i * 4 + j];
}

/* ---- coordinate systems ---- */
typedef struct { double m[16], inv[16], gl[16], glinv[16], scale; uint8_t displayType; } Ucs;

static Ucs *ucs_of(void *ucs)
{
    Ucs *u = sidecar(ucs, sizeof(Ucs));
    if (u->scale == 0) { mat_identity(u->m); u->scale = 1; }
    return u;
}

const double *ucs_matrix(void *ucs) { return ucs ? ucs_of(ucs)->m : NULL; }

void ucs_apply(void *ucs, int32_t dir, const double in[3], double out[3])
{
    double m[16], p[3] = { in[0], in[1], in[2] };
    if (ucs == NULL) { memcpy(out, p, sizeof p); return; }
    if (dir == DIR_DOWN) mat_invert(ucs_of(ucs)->m, m); else memcpy(m, ucs_of(ucs)->m, sizeof m);
    for (int i = 0; i < 3; i++)
        out[i] = m[i * 4] * p[0] + m[i * 4 + 1] * p[1] + m[i * 4 + 2] * p[2] + m[i * 4 + 3];
}

void ucs_apply_vector(void *ucs, int32_t dir, const double in[3], double out[3])
{
    double zero[3] = { 0, 0, 0 }, o[3], p[3];
    ucs_apply(ucs, dir, zero, o);
    ucs_apply(ucs, dir, in, p);
    for (int i = 0; i < 3; i++) out[i] = p[i] - o[i];
}

static void ucs_set(void *ucs, void *ref, const double local[16])
{
    Ucs *u = ucs_of(ucs);
    if (ref) mat_mul(ucs_of(ref)->m, local, u->m); else memcpy(u->m, local, sizeof u->m);
}

void *U_Construct(void *ucs) { visual_init(ucs, TYPE_UCS); ucs_of(ucs); return ucs; }
void U_Destruct(void *ucs) { sidecar_free(ucs); }
void U_Reset(void *ucs) { Ucs *u = ucs_of(ucs); mat_identity(u->m); u->scale = 1; }
void U_Update(void *ucs) { (void)ucs_of(ucs); }
double U_X(void *ucs) { return ucs_of(ucs)->m[3]; }
double U_Y(void *ucs) { return ucs_of(ucs)->m[7]; }
double U_Z(void *ucs) { return ucs_of(ucs)->m[11]; }
double U_UcsScale(void *ucs) { return ucs_of(ucs)->scale; }
uint16_t U_DisplayType(void *ucs) { return ucs_of(ucs)->displayType; }
void U_Set_DisplayType(void *ucs, uint8_t t) { ucs_of(ucs)->displayType = t; }
double *U_TransMatrix(void *ucs) { return ucs_of(ucs)->m; }
double *U_InvMatrix(void *ucs) { Ucs *u = ucs_of(ucs); mat_invert(u->m, u->inv); return u->inv; }
double *U_GLTransMatrix(void *ucs) { Ucs *u = ucs_of(ucs); mat_transpose(u->m, u->gl); return u->gl; }
double *U_GLInvMatrix(void *ucs) { Ucs *u = ucs_of(ucs); mat_invert(u->m, u->inv); mat_transpose(u->inv, u->glinv); return u->glinv; }

int32_t U_DefineAsUcs3D(void *ucs, void *ref, double x, double y, double z, double ax, double ay, double az)
{
    double m[16];
    mat_pose(m, x, y, z, ax, ay, az);
    ucs_set(ucs, ref, m);
    ucs_of(ucs)->scale = 1;
    return ENGINE_OK;
}

int32_t U_DefineAsUcs2D(void *ucs, void *ref, double x, double y, double zAngle, double scale)
{
    double m[16];
    mat_pose(m, x, y, 0, 0, 0, zAngle);
    for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
            m[i * 4 + j] *= scale;
    ucs_set(ucs, ref, m);
    ucs_of(ucs)->scale = scale;
    return ENGINE_OK;
}

int32_t U_DefineAsUcsOnPoint(void *ucs, void *ref, void *point)
{
    double m[16];
    const double *p = point_xyz(point);
    mat_identity(m);
    if (ref) memcpy(m, ucs_of(ref)->m, sizeof m);
    m[3] = p[0]; m[7] = p[1]; m[11] = p[2];
    ucs_set(ucs, NULL, m);
    return ENGINE_OK;
}

/* Origin at the first point, X towards the second, XY plane through the third. */
int32_t U_DefineAsUcsOn3Points(void *ucs, void *p1, void *p2, void *p3)
{
    const double *o = point_xyz(p1), *a = point_xyz(p2), *b = point_xyz(p3);
    double x[3], v[3], z[3], y[3], m[16];
    for (int i = 0; i < 3; i++) { x[i] = a[i] - o[i]; v[i] = b[i] - o[i]; }
    z[0] = x[1] * v[2] - x[2] * v[1]; z[1] = x[2] * v[0] - x[0] * v[2]; z[2] = x[0] * v[1] - x[1] * v[0];
    double lx = sqrt(x[0] * x[0] + x[1] * x[1] + x[2] * x[2]), lz = sqrt(z[0] * z[0] + z[1] * z[1] + z[2] * z[2]);
    if (lx == 0 || lz == 0)
        return 1;
    for (int i = 0; i < 3; i++) { x[i] /= lx; z[i] /= lz; }
    y[0] = z[1] * x[2] - z[2] * x[1]; y[1] = z[2] * x[0] - z[0] * x[2]; y[2] = z[0] * x[1] - z[1] * x[0];
    mat_identity(m);
    for (int i = 0; i < 3; i++) { m[i * 4] = x[i]; m[i * 4 + 1] = y[i]; m[i * 4 + 2] = z[i]; m[i * 4 + 3] = o[i]; }
    ucs_set(ucs, NULL, m);
    return ENGINE_OK;
}

int32_t U_ModifyByTranslation(void *ucs, double dx, double dy, double dz)
{
    Ucs *u = ucs_of(ucs);
    u->m[3] += dx; u->m[7] += dy; u->m[11] += dz;
    return ENGINE_OK;
}

/* Turns the system about its own axes, keeping its origin. */
int32_t U_ModifyByRotation(void *ucs, double ax, double ay, double az)
{
    Ucs *u = ucs_of(ucs);
    double r[16];
    mat_pose(r, 0, 0, 0, ax, ay, az);
    mat_mul(u->m, r, u->m);
    return ENGINE_OK;
}

int32_t U_SetBoundary(void *ucs)
{
    Ucs *u = ucs_of(ucs);
    double o[3] = { u->m[3], u->m[7], u->m[11] };
    geo_set_box(ucs, o, o);
    return ENGINE_OK;
}

/* A system transformed by another: its matrix mapped up or down through that system. */
int32_t U_Transform_4(void *ucs, void *by, void *result, int32_t dir)
{
    double m[16], t[16];
    if (by == NULL) { memcpy(ucs_of(result)->m, ucs_of(ucs)->m, sizeof m); return ENGINE_OK; }
    if (dir == DIR_DOWN) mat_invert(ucs_of(by)->m, t); else memcpy(t, ucs_of(by)->m, sizeof t);
    mat_mul(t, ucs_of(ucs)->m, m);
    memcpy(ucs_of(result)->m, m, sizeof m);
    return ENGINE_OK;
}
int32_t U_Transform(void *ucs, void *by, int32_t dir) { return U_Transform_4(ucs, by, ucs, dir); }
void *U_PositionInfo(void *ucs) { return geo_position_info(ucs); }

/* ---- points ---- */
typedef struct { double xyz[3]; uint8_t displayType; } Point;

double *point_xyz(void *point) { return ((Point *)sidecar(point, sizeof(Point)))->xyz; }

static int32_t point_set(void *point, void *ucs, double x, double y, double z)
{
    double in[3] = { x, y, z };
    ucs_apply(ucs, DIR_UP, in, point_xyz(point));
    return ENGINE_OK;
}

/* A point's coordinates seen in the given system. */
static void point_local(void *point, void *ucs, double out[3]) { ucs_apply(ucs, DIR_DOWN, point_xyz(point), out); }

void *P_Construct(void *p) { visual_init(p, TYPE_POINT); point_xyz(p); return p; }
void P_Destruct(void *p) { sidecar_free(p); }
double P_X(void *p) { return point_xyz(p)[0]; }
double P_Y(void *p) { return point_xyz(p)[1]; }
double P_Z(void *p) { return point_xyz(p)[2]; }
uint16_t P_DisplayType(void *p) { return ((Point *)sidecar(p, sizeof(Point)))->displayType; }
void P_Set_DisplayType(void *p, uint8_t t) { ((Point *)sidecar(p, sizeof(Point)))->displayType = t; }
void *P_PositionInfo(void *p) { return geo_position_info(p); }

int32_t P_SetBoundary(void *p) { geo_set_box(p, point_xyz(p), point_xyz(p)); return ENGINE_OK; }

int32_t P_DefineAsPnt2D(void *p, void *ucs, double x, double y) { return point_set(p, ucs, x, y, 0); }
int32_t P_DefineAsPnt3D(void *p, void *ucs, double x, double y, double z) { return point_set(p, ucs, x, y, z); }

int32_t P_DefineAsPntRel(void *p, void *ucs, void *from, double dx, double dy)
{
    double l[3];
    point_local(from, ucs, l);
    return point_set(p, ucs, l[0] + dx, l[1] + dy, l[2]);
}
int32_t P_DefineAsPntHor(void *p, void *ucs, void *from, double d) { return P_DefineAsPntRel(p, ucs, from, d, 0); }
int32_t P_DefineAsPntVer(void *p, void *ucs, void *from, double d) { return P_DefineAsPntRel(p, ucs, from, 0, d); }

/* Angle in degrees in the system's XY plane. */
int32_t P_DefineAsPntPolar(void *p, void *ucs, void *from, double angle, double dist)
{
    return P_DefineAsPntRel(p, ucs, from, dist * cos(angle * PI / 180), dist * sin(angle * PI / 180));
}

int32_t P_DefineAsPntBetween(void *p, void *ucs, void *a, void *b)
{
    (void)ucs;
    const double *pa = point_xyz(a), *pb = point_xyz(b);
    double *q = point_xyz(p);
    for (int i = 0; i < 3; i++) q[i] = (pa[i] + pb[i]) / 2;
    return ENGINE_OK;
}

/* X of the first point and Y of the second, in the given system. */
int32_t P_DefineAsPntRelXY(void *p, void *ucs, void *a, void *b)
{
    double la[3], lb[3];
    point_local(a, ucs, la);
    point_local(b, ucs, lb);
    return point_set(p, ucs, la[0], lb[1], la[2]);
}

int32_t P_Transform_4(void *p, void *ucs, void *result, int32_t dir)
{
    double out[3];
    ucs_apply(ucs, dir, point_xyz(p), out);
    memcpy(point_xyz(result), out, sizeof out);
    return ENGINE_OK;
}
int32_t P_Transform(void *p, void *ucs, int32_t dir) { return P_Transform_4(p, ucs, p, dir); }

/* ---- position infos of drawable records ---- */
void *geo_position_info(void *record) { return &geo_side(record)->positionInfo; }
