/* Stand-in for the CAD engine (CALTANORInterface): the engine's records with the fields that
 * the .NET wrappers read by name, at the offsets that 001_GarraTro/src/Bindings/Records.cs declares. */
#ifndef CALTANOR_RECORDS_H
#define CALTANOR_RECORDS_H
#include <stdint.h>
#include <stddef.h>
#pragma pack(push, 1)

typedef struct CALTANOR_COLOR_INFO_REC {
    int32_t _colIndex;
    float _oglRed;
    float _oglGreen;
    float _oglBlue;
    float _oglAlpha;
} CALTANOR_COLOR_INFO_REC;
_Static_assert(offsetof(CALTANOR_COLOR_INFO_REC, _colIndex) == 0, "CALTANOR_COLOR_INFO_REC");
_Static_assert(offsetof(CALTANOR_COLOR_INFO_REC, _oglRed) == 4, "CALTANOR_COLOR_INFO_REC");
_Static_assert(offsetof(CALTANOR_COLOR_INFO_REC, _oglGreen) == 8, "CALTANOR_COLOR_INFO_REC");
_Static_assert(offsetof(CALTANOR_COLOR_INFO_REC, _oglBlue) == 12, "CALTANOR_COLOR_INFO_REC");
_Static_assert(offsetof(CALTANOR_COLOR_INFO_REC, _oglAlpha) == 16, "CALTANOR_COLOR_INFO_REC");

typedef struct CALTANOR_POINT_STRUCT_REC {
    double X;
    double Y;
    double Z;
} CALTANOR_POINT_STRUCT_REC;
_Static_assert(offsetof(CALTANOR_POINT_STRUCT_REC, X) == 0, "CALTANOR_POINT_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_POINT_STRUCT_REC, Y) == 8, "CALTANOR_POINT_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_POINT_STRUCT_REC, Z) == 16, "CALTANOR_POINT_STRUCT_REC");

typedef struct RECT_3D_record {
    double llcX;
    double llcY;
    double llcZ;
    double urcX;
    double urcY;
    double urcZ;
} RECT_3D_record;
_Static_assert(offsetof(RECT_3D_record, llcX) == 0, "RECT_3D_record");
_Static_assert(offsetof(RECT_3D_record, llcY) == 8, "RECT_3D_record");
_Static_assert(offsetof(RECT_3D_record, llcZ) == 16, "RECT_3D_record");
_Static_assert(offsetof(RECT_3D_record, urcX) == 24, "RECT_3D_record");
_Static_assert(offsetof(RECT_3D_record, urcY) == 32, "RECT_3D_record");
_Static_assert(offsetof(RECT_3D_record, urcZ) == 40, "RECT_3D_record");

typedef struct POLY_3D_record {
    int32_t flags;
    uint8_t _pad8[4];
    double x;
    double y;
    double z;
} POLY_3D_record;
_Static_assert(offsetof(POLY_3D_record, flags) == 0, "POLY_3D_record");
_Static_assert(offsetof(POLY_3D_record, x) == 8, "POLY_3D_record");
_Static_assert(offsetof(POLY_3D_record, y) == 16, "POLY_3D_record");
_Static_assert(offsetof(POLY_3D_record, z) == 24, "POLY_3D_record");

typedef struct _GLYPHMETRICSFLOAT {
    float gmfBlackBoxX;
    float gmfBlackBoxY;
    float gmfptGlyphOriginX;
    float gmfptGlyphOriginY;
    float gmfCellIncX;
    float gmfCellIncY;
} _GLYPHMETRICSFLOAT;
_Static_assert(offsetof(_GLYPHMETRICSFLOAT, gmfBlackBoxX) == 0, "_GLYPHMETRICSFLOAT");
_Static_assert(offsetof(_GLYPHMETRICSFLOAT, gmfBlackBoxY) == 4, "_GLYPHMETRICSFLOAT");
_Static_assert(offsetof(_GLYPHMETRICSFLOAT, gmfptGlyphOriginX) == 8, "_GLYPHMETRICSFLOAT");
_Static_assert(offsetof(_GLYPHMETRICSFLOAT, gmfptGlyphOriginY) == 12, "_GLYPHMETRICSFLOAT");
_Static_assert(offsetof(_GLYPHMETRICSFLOAT, gmfCellIncX) == 16, "_GLYPHMETRICSFLOAT");
_Static_assert(offsetof(_GLYPHMETRICSFLOAT, gmfCellIncY) == 20, "_GLYPHMETRICSFLOAT");

typedef struct LinkedListRec {
    int32_t head_fd;
    int32_t cur_fd;
    int32_t type_fd;
    int32_t itemNumber_fd;
} LinkedListRec;
_Static_assert(offsetof(LinkedListRec, head_fd) == 0, "LinkedListRec");
_Static_assert(offsetof(LinkedListRec, cur_fd) == 4, "LinkedListRec");
_Static_assert(offsetof(LinkedListRec, type_fd) == 8, "LinkedListRec");
_Static_assert(offsetof(LinkedListRec, itemNumber_fd) == 12, "LinkedListRec");

typedef struct CaltanorModellerInterface {
    int32_t _valid;
    uint8_t _pad_end[12];
} CaltanorModellerInterface;
_Static_assert(offsetof(CaltanorModellerInterface, _valid) == 0, "CaltanorModellerInterface");

typedef struct CaltanorMatrixObject {
    double mat[16];
    uint8_t _pad_end[32];
} CaltanorMatrixObject;
_Static_assert(offsetof(CaltanorMatrixObject, mat) == 0, "CaltanorMatrixObject");

typedef struct CaltanorTableObject {
    int32_t errVal;
    uint8_t _pad_end[24];
} CaltanorTableObject;
_Static_assert(offsetof(CaltanorTableObject, errVal) == 0, "CaltanorTableObject");

typedef struct CaltanorShaderSourceRec {
    uint32_t m_ShaderId;
    int32_t m_Type;
    uint16_t m_FileName[260];
} CaltanorShaderSourceRec;
_Static_assert(offsetof(CaltanorShaderSourceRec, m_ShaderId) == 0, "CaltanorShaderSourceRec");
_Static_assert(offsetof(CaltanorShaderSourceRec, m_Type) == 4, "CaltanorShaderSourceRec");
_Static_assert(offsetof(CaltanorShaderSourceRec, m_FileName) == 8, "CaltanorShaderSourceRec");

typedef struct CaltanorVisualObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
} CaltanorVisualObject;
_Static_assert(offsetof(CaltanorVisualObject, type) == 0, "CaltanorVisualObject");
_Static_assert(offsetof(CaltanorVisualObject, visualType) == 4, "CaltanorVisualObject");
_Static_assert(offsetof(CaltanorVisualObject, _layer) == 8, "CaltanorVisualObject");
_Static_assert(offsetof(CaltanorVisualObject, _visible) == 12, "CaltanorVisualObject");
_Static_assert(offsetof(CaltanorVisualObject, _highLighted) == 13, "CaltanorVisualObject");
_Static_assert(offsetof(CaltanorVisualObject, _exported) == 16, "CaltanorVisualObject");
_Static_assert(offsetof(CaltanorVisualObject, _colorInfo) == 20, "CaltanorVisualObject");

typedef struct CaltanorGeoObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
} CaltanorGeoObject;
_Static_assert(offsetof(CaltanorGeoObject, type) == 0, "CaltanorGeoObject");
_Static_assert(offsetof(CaltanorGeoObject, visualType) == 4, "CaltanorGeoObject");
_Static_assert(offsetof(CaltanorGeoObject, _layer) == 8, "CaltanorGeoObject");
_Static_assert(offsetof(CaltanorGeoObject, _visible) == 12, "CaltanorGeoObject");
_Static_assert(offsetof(CaltanorGeoObject, _highLighted) == 13, "CaltanorGeoObject");
_Static_assert(offsetof(CaltanorGeoObject, _exported) == 16, "CaltanorGeoObject");
_Static_assert(offsetof(CaltanorGeoObject, _colorInfo) == 20, "CaltanorGeoObject");
_Static_assert(offsetof(CaltanorGeoObject, _lineWidth) == 72, "CaltanorGeoObject");
_Static_assert(offsetof(CaltanorGeoObject, _reflection) == 76, "CaltanorGeoObject");
_Static_assert(offsetof(CaltanorGeoObject, _emission) == 80, "CaltanorGeoObject");
_Static_assert(offsetof(CaltanorGeoObject, _reduced) == 84, "CaltanorGeoObject");

typedef struct CaltanorArcObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    float m_CircleApproximationAccuracy;
    int32_t m_MinSegmentCount;
    uint8_t _pad_end[600];
} CaltanorArcObject;
_Static_assert(offsetof(CaltanorArcObject, type) == 0, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, visualType) == 4, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, _layer) == 8, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, _visible) == 12, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, _highLighted) == 13, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, _exported) == 16, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, _colorInfo) == 20, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, _lineWidth) == 72, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, _reflection) == 76, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, _emission) == 80, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, _reduced) == 84, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, m_CircleApproximationAccuracy) == 144, "CaltanorArcObject");
_Static_assert(offsetof(CaltanorArcObject, m_MinSegmentCount) == 148, "CaltanorArcObject");

typedef struct CaltanorDimensionObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    double Height;
    int16_t DimPrecision;
    uint8_t _pad156[2];
    int32_t VerPosition;
    int32_t HorPosition;
    int32_t Leaders;
    int32_t ToleranceType;
    uint8_t DrawCenterLine;
    uint8_t ArcInside;
    uint8_t _pad176[2];
    float ArcPrecision;
    uint16_t ArcPrecisionMin;
    uint8_t _pad_end[778];
} CaltanorDimensionObject;
_Static_assert(offsetof(CaltanorDimensionObject, type) == 0, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, visualType) == 4, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, _layer) == 8, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, _visible) == 12, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, _highLighted) == 13, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, _exported) == 16, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, _colorInfo) == 20, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, _lineWidth) == 72, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, _reflection) == 76, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, _emission) == 80, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, _reduced) == 84, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, Height) == 144, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, DimPrecision) == 152, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, VerPosition) == 156, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, HorPosition) == 160, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, Leaders) == 164, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, ToleranceType) == 168, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, DrawCenterLine) == 172, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, ArcInside) == 173, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, ArcPrecision) == 176, "CaltanorDimensionObject");
_Static_assert(offsetof(CaltanorDimensionObject, ArcPrecisionMin) == 180, "CaltanorDimensionObject");

typedef struct CaltanorFposBaseObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    double Angle;
    double Height;
    int32_t TextFrame;
    uint8_t _pad_end[396];
} CaltanorFposBaseObject;
_Static_assert(offsetof(CaltanorFposBaseObject, type) == 0, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, visualType) == 4, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, _layer) == 8, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, _visible) == 12, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, _highLighted) == 13, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, _exported) == 16, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, _colorInfo) == 20, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, _lineWidth) == 72, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, _reflection) == 76, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, _emission) == 80, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, _reduced) == 84, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, Angle) == 144, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, Height) == 152, "CaltanorFposBaseObject");
_Static_assert(offsetof(CaltanorFposBaseObject, TextFrame) == 160, "CaltanorFposBaseObject");

typedef struct CaltanorFposTolObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    double Angle;
    double Height;
    int32_t TolType;
} CaltanorFposTolObject;
_Static_assert(offsetof(CaltanorFposTolObject, type) == 0, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, visualType) == 4, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, _layer) == 8, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, _visible) == 12, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, _highLighted) == 13, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, _exported) == 16, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, _colorInfo) == 20, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, _lineWidth) == 72, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, _reflection) == 76, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, _emission) == 80, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, _reduced) == 84, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, Angle) == 144, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, Height) == 152, "CaltanorFposTolObject");
_Static_assert(offsetof(CaltanorFposTolObject, TolType) == 160, "CaltanorFposTolObject");

typedef struct CaltanorLabelObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    double Height;
    int32_t TextFrame;
    uint8_t _pad_end[420];
} CaltanorLabelObject;
_Static_assert(offsetof(CaltanorLabelObject, type) == 0, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, visualType) == 4, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, _layer) == 8, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, _visible) == 12, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, _highLighted) == 13, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, _exported) == 16, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, _colorInfo) == 20, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, _lineWidth) == 72, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, _reflection) == 76, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, _emission) == 80, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, _reduced) == 84, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, Height) == 144, "CaltanorLabelObject");
_Static_assert(offsetof(CaltanorLabelObject, TextFrame) == 152, "CaltanorLabelObject");

typedef struct CaltanorRawSymObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    double angle;
    double height;
    int32_t symtype;
    int32_t groove_dir;
} CaltanorRawSymObject;
_Static_assert(offsetof(CaltanorRawSymObject, type) == 0, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, visualType) == 4, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, _layer) == 8, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, _visible) == 12, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, _highLighted) == 13, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, _exported) == 16, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, _colorInfo) == 20, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, _lineWidth) == 72, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, _reflection) == 76, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, _emission) == 80, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, _reduced) == 84, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, angle) == 144, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, height) == 152, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, symtype) == 160, "CaltanorRawSymObject");
_Static_assert(offsetof(CaltanorRawSymObject, groove_dir) == 164, "CaltanorRawSymObject");

typedef struct CaltanorGrepObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    int32_t TextureMode;
    int32_t TextureCombine;
} CaltanorGrepObject;
_Static_assert(offsetof(CaltanorGrepObject, type) == 0, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, visualType) == 4, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, _layer) == 8, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, _visible) == 12, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, _highLighted) == 13, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, _exported) == 16, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, _colorInfo) == 20, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, _lineWidth) == 72, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, _reflection) == 76, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, _emission) == 80, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, _reduced) == 84, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, TextureMode) == 144, "CaltanorGrepObject");
_Static_assert(offsetof(CaltanorGrepObject, TextureCombine) == 148, "CaltanorGrepObject");

typedef struct CaltanorSolidObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    int32_t DisplayListEdges;
    uint8_t DrawByFaces;
    uint8_t _pad_end[531];
} CaltanorSolidObject;
_Static_assert(offsetof(CaltanorSolidObject, type) == 0, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, visualType) == 4, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, _layer) == 8, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, _visible) == 12, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, _highLighted) == 13, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, _exported) == 16, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, _colorInfo) == 20, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, _lineWidth) == 72, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, _reflection) == 76, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, _emission) == 80, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, _reduced) == 84, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, DisplayListEdges) == 144, "CaltanorSolidObject");
_Static_assert(offsetof(CaltanorSolidObject, DrawByFaces) == 148, "CaltanorSolidObject");

typedef struct CaltanorVertexObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    double m_X;
    double m_Y;
    double m_Z;
} CaltanorVertexObject;
_Static_assert(offsetof(CaltanorVertexObject, type) == 0, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, visualType) == 4, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, _layer) == 8, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, _visible) == 12, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, _highLighted) == 13, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, _exported) == 16, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, _colorInfo) == 20, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, _lineWidth) == 72, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, _reflection) == 76, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, _emission) == 80, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, _reduced) == 84, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, m_X) == 144, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, m_Y) == 152, "CaltanorVertexObject");
_Static_assert(offsetof(CaltanorVertexObject, m_Z) == 160, "CaltanorVertexObject");

typedef struct CaltanorMeshVertexObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    uint32_t arrayPos;
    uint8_t _pad152[4];
    CALTANOR_POINT_STRUCT_REC point;
} CaltanorMeshVertexObject;
_Static_assert(offsetof(CaltanorMeshVertexObject, type) == 0, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, visualType) == 4, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, _layer) == 8, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, _visible) == 12, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, _highLighted) == 13, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, _exported) == 16, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, _colorInfo) == 20, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, _lineWidth) == 72, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, _reflection) == 76, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, _emission) == 80, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, _reduced) == 84, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, arrayPos) == 144, "CaltanorMeshVertexObject");
_Static_assert(offsetof(CaltanorMeshVertexObject, point) == 152, "CaltanorMeshVertexObject");

typedef struct CaltanorMeshFacetObject {
    int32_t type;
    int32_t visualType;
    uint32_t _layer;
    uint8_t _visible;
    uint8_t _highLighted;
    uint8_t _pad16[2];
    int32_t _exported;
    CALTANOR_COLOR_INFO_REC _colorInfo;
    uint8_t _pad72[32];
    float _lineWidth;
    float _reflection;
    float _emission;
    int32_t _reduced;
    uint8_t _pad144[56];
    uint32_t arrayPos;
} CaltanorMeshFacetObject;
_Static_assert(offsetof(CaltanorMeshFacetObject, type) == 0, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, visualType) == 4, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, _layer) == 8, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, _visible) == 12, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, _highLighted) == 13, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, _exported) == 16, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, _colorInfo) == 20, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, _lineWidth) == 72, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, _reflection) == 76, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, _emission) == 80, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, _reduced) == 84, "CaltanorMeshFacetObject");
_Static_assert(offsetof(CaltanorMeshFacetObject, arrayPos) == 144, "CaltanorMeshFacetObject");

typedef struct CALTANOR_LINE_STRUCT_REC {
    double sx;
    double sy;
    double sz;
    double ex;
    double ey;
    double ez;
} CALTANOR_LINE_STRUCT_REC;
_Static_assert(offsetof(CALTANOR_LINE_STRUCT_REC, sx) == 0, "CALTANOR_LINE_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_LINE_STRUCT_REC, sy) == 8, "CALTANOR_LINE_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_LINE_STRUCT_REC, sz) == 16, "CALTANOR_LINE_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_LINE_STRUCT_REC, ex) == 24, "CALTANOR_LINE_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_LINE_STRUCT_REC, ey) == 32, "CALTANOR_LINE_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_LINE_STRUCT_REC, ez) == 40, "CALTANOR_LINE_STRUCT_REC");

typedef struct CALTANOR_ARC_STRUCT_REC {
    double cx;
    double cy;
    double cz;
    double radius;
    double sa;
    double ea;
    CALTANOR_POINT_STRUCT_REC px;
    CALTANOR_POINT_STRUCT_REC py;
    CALTANOR_POINT_STRUCT_REC pz;
    CALTANOR_POINT_STRUCT_REC sp;
    CALTANOR_POINT_STRUCT_REC ep;
    float arcPrecision;
    int32_t arcPrecisionMin;
} CALTANOR_ARC_STRUCT_REC;
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, cx) == 0, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, cy) == 8, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, cz) == 16, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, radius) == 24, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, sa) == 32, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, ea) == 40, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, px) == 48, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, py) == 72, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, pz) == 96, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, sp) == 120, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, ep) == 144, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, arcPrecision) == 168, "CALTANOR_ARC_STRUCT_REC");
_Static_assert(offsetof(CALTANOR_ARC_STRUCT_REC, arcPrecisionMin) == 172, "CALTANOR_ARC_STRUCT_REC");

#define CALTANOR_GEO_HEADER_SIZE 144
#pragma pack(pop)
#endif
