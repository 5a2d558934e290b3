/* Stand-in for the CAD engine (CALTANORInterface): matrix records (CaltanorMatrixObject). The
 * record keeps a 4x4 matrix row by row that maps local to world values, as a coordinate system's
 * matrix does (the move in the last column). Each operation is applied after the transform that
 * the matrix already holds (it multiplies from the left). Angles are in degrees. */
#include "geom.h"
#include <math.h>

#define NO_SOLUTION 1

double asl(void *l); double asn(void *l); double asp(void *l);
double asr(void *l); double ast(void *l); double asv(void *l);

static int32_t then(CaltanorMatrixObject *m, const double t[16]) { mat_mul(t, m->mat, m->mat); return ENGINE_OK; }

static void move(double t[16], double dx, double dy, double dz) { mat_identity(t); t[3] = dx; t[7] = dy; t[11] = dz; }

/* Rotation by an angle about an axis through a point (right hand about the axis' direction). */
static int32_t rotate_about(CaltanorMatrixObject *m, const double o[3], const double axis[3], double angle)
{
    double len = sqrt(axis[0] * axis[0] + axis[1] * axis[1] + axis[2] * axis[2]);
    if (len == 0)
        return NO_SOLUTION;
    double x = axis[0] / len, y = axis[1] / len, z = axis[2] / len;
    double c = cos(angle * PI / 180), s = sin(angle * PI / 180), t = 1 - c;
    double r[16] = {
        t * x * x + c,     t * x * y - s * z, t * x * z + s * y, 0,
        t * x * y + s * z, t * y * y + c,     t * y * z - s * x, 0,
        t * x * z - s * y, t * y * z + s * x, t * z * z + c,     0,
        0, 0, 0, 1 };
    double to[16], back[16];
    move(to, -o[0], -o[1], -o[2]);
    move(back, o[0], o[1], o[2]);
    mat_mul(r, to, r);
    mat_mul(back, r, r);
    return then(m, r);
}

static int32_t rotate_about_line(CaltanorMatrixObject *m, void *line, double angle)
{
    double o[3] = { asl(line), asn(line), asp(line) };
    double axis[3] = { asr(line) - o[0], ast(line) - o[1], asv(line) - o[2] };
    return rotate_about(m, o, axis, angle);
}

void *CreateCaltanorMatrixObject(CaltanorMatrixObject *m) { mat_identity(m->mat); return m; }
void DestroyCaltanorMatrixObject(CaltanorMatrixObject *m) { sidecar_free(m); }
void DeleteCaltanorMatrixObject(CaltanorMatrixObject *m) { delete(m); }
void ResetCaltanorMatrixObject(CaltanorMatrixObject *m) { mat_identity(m->mat); }

double GetCaltanorMatrixDx(CaltanorMatrixObject *m) { return m->mat[3]; }
double GetCaltanorMatrixDy(CaltanorMatrixObject *m) { return m->mat[7]; }
double GetCaltanorMatrixDz(CaltanorMatrixObject *m) { return m->mat[11]; }
/* The length that the matrix gives each unit axis. */
static double column(CaltanorMatrixObject *m, int j) { return sqrt(pow(m->mat[j], 2) + pow(m->mat[4 + j], 2) + pow(m->mat[8 + j], 2)); }
double GetCaltanorMatrixXScale(CaltanorMatrixObject *m) { return column(m, 0); }
double GetCaltanorMatrixYScale(CaltanorMatrixObject *m) { return column(m, 1); }
double GetCaltanorMatrixZScale(CaltanorMatrixObject *m) { return column(m, 2); }

int32_t TranslateCaltanorEntityByDelta(CaltanorMatrixObject *m, double dx, double dy, double dz)
{
    double t[16];
    move(t, dx, dy, dz);
    return then(m, t);
}

static const double origin[3] = { 0, 0, 0 };
int32_t RotateCaltanorMatrixAboutXAxis(CaltanorMatrixObject *m, double angle) { double a[3] = { 1, 0, 0 }; return rotate_about(m, origin, a, angle); }
int32_t RotateCaltanorMatrixAboutYAxis(CaltanorMatrixObject *m, double angle) { double a[3] = { 0, 1, 0 }; return rotate_about(m, origin, a, angle); }
int32_t RotateCaltanorMatrixAboutZAxis(CaltanorMatrixObject *m, double angle) { double a[3] = { 0, 0, 1 }; return rotate_about(m, origin, a, angle); }
int32_t RotateCaltanorMatrixAbout3DLine(CaltanorMatrixObject *m, void *line, double angle) { return rotate_about_line(m, line, angle); }
/* Mirrored at a line in space: each point goes to the far side of the line (a half turn about it). */
int32_t MirrowCaltanorMatrixAt3DLine(CaltanorMatrixObject *m, void *line) { return rotate_about_line(m, line, 180); }

/* Scaled along the world axes about a centre point. */
int32_t ScaleCaltanorMatrix(CaltanorMatrixObject *m, void *centre, double fx, double fy, double fz)
{
    const double *c = point_xyz(centre);
    double s[16], to[16], back[16];
    mat_identity(s);
    s[0] = fx; s[5] = fy; s[10] = fz;
    move(to, -c[0], -c[1], -c[2]);
    move(back, c[0], c[1], c[2]);
    mat_mul(s, to, s);
    mat_mul(back, s, s);
    return then(m, s);
}

/* The other matrix applied after this one. */
int32_t CombineCaltanorMatrixObjects(CaltanorMatrixObject *m, CaltanorMatrixObject *other) { return then(m, other->mat); }

int32_t CreateMatrixCopy(CaltanorMatrixObject *m, CaltanorMatrixObject *copy) { memcpy(copy->mat, m->mat, sizeof copy->mat); return ENGINE_OK; }
