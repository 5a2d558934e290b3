/* Stand-in for the CAD engine (CALTANORInterface): lines, arcs and circles, composite curves
 * (their canonical line and arc entities), the point definitions that rest on lines and arcs,
 * and the coordinate system on two lines. A line keeps its start and end point, an arc its
 * centre, radius, start and end angle (degrees) and its plane (three unit axes), all in world
 * values. Where the engine would compute geometry (tangents, fillets, chamfers, offset curves,
 * ellipses, sections of solids) the stand-in keeps what it is given (an arc its radius and
 * angles) and returns the status; the tangent and chamfer lines, offset and elliptic curves and
 * curves from solids are left to the defaults (defaults.c), which change nothing. */
#include "geom.h"
#include <math.h>

#define RAD(a) ((a) * PI / 180)
#define DEG(a) ((a) * 180 / PI)
#define EPS 1e-12
#define ENT_LINE 1                  /* container entry types of lines and arcs (EnumCurveEntityType) */
#define ENT_ARC 2
#define NO_SOLUTION 1               /* the given values define no such entity */
/* EnumCoordPosition, EnumEntPositionLR, EnumEntPosition, EnumInsideOutside */
#define POS_GREATER_X 0x70a
#define POS_LEFT 0x71e
#define POS_END 0x72a
#define INSIDE 2416

void U_Reset(void *ucs);
double *U_TransMatrix(void *ucs);

/* ---- vectors ---- */
static void v_set(double o[3], double x, double y, double z) { o[0] = x; o[1] = y; o[2] = z; }
static void v_sub(const double a[3], const double b[3], double o[3]) { for (int i = 0; i < 3; i++) o[i] = a[i] - b[i]; }
static void v_madd(const double a[3], double s, const double b[3], double o[3]) { for (int i = 0; i < 3; i++) o[i] = a[i] + s * b[i]; }
static double v_dot(const double a[3], const double b[3]) { return a[0] * b[0] + a[1] * b[1] + a[2] * b[2]; }
static double v_len(const double a[3]) { return sqrt(v_dot(a, a)); }
static void v_cross(const double a[3], const double b[3], double o[3])
{
    double r[3] = { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
    memcpy(o, r, sizeof r);
}
static double v_norm(double a[3]) { double l = v_len(a); if (l > EPS) for (int i = 0; i < 3; i++) a[i] /= l; return l; }

/* A coordinate system's origin and unit axes in world values, and its scale. */
typedef struct { double o[3], x[3], y[3], z[3], scale; } Frame;

static void frame_of(void *ucs, Frame *f)
{
    double zero[3] = { 0, 0, 0 }, ex[3] = { 1, 0, 0 }, ey[3] = { 0, 1, 0 }, ez[3] = { 0, 0, 1 };
    ucs_apply(ucs, DIR_UP, zero, f->o);
    ucs_apply_vector(ucs, DIR_UP, ex, f->x);
    ucs_apply_vector(ucs, DIR_UP, ey, f->y);
    ucs_apply_vector(ucs, DIR_UP, ez, f->z);
    f->scale = v_norm(f->x);
    v_norm(f->y);
    v_norm(f->z);
}

/* A world point's coordinates along a frame's unit axes (world units). */
static void frame_local(const Frame *f, const double p[3], double l[3])
{
    double d[3];
    v_sub(p, f->o, d);
    v_set(l, v_dot(d, f->x), v_dot(d, f->y), v_dot(d, f->z));
}

static void frame_world(const Frame *f, const double l[3], double p[3])
{
    memcpy(p, f->o, 3 * sizeof(double));
    v_madd(p, l[0], f->x, p);
    v_madd(p, l[1], f->y, p);
    v_madd(p, l[2], f->z, p);
}

/* ---- lines ---- */
typedef struct { double s[3], e[3], excess; } Line;

static Line *line_of(void *l) { return sidecar(l, sizeof(Line)); }

void *asj(void *l) { visual_init(l, TYPE_LINE); line_of(l); return l; }
void ask(void *l) { sidecar_free(l); }
double asl(void *l) { return line_of(l)->s[0]; }
void asm(void *l, double v) { line_of(l)->s[0] = v; }
double asn(void *l) { return line_of(l)->s[1]; }
void aso(void *l, double v) { line_of(l)->s[1] = v; }
double asp(void *l) { return line_of(l)->s[2]; }
void asq(void *l, double v) { line_of(l)->s[2] = v; }
double asr(void *l) { return line_of(l)->e[0]; }
void ass(void *l, double v) { line_of(l)->e[0] = v; }
double ast(void *l) { return line_of(l)->e[1]; }
void asu(void *l, double v) { line_of(l)->e[1] = v; }
double asv(void *l) { return line_of(l)->e[2]; }
void asw(void *l, double v) { line_of(l)->e[2] = v; }
double asx(void *l) { return line_of(l)->excess; }
void asy(void *l, double v) { line_of(l)->excess = v; }

int32_t asz(void *l) { geo_set_box(l, line_of(l)->s, line_of(l)->e); return ENGINE_OK; }

static int32_t line_set(void *l, const double s[3], const double e[3])
{
    Line *d = line_of(l);
    memcpy(d->s, s, sizeof d->s);
    memcpy(d->e, e, sizeof d->e);
    return ENGINE_OK;
}

static int32_t line_direct(void *l, double sx, double sy, double sz, double ex, double ey, double ez)
{
    double s[3] = { sx, sy, sz }, e[3] = { ex, ey, ez };
    return line_set(l, s, e);
}
int32_t ata(void *l, double sx, double sy, double sz, double ex, double ey, double ez) { return line_direct(l, sx, sy, sz, ex, ey, ez); }
int32_t atd(void *l, double sx, double sy, double sz, double ex, double ey, double ez) { return line_direct(l, sx, sy, sz, ex, ey, ez); }

/* 2D: the ends given in the system's XY plane. */
int32_t atc(void *l, void *ucs, double sx, double sy, double ex, double ey)
{
    double s[3] = { sx, sy, 0 }, e[3] = { ex, ey, 0 };
    ucs_apply(ucs, DIR_UP, s, s);
    ucs_apply(ucs, DIR_UP, e, e);
    return line_set(l, s, e);
}

int32_t ate(void *l, void *ucs, void *p1, void *p2) { (void)ucs; return line_set(l, point_xyz(p1), point_xyz(p2)); }
int32_t atf(void *l, void *p1, void *p2) { return line_set(l, point_xyz(p1), point_xyz(p2)); }

/* Parallel at a distance, to the left or right of the line's direction in the system's XY plane. */
int32_t atg(void *l, void *ucs, void *from, int32_t pos, double dist)
{
    Frame f;
    Line *src = line_of(from);
    double d[3], n[3], s[3], e[3];
    frame_of(ucs, &f);
    v_sub(src->e, src->s, d);
    v_cross(f.z, d, n);                      /* the direction turned by +90 degrees: its left */
    if (v_norm(n) < EPS)
        return NO_SOLUTION;
    double off = pos == POS_LEFT ? dist : -dist;
    v_madd(src->s, off, n, s);
    v_madd(src->e, off, n, e);
    return line_set(l, s, e);
}

/* From a point at an angle (degrees, in the system's XY plane) over a length. */
int32_t ath(void *l, void *ucs, void *p, double ang, double dist)
{
    Frame f;
    double e[3];
    const double *s = point_xyz(p);
    frame_of(ucs, &f);
    v_madd(s, dist * cos(RAD(ang)), f.x, e);
    v_madd(e, dist * sin(RAD(ang)), f.y, e);
    return line_set(l, s, e);
}

int32_t atb_4(void *l, void *ucs, void *result, int32_t dir)
{
    Line *src = line_of(l), *dst = line_of(result);
    double s[3], e[3];
    ucs_apply(ucs, dir, src->s, s);
    ucs_apply(ucs, dir, src->e, e);
    dst->excess = src->excess;
    return line_set(result, s, e);
}
int32_t atb(void *l, void *ucs, int32_t dir) { return atb_4(l, ucs, l, dir); }

/* ---- arcs ---- */
typedef struct { double c[3], x[3], y[3], z[3], r, sa, ea, m[16]; uint8_t mirrored, init; } Arc;

static Arc *arc_of(void *a)
{
    Arc *d = sidecar(a, sizeof(Arc));
    if (!d->init) {
        v_set(d->x, 1, 0, 0); v_set(d->y, 0, 1, 0); v_set(d->z, 0, 0, 1);
        d->init = 1;
    }
    return d;
}

/* The swept angle in (0, 360]: equal angles modulo a turn make a full circle. */
static double arc_sweep(double sa, double ea)
{
    double s = fmod(ea - sa, 360);
    if (s < 0) s += 360;
    return fabs(s) < 1e-9 || fabs(s - 360) < 1e-9 ? 360 : s;
}

static void arc_point(const double c[3], const double x[3], const double y[3], double r, double ang, double p[3])
{
    v_madd(c, r * cos(RAD(ang)), x, p);
    v_madd(p, r * sin(RAD(ang)), y, p);
}

static int32_t arc_store(void *a, const double c[3], const Frame *f, double r, double sa, double ea, uint8_t mirrored)
{
    Arc *d = arc_of(a);
    memcpy(d->c, c, sizeof d->c);
    memcpy(d->x, f->x, sizeof d->x);
    memcpy(d->y, f->y, sizeof d->y);
    memcpy(d->z, f->z, sizeof d->z);
    d->r = r; d->sa = sa; d->ea = ea; d->mirrored = mirrored;
    return ENGINE_OK;
}

/* Turns a frame over its X axis: the angles about the new Z run the other way (a mirrored arc). */
static void frame_mirror(Frame *f) { for (int i = 0; i < 3; i++) { f->y[i] = -f->y[i]; f->z[i] = -f->z[i]; } }

/* An angle in [0, 360); a hair below a full turn (rounding) is 0. */
static double normalized(double a)
{
    a = fmod(a, 360);
    if (a < 0) a += 360;
    return a > 360 - 1e-9 ? 0 : a;
}

void *aem(CaltanorArcObject *a)
{
    visual_init(a, TYPE_ARC);
    a->m_CircleApproximationAccuracy = 1;
    a->m_MinSegmentCount = 16;
    arc_of(a);
    return a;
}
void aen(void *a) { sidecar_free(a); }
double aeo(void *a) { return arc_of(a)->c[0]; }
double aep(void *a) { return arc_of(a)->c[1]; }
double aeq(void *a) { return arc_of(a)->c[2]; }
double aer(void *a) { return arc_of(a)->r; }
double aes(void *a) { return arc_of(a)->sa; }
double aet(void *a) { return arc_of(a)->ea; }
/* Start angle in [0, 360), end angle after it by the swept angle. */
double aeu(void *a) { return normalized(arc_of(a)->sa); }
double aev(void *a) { Arc *d = arc_of(a); return normalized(d->sa) + arc_sweep(d->sa, d->ea); }
uint8_t afe(void *a) { return arc_of(a)->mirrored; }
uint8_t aff(void *a) { Arc *d = arc_of(a); return arc_sweep(d->sa, d->ea) == 360; }

/* The arc's own system: its axes as columns and its centre as the move, row by row as U_TransMatrix. */
double *afg(void *a)
{
    Arc *d = arc_of(a);
    memset(d->m, 0, sizeof d->m);
    for (int i = 0; i < 3; i++) {
        d->m[i * 4] = d->x[i]; d->m[i * 4 + 1] = d->y[i]; d->m[i * 4 + 2] = d->z[i]; d->m[i * 4 + 3] = d->c[i];
    }
    d->m[15] = 1;
    return d->m;
}

/* The box of an arc: its ends and, per axis, the extreme points that lie within its sweep. */
static void arc_box(const double c[3], const double x[3], const double y[3], double r, double sa, double ea, double lo[3], double hi[3])
{
    double sweep = arc_sweep(sa, ea), p[3];
    arc_point(c, x, y, r, sa, lo);
    memcpy(hi, lo, 3 * sizeof(double));
    arc_point(c, x, y, r, sa + sweep, p);
    for (int k = 0; k < 3; k++) { lo[k] = fmin(lo[k], p[k]); hi[k] = fmax(hi[k], p[k]); }
    for (int k = 0; k < 3; k++)
        for (int h = 0; h < 2; h++) {
            double ang = DEG(atan2(y[k], x[k])) + 180 * h;
            if (normalized(ang - sa) > sweep)
                continue;
            arc_point(c, x, y, r, ang, p);
            for (int j = 0; j < 3; j++) { lo[j] = fmin(lo[j], p[j]); hi[j] = fmax(hi[j], p[j]); }
        }
}

int32_t afh(void *a)
{
    Arc *d = arc_of(a);
    double lo[3], hi[3];
    arc_box(d->c, d->x, d->y, d->r, d->sa, d->ea, lo, hi);
    geo_set_box(a, lo, hi);
    return ENGINE_OK;
}

/* Direct: centre in world values, in the world's XY plane. */
int32_t afi(void *a, double cx, double cy, double cz, double r, double sa, double ea)
{
    Frame f;
    double c[3] = { cx, cy, cz };
    frame_of(NULL, &f);
    return arc_store(a, c, &f, r, sa, ea, 0);
}

/* Centre, axes and radius mapped through the system; a scaled system scales the radius. */
int32_t afj_4(void *a, void *ucs, void *result, int32_t dir)
{
    Arc s = *arc_of(a);
    Frame f;
    ucs_apply(ucs, dir, s.c, s.c);
    ucs_apply_vector(ucs, dir, s.x, f.x);
    ucs_apply_vector(ucs, dir, s.y, f.y);
    ucs_apply_vector(ucs, dir, s.z, f.z);
    double scale = v_norm(f.x);
    v_norm(f.y); v_norm(f.z);
    return arc_store(result, s.c, &f, s.r * scale, s.sa, s.ea, s.mirrored);
}
int32_t afj(void *a, void *ucs, int32_t dir) { return afj_4(a, ucs, a, dir); }

/* 2D: the centre in the system's XY plane, the radius in its units. */
int32_t afl(void *a, void *ucs, double cx, double cy, double r, double sa, double ea)
{
    Frame f;
    double c[3] = { cx, cy, 0 };
    frame_of(ucs, &f);
    ucs_apply(ucs, DIR_UP, c, c);
    return arc_store(a, c, &f, r * f.scale, sa, ea, 0);
}

int32_t afm(void *a, void *ucs, void *centre, double r, double sa, double ea)
{
    Frame f;
    frame_of(ucs, &f);
    return arc_store(a, point_xyz(centre), &f, r * f.scale, sa, ea, 0);
}

/* The circle through three points in the plane of the frame (through the first point): from
 * the first over the second to the third; running clockwise in the frame it is mirrored. */
static int32_t arc_through(void *a, Frame f, const double *p1, const double *p2, const double *p3)
{
    double l1[3], l2[3], l3[3];
    memcpy(f.o, p1, sizeof f.o);
    frame_local(&f, p1, l1); frame_local(&f, p2, l2); frame_local(&f, p3, l3);
    double turn = (l2[0] - l1[0]) * (l3[1] - l2[1]) - (l2[1] - l1[1]) * (l3[0] - l2[0]);
    if (fabs(turn) < EPS)
        return NO_SOLUTION;
    uint8_t mirrored = turn < 0;
    if (mirrored) {
        frame_mirror(&f);
        l2[1] = -l2[1]; l3[1] = -l3[1];
    }
    /* circumcentre of (0,0), l2, l3 */
    double d = 2 * (l2[0] * l3[1] - l2[1] * l3[0]);
    double q2 = l2[0] * l2[0] + l2[1] * l2[1], q3 = l3[0] * l3[0] + l3[1] * l3[1];
    double lc[3] = { (l3[1] * q2 - l2[1] * q3) / d, (l2[0] * q3 - l3[0] * q2) / d, 0 }, c[3];
    frame_world(&f, lc, c);
    double sa = DEG(atan2(-lc[1], -lc[0])), ea = DEG(atan2(l3[1] - lc[1], l3[0] - lc[0]));
    return arc_store(a, c, &f, hypot(lc[0], lc[1]), sa, ea, mirrored);
}

int32_t afn(void *a, void *ucs, void *p1, void *p2, void *p3)
{
    Frame f;
    frame_of(ucs, &f);
    return arc_through(a, f, point_xyz(p1), point_xyz(p2), point_xyz(p3));
}

/* 3D: in the plane of the points, its X axis along the world's X (or Y) laid into that plane. */
int32_t afp(void *a, void *p1, void *p2, void *p3)
{
    const double *q1 = point_xyz(p1), *q2 = point_xyz(p2), *q3 = point_xyz(p3);
    double u[3], w[3];
    Frame f;
    v_sub(q2, q1, u); v_sub(q3, q2, w);
    v_cross(u, w, f.z);
    if (v_norm(f.z) < EPS)
        return NO_SOLUTION;
    v_set(f.x, 1, 0, 0);
    if (fabs(v_dot(f.x, f.z)) > 0.9) v_set(f.x, 0, 1, 0);
    v_madd(f.x, -v_dot(f.x, f.z), f.z, f.x);
    v_norm(f.x);
    v_cross(f.z, f.x, f.y);
    return arc_through(a, f, q1, q2, q3);
}

/* Same centre and angles, the radius larger (outside) or smaller (inside) by the distance. */
int32_t afo(void *a, void *ucs, void *arc, double dist, int32_t inOut)
{
    (void)ucs;
    Arc s = *arc_of(arc);
    Frame f;
    double r = inOut == INSIDE ? s.r - dist : s.r + dist;
    if (r <= 0)
        return NO_SOLUTION;
    memcpy(f.x, s.x, sizeof f.x); memcpy(f.y, s.y, sizeof f.y); memcpy(f.z, s.z, sizeof f.z);
    return arc_store(a, s.c, &f, r, s.sa, s.ea, s.mirrored);
}

/* Centre and start point in the system's plane: the frame moved to the centre, both in local values. */
static void centre_start(void *ucs, void *centre, void *start, Frame *f, double ls[3])
{
    frame_of(ucs, f);
    memcpy(f->o, point_xyz(centre), sizeof f->o);
    frame_local(f, point_xyz(start), ls);
}

/* Centre, start point and swept angle (degrees). */
int32_t afs(void *a, void *ucs, void *centre, void *start, double angle)
{
    Frame f;
    double ls[3];
    centre_start(ucs, centre, start, &f, ls);
    double sa = DEG(atan2(ls[1], ls[0]));
    return arc_store(a, f.o, &f, hypot(ls[0], ls[1]), sa, sa + angle, 0);
}

/* Centre, start point and a point giving the end angle. */
int32_t aft(void *a, void *ucs, void *centre, void *start, void *end)
{
    Frame f;
    double ls[3], le[3];
    centre_start(ucs, centre, start, &f, ls);
    frame_local(&f, point_xyz(end), le);
    return arc_store(a, f.o, &f, hypot(ls[0], ls[1]), DEG(atan2(ls[1], ls[0])), DEG(atan2(le[1], le[0])), 0);
}

/* Centre, start point and the chord to the end point. */
int32_t afw(void *a, void *ucs, void *centre, void *start, double chord)
{
    Frame f;
    double ls[3];
    centre_start(ucs, centre, start, &f, ls);
    double r = hypot(ls[0], ls[1]);
    if (r < EPS || fabs(chord) > 2 * r)
        return NO_SOLUTION;
    double sa = DEG(atan2(ls[1], ls[0]));
    return arc_store(a, f.o, &f, r, sa, sa + DEG(2 * asin(chord / (2 * r))), 0);
}

/* From a start to an end point, counterclockwise, its centre at the given signed distance to the
 * left of the chord's middle (negative: to the right). */
static int32_t arc_on_chord(void *a, void *ucs, void *start, void *end, double r, double toCentre)
{
    Frame f;
    double le[3];
    frame_of(ucs, &f);
    memcpy(f.o, point_xyz(start), sizeof f.o);
    frame_local(&f, point_xyz(end), le);
    double len = hypot(le[0], le[1]);
    if (len < EPS)
        return NO_SOLUTION;
    double lc[3] = { le[0] / 2 - toCentre * le[1] / len, le[1] / 2 + toCentre * le[0] / len, 0 }, c[3];
    frame_world(&f, lc, c);
    return arc_store(a, c, &f, r, DEG(atan2(-lc[1], -lc[0])), DEG(atan2(le[1] - lc[1], le[0] - lc[0])), 0);
}

/* Start point, end point and radius: positive the shorter arc, negative the longer one. */
int32_t afu(void *a, void *ucs, void *start, void *end, double r)
{
    double half = sqrt(pow(point_xyz(end)[0] - point_xyz(start)[0], 2) + pow(point_xyz(end)[1] - point_xyz(start)[1], 2)
                       + pow(point_xyz(end)[2] - point_xyz(start)[2], 2)) / 2;
    if (fabs(r) < half)
        return NO_SOLUTION;
    double h = sqrt(r * r - half * half);
    return arc_on_chord(a, ucs, start, end, fabs(r), r > 0 ? h : -h);
}

/* Start point, end point and the segment's height over the chord. */
int32_t afv(void *a, void *ucs, void *start, void *end, double height)
{
    double half = sqrt(pow(point_xyz(end)[0] - point_xyz(start)[0], 2) + pow(point_xyz(end)[1] - point_xyz(start)[1], 2)
                       + pow(point_xyz(end)[2] - point_xyz(start)[2], 2)) / 2;
    if (height <= 0)
        return NO_SOLUTION;
    double r = (half * half + height * height) / (2 * height);
    return arc_on_chord(a, ucs, start, end, r, r - height);
}

/* Fillets and tangent arcs are the engine's geometry: the stand-in keeps the given radius (and angles). */
static int32_t arc_given(void *a, double r, int angles, double sa, double ea)
{
    Arc *d = arc_of(a);
    d->r = fabs(r);
    if (angles) { d->sa = sa; d->ea = ea; }
    return ENGINE_OK;
}
int32_t afq(void *a, void *ucs, void *l1, int32_t p1, void *l2, int32_t p2, double r, int32_t trim)
{ (void)ucs; (void)l1; (void)p1; (void)l2; (void)p2; (void)trim; return arc_given(a, r, 0, 0, 0); }
int32_t afr(void *a, void *l1, void *l2, double r, int32_t trim) { (void)l1; (void)l2; (void)trim; return arc_given(a, r, 0, 0, 0); }
int32_t afx(void *a, void *ucs, void *p1, void *p2, int32_t pos, double r, double sa, double ea)
{ (void)ucs; (void)p1; (void)p2; (void)pos; return arc_given(a, r, 1, sa, ea); }
int32_t afy(void *a, void *ucs, void *l1, int32_t p1, void *l2, int32_t p2, double r, double sa, double ea)
{ (void)ucs; (void)l1; (void)p1; (void)l2; (void)p2; return arc_given(a, r, 1, sa, ea); }
int32_t afz(void *a, void *ucs, void *a1, void *a2, int32_t pos, double r, double sa, double ea, int32_t io)
{ (void)ucs; (void)a1; (void)a2; (void)pos; (void)io; return arc_given(a, r, 1, sa, ea); }
int32_t aga(void *a, void *ucs, void *l, int32_t p1, void *arc, int32_t p2, double r, double sa, double ea, int32_t io)
{ (void)ucs; (void)l; (void)p1; (void)arc; (void)p2; (void)io; return arc_given(a, r, 1, sa, ea); }
int32_t agb(void *a, void *ucs, void *p, int32_t pos, void *l, double r, double sa, double ea)
{ (void)ucs; (void)p; (void)pos; (void)l; return arc_given(a, r, 1, sa, ea); }
int32_t agc(void *a, void *ucs, void *p, int32_t pos, void *arc, double r, double sa, double ea, int32_t io)
{ (void)ucs; (void)p; (void)pos; (void)arc; (void)io; return arc_given(a, r, 1, sa, ea); }

/* ---- points on lines and arcs ---- */
static int32_t geo_type(void *g) { return ((CaltanorGeoObject *)g)->type; }

/* The ends of a line or an arc. */
static int ends_of(void *g, double s[3], double e[3])
{
    if (geo_type(g) == TYPE_LINE) {
        memcpy(s, line_of(g)->s, 3 * sizeof(double));
        memcpy(e, line_of(g)->e, 3 * sizeof(double));
        return 1;
    }
    if (geo_type(g) == TYPE_ARC) {
        Arc *d = arc_of(g);
        arc_point(d->c, d->x, d->y, d->r, d->sa, s);
        arc_point(d->c, d->x, d->y, d->r, d->sa + arc_sweep(d->sa, d->ea), e);
        return 1;
    }
    return 0;
}

/* Of two points, the one that a position names (greater or lower X, Y or Z in the system). */
static const double *by_position(void *ucs, int32_t pos, const double *a, const double *b)
{
    double la[3], lb[3];
    int axis = (pos - POS_GREATER_X) / 2, lower = (pos - POS_GREATER_X) % 2;
    if (axis < 0 || axis > 2)
        return a;
    ucs_apply(ucs, DIR_DOWN, a, la);
    ucs_apply(ucs, DIR_DOWN, b, lb);
    return (lower ? la[axis] <= lb[axis] : la[axis] >= lb[axis]) ? a : b;
}

int32_t P_DefineAsPntMid(void *p, void *ucs, void *g)
{
    (void)ucs;
    double *q = point_xyz(p);
    if (geo_type(g) == TYPE_LINE) {
        Line *d = line_of(g);
        for (int i = 0; i < 3; i++) q[i] = (d->s[i] + d->e[i]) / 2;
        return ENGINE_OK;
    }
    if (geo_type(g) == TYPE_ARC) {
        Arc *d = arc_of(g);
        arc_point(d->c, d->x, d->y, d->r, d->sa + arc_sweep(d->sa, d->ea) / 2, q);
        return ENGINE_OK;
    }
    return NO_SOLUTION;
}

int32_t P_DefineAsPntEnd(void *p, void *ucs, void *g, int32_t pos)
{
    double s[3], e[3];
    if (!ends_of(g, s, e))
        return NO_SOLUTION;
    memcpy(point_xyz(p), by_position(ucs, pos, s, e), 3 * sizeof(double));
    return ENGINE_OK;
}

/* On the line at a distance from the end that the position names, towards the other end. */
int32_t P_DefineAsPntOnLine(void *p, void *ucs, void *l, int32_t pos, double dist)
{
    Line *d = line_of(l);
    const double *from = by_position(ucs, pos, d->s, d->e), *to = from == d->s ? d->e : d->s;
    double dir[3];
    v_sub(to, from, dir);
    if (v_norm(dir) < EPS)
        return NO_SOLUTION;
    v_madd(from, dist, dir, point_xyz(p));
    return ENGINE_OK;
}

/* On the arc's circle at an angle (degrees) of the arc's own system. */
int32_t P_DefineAsPntOnArc(void *p, void *ucs, void *arc, double ang)
{
    (void)ucs;
    Arc *d = arc_of(arc);
    arc_point(d->c, d->x, d->y, d->r, ang, point_xyz(p));
    return ENGINE_OK;
}

/* The foot of the perpendicular from a point to the line. */
int32_t P_DefineAsPntProjected(void *p, void *ucs, void *from, void *l)
{
    (void)ucs;
    Line *d = line_of(l);
    double dir[3], w[3];
    v_sub(d->e, d->s, dir);
    if (v_norm(dir) < EPS)
        return NO_SOLUTION;
    v_sub(point_xyz(from), d->s, w);
    v_madd(d->s, v_dot(w, dir), dir, point_xyz(p));
    return ENGINE_OK;
}

/* The intersection of two lines in the system's XY plane, at the height of the first line. Other
 * intersections (with arcs, curves, faces) are the engine's geometry. */
int32_t P_DefineAsPntInt(void *p, void *ucs, void *g1, void *g2, int32_t pos)
{
    (void)pos;
    if (geo_type(g1) != TYPE_LINE || geo_type(g2) != TYPE_LINE)
        return NO_SOLUTION;
    double a[3], b[3], c[3], e[3];
    ucs_apply(ucs, DIR_DOWN, line_of(g1)->s, a); ucs_apply(ucs, DIR_DOWN, line_of(g1)->e, b);
    ucs_apply(ucs, DIR_DOWN, line_of(g2)->s, c); ucs_apply(ucs, DIR_DOWN, line_of(g2)->e, e);
    double d1x = b[0] - a[0], d1y = b[1] - a[1], d2x = e[0] - c[0], d2y = e[1] - c[1];
    double den = d1x * d2y - d1y * d2x;
    if (fabs(den) < EPS)
        return NO_SOLUTION;
    double t = ((c[0] - a[0]) * d2y - (c[1] - a[1]) * d2x) / den;
    double q[3] = { a[0] + t * d1x, a[1] + t * d1y, a[2] + t * (b[2] - a[2]) };
    ucs_apply(ucs, DIR_UP, q, point_xyz(p));
    return ENGINE_OK;
}

/* The centre of gravity of lines and arcs (weighted by their lengths); separators are skipped. */
int32_t P_DefineAsPntCGravity(void *p, void *ucs, void *container)
{
    (void)ucs;
    double sum[3] = { 0, 0, 0 }, total = 0;
    aeg(container);
    for (uint32_t n = aef(container); n > 0; n--, aeh(container)) {
        void *g = aei(container);
        int32_t type = aej(container);
        double m[3], w;
        if (g == NULL || (type != TYPE_LINE && type != TYPE_ARC))
            continue;
        if (type == TYPE_LINE) {
            Line *d = line_of(g);
            for (int i = 0; i < 3; i++) m[i] = (d->s[i] + d->e[i]) / 2;
            double dir[3];
            v_sub(d->e, d->s, dir);
            w = v_len(dir);
        } else {
            Arc *d = arc_of(g);
            double sweep = RAD(arc_sweep(d->sa, d->ea)), half = sweep / 2;
            arc_point(d->c, d->x, d->y, d->r * sin(half) / half, d->sa + DEG(half), m);
            w = d->r * sweep;
        }
        v_madd(sum, w, m, sum);
        total += w;
    }
    if (total < EPS)
        return NO_SOLUTION;
    for (int i = 0; i < 3; i++) point_xyz(p)[i] = sum[i] / total;
    return ENGINE_OK;
}

/* ---- coordinate system on two lines ---- */
/* Origin where the lines meet (the point of the first line nearest the second); X along the
 * first line and Y towards the second, each pointing away from the end that the position names. */
int32_t U_DefineAsUcsOn2Lines(void *ucs, void *l1, int32_t pos1, void *l2, int32_t pos2)
{
    Line *a = line_of(l1), *b = line_of(l2);
    double x[3], y[3], z[3], w[3], o[3];
    v_sub(a->e, a->s, x); v_sub(b->e, b->s, y);
    if (pos1 == POS_END) for (int i = 0; i < 3; i++) x[i] = -x[i];
    if (pos2 == POS_END) for (int i = 0; i < 3; i++) y[i] = -y[i];
    v_cross(x, y, z);
    if (v_norm(x) < EPS || v_norm(z) < EPS)
        return NO_SOLUTION;
    /* the nearest point of line 1 to line 2 */
    double n2[3];
    v_cross(y, z, n2);
    v_sub(b->s, a->s, w);
    v_madd(a->s, v_dot(w, n2) / v_dot(x, n2), x, o);
    v_cross(z, x, y);
    U_Reset(ucs);
    double *m = U_TransMatrix(ucs);
    for (int i = 0; i < 3; i++) { m[i * 4] = x[i]; m[i * 4 + 1] = y[i]; m[i * 4 + 2] = z[i]; m[i * 4 + 3] = o[i]; }
    return ENGINE_OK;
}

/* ---- composite curves ---- */
/* The curve record's own fields (raw offsets that the wrapper reads). */
#define CURVE_ARC_PRECISION 0x1bc
#define CURVE_ARC_PRECISION_MIN 0x1c0
#define CURVE_ENTITIES 0x1d4        /* container of CALTANOR_LINE_STRUCT_REC / CALTANOR_ARC_STRUCT_REC */

static void *entities(void *curve) { return (char *)curve + CURVE_ENTITIES; }

static void curve_clear(void *curve)
{
    void *list = entities(curve);
    aeg(list);
    for (uint32_t n = aef(list); n > 0; n--, aeh(list))
        free(aei(list));
    container_clear(list);
}

static void curve_line(void *curve, const double s[3], const double e[3])
{
    CALTANOR_LINE_STRUCT_REC *l = calloc(1, sizeof *l);
    l->sx = s[0]; l->sy = s[1]; l->sz = s[2]; l->ex = e[0]; l->ey = e[1]; l->ez = e[2];
    container_append(entities(curve), l, ENT_LINE);
}

static void to_rec(CALTANOR_POINT_STRUCT_REC *r, const double v[3]) { r->X = v[0]; r->Y = v[1]; r->Z = v[2]; }
static void from_rec(double v[3], const CALTANOR_POINT_STRUCT_REC *r) { v[0] = r->X; v[1] = r->Y; v[2] = r->Z; }

/* An arc entity: its centre, radius, angles, axes and end points, with the curve's arc precision. */
static void arc_rec(CALTANOR_ARC_STRUCT_REC *a, const double c[3], const double x[3], const double y[3], const double z[3],
                    double r, double sa, double ea)
{
    double p[3];
    a->cx = c[0]; a->cy = c[1]; a->cz = c[2]; a->radius = r; a->sa = sa; a->ea = ea;
    to_rec(&a->px, x); to_rec(&a->py, y); to_rec(&a->pz, z);
    arc_point(c, x, y, r, sa, p); to_rec(&a->sp, p);
    arc_point(c, x, y, r, sa + arc_sweep(sa, ea), p); to_rec(&a->ep, p);
}

static void curve_arc(void *curve, const Frame *f, const double lc[3], double r, double sa, double ea)
{
    CALTANOR_ARC_STRUCT_REC *a = calloc(1, sizeof *a);
    double c[3];
    frame_world(f, lc, c);
    arc_rec(a, c, f->x, f->y, f->z, r, sa, ea);
    memcpy(&a->arcPrecision, (char *)curve + CURVE_ARC_PRECISION, sizeof a->arcPrecision);
    memcpy(&a->arcPrecisionMin, (char *)curve + CURVE_ARC_PRECISION_MIN, sizeof a->arcPrecisionMin);
    container_append(entities(curve), a, ENT_ARC);
}

void *CaltanorCurveObject_CaltanorCurveObject(void *curve)
{
    float precision = 1;
    int32_t minimum = 16;
    visual_init(curve, TYPE_CURVE);
    memcpy((char *)curve + CURVE_ARC_PRECISION, &precision, sizeof precision);
    memcpy((char *)curve + CURVE_ARC_PRECISION_MIN, &minimum, sizeof minimum);
    CaltanorContainerObject_CaltanorContainerObject(entities(curve));
    return curve;
}

void CaltanorCurveObject_destructor(void *curve)
{
    curve_clear(curve);
    CaltanorContainerObject_Destroy(entities(curve));
    sidecar_free(curve);
}

/* Lines from point to point; closed back to the first point if asked. */
static int32_t curve_polyline(void *curve, void *points, const Frame *flat, int closed)
{
    uint32_t n = aef(points);
    double first[3], prev[3], p[3];
    if (n < 2)
        return NO_SOLUTION;
    aeg(points);
    for (uint32_t i = 0; i < n; i++, aeh(points)) {
        memcpy(p, point_xyz(aei(points)), sizeof p);
        if (flat) { double l[3]; frame_local(flat, p, l); l[2] = 0; frame_world(flat, l, p); }
        if (i == 0) memcpy(first, p, sizeof p); else curve_line(curve, prev, p);
        memcpy(prev, p, sizeof p);
    }
    if (closed)
        curve_line(curve, prev, first);
    return ENGINE_OK;
}

int32_t CaltanorCurveObject_DefineFromPointObjects(void *curve, void *ucs, void *points, int8_t append)
{
    (void)ucs;
    if (!append)
        curve_clear(curve);
    return curve_polyline(curve, points, NULL, 0);
}

/* A closed polygon through the points; unless 3D, laid into the system's XY plane. */
int32_t CaltanorCurveObject_DefineAsPolygonFromPointObjects(void *curve, void *ucs, void *points, int8_t create3D)
{
    Frame f;
    frame_of(ucs, &f);
    curve_clear(curve);
    return curve_polyline(curve, points, create3D ? NULL : &f, 1);
}

/* A regular polygon: its corners on a circle about the centre, the first at the start angle. */
int32_t CaltanorCurveObject_DefineAsPolygonCurve(void *curve, void *ucs, void *centre, uint32_t edges, double radius, double startAngle)
{
    Frame f;
    double prev[3], p[3];
    if (edges < 3 || radius <= 0)
        return NO_SOLUTION;
    frame_of(ucs, &f);
    memcpy(f.o, point_xyz(centre), sizeof f.o);
    curve_clear(curve);
    for (uint32_t k = 0; k <= edges; k++) {
        double ang = RAD(startAngle + 360.0 * k / edges);
        double l[3] = { radius * f.scale * cos(ang), radius * f.scale * sin(ang), 0 };
        frame_world(&f, l, p);
        if (k > 0) curve_line(curve, prev, p);
        memcpy(prev, p, sizeof p);
    }
    return ENGINE_OK;
}

/* A rectangle on two opposite corners in the system's XY plane, its corners rounded by the radius. */
int32_t CaltanorCurveObject_DefineAsRectangleCurve(void *curve, void *ucs, void *p1, void *p2, double radius, int8_t flag)
{
    (void)flag;
    Frame f;
    double a[3], b[3];
    frame_of(ucs, &f);
    frame_local(&f, point_xyz(p1), a);
    frame_local(&f, point_xyz(p2), b);
    double x0 = fmin(a[0], b[0]), x1 = fmax(a[0], b[0]), y0 = fmin(a[1], b[1]), y1 = fmax(a[1], b[1]), z = a[2];
    double r = fabs(radius);
    if (x1 - x0 < EPS || y1 - y0 < EPS || 2 * r > fmin(x1 - x0, y1 - y0))
        return NO_SOLUTION;
    curve_clear(curve);
    /* sides counterclockwise from the bottom, each followed by its rounded corner */
    double sides[4][4] = { { x0 + r, y0, x1 - r, y0 }, { x1, y0 + r, x1, y1 - r }, { x1 - r, y1, x0 + r, y1 }, { x0, y1 - r, x0, y0 + r } };
    double corners[4][2] = { { x1 - r, y0 + r }, { x1 - r, y1 - r }, { x0 + r, y1 - r }, { x0 + r, y0 + r } };
    for (int k = 0; k < 4; k++) {
        double ls[3] = { sides[k][0], sides[k][1], z }, le[3] = { sides[k][2], sides[k][3], z }, s[3], e[3];
        frame_world(&f, ls, s);
        frame_world(&f, le, e);
        if (fabs(ls[0] - le[0]) + fabs(ls[1] - le[1]) > EPS)
            curve_line(curve, s, e);
        if (r > EPS) {
            double lc[3] = { corners[k][0], corners[k][1], z };
            curve_arc(curve, &f, lc, r, -90 + 90 * k, 90 * k);
        }
    }
    return ENGINE_OK;
}

/* Each entity mapped through the system; a scaled system scales the arcs' radii. */
static void entity_transform(void *rec, int32_t type, void *ucs, int32_t dir)
{
    double s[3], e[3];
    if (type == ENT_LINE) {
        CALTANOR_LINE_STRUCT_REC *l = rec;
        v_set(s, l->sx, l->sy, l->sz); v_set(e, l->ex, l->ey, l->ez);
        ucs_apply(ucs, dir, s, s); ucs_apply(ucs, dir, e, e);
        l->sx = s[0]; l->sy = s[1]; l->sz = s[2]; l->ex = e[0]; l->ey = e[1]; l->ez = e[2];
    } else if (type == ENT_ARC) {
        CALTANOR_ARC_STRUCT_REC *a = rec;
        double c[3] = { a->cx, a->cy, a->cz }, x[3], y[3], z[3];
        from_rec(x, &a->px); from_rec(y, &a->py); from_rec(z, &a->pz);
        ucs_apply(ucs, dir, c, c);
        ucs_apply_vector(ucs, dir, x, x); ucs_apply_vector(ucs, dir, y, y); ucs_apply_vector(ucs, dir, z, z);
        double scale = v_norm(x);
        v_norm(y); v_norm(z);
        arc_rec(a, c, x, y, z, a->radius * scale, a->sa, a->ea);
    }
}

int32_t CaltanorCurveObject_Transform_4(void *curve, void *ucs, void *result, int32_t dir)
{
    void *list = entities(curve);
    if (result != curve) {
        curve_clear(result);
        aeg(list);
        for (uint32_t n = aef(list); n > 0; n--, aeh(list)) {
            size_t size = aej(list) == ENT_ARC ? sizeof(CALTANOR_ARC_STRUCT_REC) : sizeof(CALTANOR_LINE_STRUCT_REC);
            void *copy = malloc(size);
            memcpy(copy, aei(list), size);
            container_append(entities(result), copy, (uint32_t)aej(list));
        }
    }
    list = entities(result);
    aeg(list);
    for (uint32_t n = aef(list); n > 0; n--, aeh(list))
        entity_transform(aei(list), aej(list), ucs, dir);
    return ENGINE_OK;
}
int32_t CaltanorCurveObject_Transform(void *curve, void *ucs, int32_t dir) { return CaltanorCurveObject_Transform_4(curve, ucs, curve, dir); }

int32_t CaltanorCurveObject_SetBoundary(void *curve)
{
    void *list = entities(curve);
    double lo[3] = { 0, 0, 0 }, hi[3] = { 0, 0, 0 }, a[3], b[3];
    uint32_t n = aef(list);
    aeg(list);
    for (uint32_t i = 0; i < n; i++, aeh(list)) {
        if (aej(list) == ENT_ARC) {
            CALTANOR_ARC_STRUCT_REC *r = aei(list);
            double c[3] = { r->cx, r->cy, r->cz }, x[3], y[3];
            from_rec(x, &r->px); from_rec(y, &r->py);
            arc_box(c, x, y, r->radius, r->sa, r->ea, a, b);
        } else {
            CALTANOR_LINE_STRUCT_REC *r = aei(list);
            v_set(a, fmin(r->sx, r->ex), fmin(r->sy, r->ey), fmin(r->sz, r->ez));
            v_set(b, fmax(r->sx, r->ex), fmax(r->sy, r->ey), fmax(r->sz, r->ez));
        }
        for (int k = 0; k < 3; k++) {
            lo[k] = i == 0 ? a[k] : fmin(lo[k], a[k]);
            hi[k] = i == 0 ? b[k] : fmax(hi[k], b[k]);
        }
    }
    geo_set_box(curve, lo, hi);
    return ENGINE_OK;
}
