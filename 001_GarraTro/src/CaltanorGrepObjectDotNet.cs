/*
 * Wraps a native Grep object, exposing its texture settings, bounding points and element counts,
 * and copying its vertex, normal, texture coordinate and triangle buffers into new managed arrays.
 * The only constructor wraps an existing native pointer without taking ownership and shares it
 * with the base class through InitGeoObject. Point-valued getters return copies built on each
 * read, while the TextureProjectionDir setter writes into native storage in place. Transform,
 * DefineFromSolid and the OpenGL cleanup calls forward to the native object and return its int
 * status. Dispose runs ReleaseNativeObject and then the base Dispose.
 */
namespace GarraTro
{
    using System;
    using System.Runtime.InteropServices;

    public class CaltanorGrepObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>
        /// Set to true by the only constructor, so ReleaseNativeObject never reaches Destruct and
        /// delete for instances built here.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
        internal unsafe CaltanorGrepObject* m_NativeCaltanorGrepObject;

        /// <summary>
        /// Wraps without ownership. A throw before noException is set disposes the base in the
        /// finally block.
        /// </summary>
        public unsafe CaltanorGrepObjectDotNet(CaltanorGrepObject* nativeGrepObject)
        {
            bool noException = false;
            try
            {
                this.m_NativeCaltanorGrepObject = nativeGrepObject;
                this.m_NativeObjectIsReferenced = true;
                this.InitGeoObject((CaltanorGeoObject*) nativeGrepObject);
                noException = true;
            }
            finally
            {
                if (!noException)
                {
                    base.Dispose(true);
                }
            }
        }

        private void Destroy()
        {
            this.ReleaseNativeObject();
        }

        /// <summary>
        /// Clears this class's pointer and the base pointer so later release calls do nothing. The
        /// native object is deleted only when it is not referenced.
        /// </summary>
        private unsafe void ReleaseNativeObject()
        {
            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorGrepObject* pTarget = this.m_NativeCaltanorGrepObject;
                if (pTarget != null)
                {
                    pTarget->Destruct();
                    Module1.delete(pTarget);
                }
            }
            this.m_NativeCaltanorGrepObject = null;
            this.m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// Forwards to the native object with no null check, so it must be called before Dispose.
        /// </summary>
        public unsafe void DeleteOpenGLRessources()
        {
            this.m_NativeCaltanorGrepObject->DeleteOpenGLRessources();
        }

        /// <summary>
        /// Enum properties cast to and from the native int without a range check.
        /// </summary>
        public unsafe EnumTextureTypeDotNet TextureMode
        {
            get
            {
                return (EnumTextureTypeDotNet) this.m_NativeCaltanorGrepObject->TextureMode;
            }
            set
            {
                this.m_NativeCaltanorGrepObject->TextureMode = (int) value;
            }
        }

        public unsafe EnumCombineTypeDotNet TextureCombine
        {
            get
            {
                return (EnumCombineTypeDotNet) this.m_NativeCaltanorGrepObject->TextureCombine;
            }
            set
            {
                this.m_NativeCaltanorGrepObject->TextureCombine = (int) value;
            }
        }

        /// <summary>
        /// Builds a new point from the x, y and z the native Wmin pointer refers to at the moment
        /// of the read. Later native changes are not reflected in a point already returned.
        /// </summary>
        public unsafe CaltanorPointStructDotNet Wmin
        {
            get
            {
                CaltanorPointStructDotNet point = new CaltanorPointStructDotNet();
                CALTANOR_POINT_STRUCT_REC* wmin = this.m_NativeCaltanorGrepObject->Wmin();
                point.X = wmin->x;
                point.Y = wmin->y;
                point.Z = wmin->z;
                return point;
            }
        }

        public unsafe CaltanorPointStructDotNet Wmax
        {
            get
            {
                CaltanorPointStructDotNet point = new CaltanorPointStructDotNet();
                CALTANOR_POINT_STRUCT_REC* wmax = this.m_NativeCaltanorGrepObject->Wmax();
                point.X = wmax->x;
                point.Y = wmax->y;
                point.Z = wmax->z;
                return point;
            }
        }

        /// <summary>
        /// The four count properties call the native count methods on every read. The Retrieve
        /// methods below use the same counts to size their arrays.
        /// </summary>
        public unsafe uint NrOfVertices
        {
            get
            {
                return this.m_NativeCaltanorGrepObject->NrOfVertices();
            }
        }

        public unsafe uint NrOfNormals
        {
            get
            {
                return this.m_NativeCaltanorGrepObject->NrOfNormals();
            }
        }

        public unsafe uint NrOfTexcoords
        {
            get
            {
                return this.m_NativeCaltanorGrepObject->NrOfTexcoords();
            }
        }

        public unsafe uint NrOfTriang
        {
            get
            {
                return this.m_NativeCaltanorGrepObject->NrOfTriang();
            }
        }

        /// <summary>
        /// The getter and setter call native methods rather than a field, and the enum is cast
        /// across without a range check.
        /// </summary>
        public unsafe EnumProjectionTypeDotNet TextureProjection
        {
            get
            {
                return (EnumProjectionTypeDotNet) this.m_NativeCaltanorGrepObject->TextureProjection();
            }
            set
            {
                this.m_NativeCaltanorGrepObject->TextureProjection((EnumProjectionType) value);
            }
        }

        /// <summary>
        /// Returns null when the native shader pointer is null. Otherwise each read creates a new
        /// wrapper around the native shader, so two reads give distinct managed objects over one
        /// native shader.
        /// </summary>
        public unsafe CaltanorOglShaderDotNet OglShader
        {
            get
            {
                CaltanorOglShaderDotNet shader;
                if (this.m_NativeCaltanorGrepObject->OglShader() == null)
                {
                    shader = null;
                }
                else
                {
                    shader = new CaltanorOglShaderDotNet(this.m_NativeCaltanorGrepObject->OglShader());
                }
                return shader;
            }
            set
            {
                // Assigning null clears the native shader by passing a null pointer.
                this.m_NativeCaltanorGrepObject->OglShader(value != null ? value.m_NativeCaltanorOglShader : null);
            }
        }

        public unsafe double TextureAngle
        {
            get
            {
                return this.m_NativeCaltanorGrepObject->TextureAngle();
            }
            set
            {
                this.m_NativeCaltanorGrepObject->TextureAngle(value);
            }
        }

        public unsafe double TextureScaleX
        {
            get
            {
                return this.m_NativeCaltanorGrepObject->TextureScaleX();
            }
            set
            {
                this.m_NativeCaltanorGrepObject->TextureScaleX(value);
            }
        }

        public unsafe double TextureScaleY
        {
            get
            {
                return this.m_NativeCaltanorGrepObject->TextureScaleY();
            }
            set
            {
                this.m_NativeCaltanorGrepObject->TextureScaleY(value);
            }
        }

        public unsafe double ShaderTextureScale
        {
            get
            {
                return this.m_NativeCaltanorGrepObject->ShaderTextureScale();
            }
            set
            {
                this.m_NativeCaltanorGrepObject->ShaderTextureScale(value);
            }
        }

        public unsafe float BumpFactor
        {
            get
            {
                return this.m_NativeCaltanorGrepObject->BumpFactor();
            }
            set
            {
                this.m_NativeCaltanorGrepObject->BumpFactor(value);
            }
        }

        /// <summary>
        /// The getter returns a copy. The setter writes x, y and z through the pointer the native
        /// getter returns, so it changes the native direction in place.
        /// </summary>
        public unsafe CaltanorPointStructDotNet TextureProjectionDir
        {
            get
            {
                CaltanorPointStructDotNet point = new CaltanorPointStructDotNet();
                CALTANOR_POINT_STRUCT_REC* textureProjectionDir = this.m_NativeCaltanorGrepObject->TextureProjectionDir();
                point.X = textureProjectionDir->x;
                point.Y = textureProjectionDir->y;
                point.Z = textureProjectionDir->z;
                return point;
            }
            set
            {
                CALTANOR_POINT_STRUCT_REC* textureProjectionDir = this.m_NativeCaltanorGrepObject->TextureProjectionDir();
                textureProjectionDir->x = value.X;
                textureProjectionDir->y = value.Y;
                textureProjectionDir->z = value.Z;
            }
        }

        /// <summary>
        /// Returns null if the native vertex pointer is null or the count is zero. Otherwise it
        /// copies three floats per vertex into a new array that the caller owns.
        /// </summary>
        public unsafe float[] RetrieveVertexArray()
        {
            float* pPoints = this.m_NativeCaltanorGrepObject->RetrieveVertexHandleOGL();
            uint getNrVertices = this.m_NativeCaltanorGrepObject->NrOfVertices();
            if ((pPoints != null) && (getNrVertices != 0))
            {
                float[] vertices = new float[((int) (getNrVertices * 3))];
                if (0 < getNrVertices)
                {
                    // Index and the source pointer both start at offset 2, so each pass copies
                    // offsets -2, -1 and 0, then advances both by 3. With 2 vertices the array has
                    // 6 floats: the first pass fills 0 to 2 from p[0..2], and the second fills 3
                    // to 5 from p[3..5].
                    int Index = 2;
                    float* pfltTempPtr = pPoints + 2;
                    uint nLupeIndex = getNrVertices;
                    do
                    {
                        vertices[(Index - 2)] = pfltTempPtr[-2];
                        vertices[(Index - 1)] = pfltTempPtr[-1];
                        vertices[Index] = pfltTempPtr[0];
                        pfltTempPtr += 3;
                        Index += 3;
                        nLupeIndex -= 1;
                    }
                    while (0 < nLupeIndex);
                }
                return vertices;
            }
            return null;
        }

        /// <summary>
        /// Same pattern as the vertex copy: null when the pointer is null or the count is zero,
        /// otherwise three floats per normal.
        /// </summary>
        public unsafe float[] RetrieveNormalArray()
        {
            float* pPoints = this.m_NativeCaltanorGrepObject->RetrieveNormalHandleOGL();
            uint getNrNormals = this.m_NativeCaltanorGrepObject->NrOfNormals();
            if ((pPoints != null) && (getNrNormals != 0))
            {
                float[] normals = new float[((int) (getNrNormals * 3))];
                if (0 < getNrNormals)
                {
                    // With 1 normal the array has 3 floats and the loop runs once, filling 0, 1
                    // and 2 from the source pointer at offsets 0, 1 and 2.
                    int Index = 2;
                    float* pfltTempPtr = pPoints + 2;
                    uint nLupeIndex = getNrNormals;
                    do
                    {
                        normals[(Index - 2)] = pfltTempPtr[-2];
                        normals[(Index - 1)] = pfltTempPtr[-1];
                        normals[Index] = pfltTempPtr[0];
                        pfltTempPtr += 3;
                        Index += 3;
                        nLupeIndex -= 1;
                    }
                    while (0 < nLupeIndex);
                }
                return normals;
            }
            return null;
        }

        /// <summary>
        /// Two floats per texture coordinate. It returns null when the native pointer is null or
        /// the count is zero.
        /// </summary>
        public unsafe float[] RetrieveTextureArray()
        {
            float* pTexcoords = this.m_NativeCaltanorGrepObject->RetrieveTextureHandleOGL();
            uint getNrTextures = this.m_NativeCaltanorGrepObject->NrOfTexcoords();
            if ((pTexcoords != null) && (getNrTextures != 0))
            {
                // Shifting left by one doubles the count: 3 coordinates give an array of 6 floats.
                float[] texcoords = new float[((int) getNrTextures) << 1];
                uint nIndex = 0;
                if (0 < getNrTextures)
                {
                    do
                    {
                        // Coordinate nIndex occupies positions 2*nIndex and 2*nIndex+1 in both the
                        // source and the copy. For example, nIndex 2 copies positions 4 and 5.
                        int nPos = (int) (nIndex * 2);
                        texcoords[nPos] = pTexcoords[nPos];
                        texcoords[nPos + 1] = pTexcoords[nPos + 1];
                        nIndex += 1;
                    }
                    while (nIndex < getNrTextures);
                }
                return texcoords;
            }
            return null;
        }

        /// <summary>
        /// Builds one managed triangle per native record. It returns null when the native pointer
        /// is null or the count is zero.
        /// </summary>
        public unsafe CaltanorTriangStructDotNet[] RetrieveTriangleArray()
        {
            CaltanorTriangRec* pTriang = this.m_NativeCaltanorGrepObject->RetrieveTriangleHandleOGL();
            uint getNrTriang = this.m_NativeCaltanorGrepObject->NrOfTriang();
            if ((pTriang != null) && (getNrTriang != 0))
            {
                CaltanorTriangStructDotNet[] triang = new CaltanorTriangStructDotNet[((int) getNrTriang)];
                uint nIndex = 0;
                if (0 < getNrTriang)
                {
                    CaltanorTriangRec* pCurrentTriang = pTriang;
                    do
                    {
                        // Reads each record as four ints: three vertex indices followed by the
                        // facet normal index, each cast to uint.
                        int* pnValues = (int*) pCurrentTriang;
                        CaltanorTriangStructDotNet triangle = new CaltanorTriangStructDotNet();
                        triangle.Indices[0] = (uint) pnValues[0];
                        triangle.Indices[1] = (uint) pnValues[1];
                        triangle.Indices[2] = (uint) pnValues[2];
                        triangle.FacetNormalIndex = (uint) pnValues[3];
                        triang[((int) nIndex)] = triangle;
                        nIndex += 1;
                        // Steps 16 bytes (0x10) to the next record, so the second triangle starts
                        // 16 bytes after the first, and the third 32 bytes after it.
                        pCurrentTriang = (CaltanorTriangRec*) (((byte*) pCurrentTriang) + 0x10);
                    }
                    while (nIndex < getNrTriang);
                }
                return triang;
            }
            return null;
        }

        /// <summary>
        /// Returns the native status unchanged.
        /// </summary>
        public unsafe int UpdateTextureMapping()
        {
            return this.m_NativeCaltanorGrepObject->UpdateTextureMapping();
        }

        /// <summary>
        /// Returns 0 when result is null, and 0 when this wrapper has no native object. A null cs
        /// is passed to native code as a null UCS pointer.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorGrepObjectDotNet result, EnumTransformDirectionDotNet dir)
        {
            int num;
            if (result == null)
            {
                return 0;
            }
            if (cs == null)
            {
                CaltanorGrepObject* nativeCaltanorGrepObject = this.m_NativeCaltanorGrepObject;
                if (nativeCaltanorGrepObject != null)
                {
                    num = nativeCaltanorGrepObject->Transform(null, result.m_NativeCaltanorGrepObject, (EnumTransformDirection) dir);
                }
                else
                {
                    num = 0;
                }
                return num;
            }
            CaltanorGrepObject* objPtr2 = this.m_NativeCaltanorGrepObject;
            if (objPtr2 != null)
            {
                num = objPtr2->Transform(cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorGrepObject, (EnumTransformDirection) dir);
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// In-place form. It needs cs and returns 0 without a native call when cs is null.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
        {
            int num;
            if (cs == null)
            {
                return 0;
            }
            CaltanorGrepObject* nativeCaltanorGrepObject = this.m_NativeCaltanorGrepObject;
            if (nativeCaltanorGrepObject != null)
            {
                num = nativeCaltanorGrepObject->Transform(cs.m_NativeCaltanorUcsObject, (EnumTransformDirection) dir);
            }
            else
            {
                num = 0;
            }
            return num;
        }

        /// <summary>
        /// SetBoundary and CreateTextureCoordinates return the native status unchanged and do not
        /// check the native pointer for null.
        /// </summary>
        public unsafe int SetBoundary()
        {
            return this.m_NativeCaltanorGrepObject->SetBoundary();
        }

        public unsafe int CreateTextureCoordinates()
        {
            return this.m_NativeCaltanorGrepObject->CreateTextureCoordinates();
        }

        /// <summary>
        /// modeller and solid are required, while currentCs is optional and goes to native code as
        /// null when absent. A missing native object returns 0.
        /// </summary>
        public unsafe int DefineFromSolid(CaltanorModellerInterfaceDotNet modeller, CaltanorUcsObjectDotNet currentCs, CaltanorSolidObjectDotNet solid)
        {
            int num;
            if ((modeller != null) && (solid != null))
            {
                if (currentCs == null)
                {
                    CaltanorGrepObject* nativeCaltanorGrepObject = this.m_NativeCaltanorGrepObject;
                    if (nativeCaltanorGrepObject != null)
                    {
                        num = nativeCaltanorGrepObject->DefineFromSolid(modeller.m_NativeCaltanorModellerInterface, null, solid.m_NativeCaltanorSolidObject);
                    }
                    else
                    {
                        num = 0;
                    }
                    return num;
                }
                CaltanorGrepObject* objPtr2 = this.m_NativeCaltanorGrepObject;
                if (objPtr2 != null)
                {
                    num = objPtr2->DefineFromSolid(modeller.m_NativeCaltanorModellerInterface, currentCs.m_NativeCaltanorUcsObject, solid.m_NativeCaltanorSolidObject);
                }
                else
                {
                    num = 0;
                }
                return num;
            }
            // When modeller or solid is null, returns the fixed code 0x164a rather than the 0 used
            // for other early exits.
            return 0x164a;
        }

        /// <summary>
        /// Forwards to the native object and returns its status.
        /// </summary>
        public unsafe int ClearAllDisplayLists()
        {
            return this.m_NativeCaltanorGrepObject->ClearAllDisplayLists();
        }

        /// <summary>
        /// Release and base disposal happen for both flags. The finally block keeps the base
        /// Dispose running if the release throws.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                try
                {
                    this.ReleaseNativeObject();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.ReleaseNativeObject();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
