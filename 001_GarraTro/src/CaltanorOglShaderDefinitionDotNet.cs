using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GarraTro
{
    public class CaltanorOglShaderDefinitionDotNet : IDisposable
    {
        /// <summary>
        /// Internal container for shader parameters.
        /// </summary>
        List<CaltanorOglShaderParameterDotNet> parameterContainer;
        /// <summary>
        /// Internal container for vertex shaders.
        /// </summary>
        List<CaltanorShaderSourceDotNet> vertexShaderContainer;
        /// <summary>
        /// Internal container for fragment shaders.
        /// </summary>
        List<CaltanorShaderSourceDotNet> fragmentShaderContainer;
        /// <summary>
        /// Internal container for geometry shaders.
        /// </summary>
        List<CaltanorShaderSourceDotNet> geometryShaderContainer;
        /// <summary>
        /// Internal container for OpenGL shaders.
        /// </summary>
        List<CaltanorOglShaderDotNet> shaderContainer;
        /// <summary>
        /// Internal container for handles of OpenGL shader programs.
        /// </summary>
        List<uint> shaderProgramContainer;
        private bool m_NativeObjectIsReferenced;

        /// <summary>
        /// This is the native pointer on the referenced CaltanorOglShaderDefinition structure. It is only
        /// internally used by the framework and inaccessible for the clients.
        /// </summary>
        internal unsafe CaltanorOglShaderDefinition* m_NativeCaltanorOglShaderDefinition;


        /// <summary>
        /// Constructor is executed internally by the methods Collection(CaltanorOglShaderDefinitionDotNet.Item()) and
        /// Camera(CaltanorContextDotNet.Camera()).
        /// </summary>
        /// <param name="nativeOglShaderDefinition">Pointer on native CaltanorOglShaderDefinition structure.</param>
        public unsafe CaltanorOglShaderDefinitionDotNet(CaltanorOglShaderDefinition* nativeOglShaderDefinition)
        {
            m_NativeCaltanorOglShaderDefinition = nativeOglShaderDefinition;
            m_NativeObjectIsReferenced = true;

            parameterContainer = new List<CaltanorOglShaderParameterDotNet>();
            vertexShaderContainer = new List<CaltanorShaderSourceDotNet>();
            fragmentShaderContainer = new List<CaltanorShaderSourceDotNet>();
            geometryShaderContainer = new List<CaltanorShaderSourceDotNet>();
            shaderContainer = new List<CaltanorOglShaderDotNet>();
            shaderProgramContainer = new List<uint>();
        }


        /// <summary>
        /// This constructor allows to create a CaltanorOglShaderDefinition object. The underlying native representation is
        /// internally allocated by calling the method CaltanorNew(). Thus, it is important to call the dispose
        /// method explicitly in order to free the system resources allocated for a shader.<br></br>
        /// Note that the internal CaltanorNew() method is automatically invoked by the .NET framework. 
        /// Do not do it explicitly.
        /// </summary>
        public unsafe CaltanorOglShaderDefinitionDotNet()
        {
            CaltanorOglShaderDefinition* newObject = (CaltanorOglShaderDefinition*)NativeMethods.CaltanorNewF(172);
            CaltanorOglShaderDefinition* pCaltanorOglShaderDefinition;
            bool constructed = false;

            try
            {
                if (newObject != null)
                {
                    pCaltanorOglShaderDefinition = NativeMethods.CaltanorOglShaderDefinitionF(newObject);
                    constructed = true;
                }
                else
                {
                    pCaltanorOglShaderDefinition = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                    NativeMethods.CaltanorDeleteF(newObject);
            }

            this.m_NativeCaltanorOglShaderDefinition = pCaltanorOglShaderDefinition;
            this.m_NativeObjectIsReferenced = false;
            parameterContainer = new List<CaltanorOglShaderParameterDotNet>();
            vertexShaderContainer = new List<CaltanorShaderSourceDotNet>();
            fragmentShaderContainer = new List<CaltanorShaderSourceDotNet>();
            geometryShaderContainer = new List<CaltanorShaderSourceDotNet>();
            shaderContainer = new List<CaltanorOglShaderDotNet>();
            shaderProgramContainer = new List<uint>();
        }

        private void CaltanorOglShaderDefinitionDestruct()
        {
            unsafe
            {
                this.CaltanorOglShaderDefinitionDestruct2();
            }
        }

        private unsafe void CaltanorOglShaderDefinitionDestruct2()
        {
            foreach (CaltanorOglShaderParameterDotNet parameter in parameterContainer)
            {
                if (parameter != null)
                {
                    parameter.m_NativeCaltanorOglShaderParameter = null;
                }
            }

            foreach (CaltanorOglShaderDotNet shader in shaderContainer)
            {
                if (shader != null)
                {
                    shader.m_NativeCaltanorOglShader = null;
                }
            }
            
            parameterContainer.Clear();
            vertexShaderContainer.Clear();
            fragmentShaderContainer.Clear();
            geometryShaderContainer.Clear();
            shaderContainer.Clear();
            shaderProgramContainer.Clear();

            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorOglShaderDefinition* nativeObject = this.m_NativeCaltanorOglShaderDefinition;
                if (nativeObject != null)
                {
                    NativeMethods.CaltanorOglShaderDefinitionDestructF(nativeObject);
                    NativeMethods.CaltanorDeleteF(nativeObject);
                }
            }
            this.m_NativeCaltanorOglShaderDefinition = null;
        }

        /// <summary>
        /// This method allows to retrieve the referenced OpenGL shader parameters.
        /// </summary>
        public unsafe List<CaltanorOglShaderParameterDotNet> Parameters
        {
            get
            {
                //
                // First clear the parameter container
                //
                CaltanorContainerObject* pCaltanorContainerObject = NativeMethods.CaltanorOglShaderDefinitionParametersF(this.m_NativeCaltanorOglShaderDefinition);
                foreach (CaltanorOglShaderParameterDotNet parameter in parameterContainer)
                {
                    if (parameter != null)
                    {
                        parameter.m_NativeCaltanorOglShaderParameter = null;
                    }
                }
                parameterContainer.Clear();

                //
                // Looks at container and put the parameter references into the container
                //
                NativeMethods.CaltanorContainerObjectF(pCaltanorContainerObject);

                for (int i = 0; i < NativeMethods.CaltanorContainerObjectCountF(pCaltanorContainerObject); i++)
                {
                    CaltanorOglShaderParameter* currentOglParameter = (CaltanorOglShaderParameter*)NativeMethods.CaltanorContainerObjectNextF(pCaltanorContainerObject);
                    if (currentOglParameter != null)
                    {
                        CaltanorOglShaderParameterDotNet oglParameter = new CaltanorOglShaderParameterDotNet(currentOglParameter);
                        parameterContainer.Add(oglParameter);
                    }

                    NativeMethods.CaltanorContainerObjectIncrementF(pCaltanorContainerObject);
                }
                return parameterContainer;
            }
        }

        /// <summary>
        /// This method allows to retrieve a list of CaltanorShaderSourceDotNet. It describes the vertex shaders in a complete definition.
        /// </summary>
        public unsafe List<CaltanorShaderSourceDotNet> VertexShaders
        {
            get
            {
                CaltanorContainerObject* pCaltanorContainerObject = NativeMethods.CaltanorOglShaderDefinitionVertexShadersF(this.m_NativeCaltanorOglShaderDefinition);
                vertexShaderContainer.Clear();

                NativeMethods.CaltanorContainerObjectF(pCaltanorContainerObject);

                for (int i = 0; i < NativeMethods.CaltanorContainerObjectCountF(pCaltanorContainerObject); i++)
                {
                    CaltanorShaderSourceRec* vertexShaderSource = (CaltanorShaderSourceRec*)NativeMethods.CaltanorContainerObjectNextF(pCaltanorContainerObject);
                    if (vertexShaderSource != null)
                    {
                        CaltanorShaderSourceDotNet newShaderSource = new CaltanorShaderSourceDotNet ();

                        newShaderSource.ShaderHandle = (uint) vertexShaderSource->m_ShaderId;
                        newShaderSource.ShaderFileName = new string(vertexShaderSource->m_FileName);
                        newShaderSource.Type = (EnumOglShaderTypeDotNet)vertexShaderSource->m_Type;

                        vertexShaderContainer.Add(newShaderSource);
                    }

                    NativeMethods.CaltanorContainerObjectIncrementF(pCaltanorContainerObject);
                }
                return vertexShaderContainer;
            }
        }

        /// <summary>
        /// This method allows to retrieve a list of CaltanorShaderSourceDotNet. It describes the geometry shaders in a complete definition.
        /// </summary>
        public unsafe List<CaltanorShaderSourceDotNet> GeometryShaders
        {
            get
            {
                CaltanorContainerObject* pCaltanorContainerObject = NativeMethods.CaltanorOglShaderDefinitionGeometryShadersF(this.m_NativeCaltanorOglShaderDefinition);
                geometryShaderContainer.Clear();

                NativeMethods.CaltanorContainerObjectF(pCaltanorContainerObject);

                for (int i = 0; i < NativeMethods.CaltanorContainerObjectCountF(pCaltanorContainerObject); i++)
                {
                    CaltanorShaderSourceRec* geometryShaderSource = (CaltanorShaderSourceRec*)NativeMethods.CaltanorContainerObjectNextF(pCaltanorContainerObject);
                    if (geometryShaderSource != null)
                    {
                        CaltanorShaderSourceDotNet newShaderSource = new CaltanorShaderSourceDotNet();

                        newShaderSource.ShaderHandle = (uint)geometryShaderSource->m_ShaderId;
                        newShaderSource.ShaderFileName = new string(geometryShaderSource->m_FileName);
                        newShaderSource.Type = (EnumOglShaderTypeDotNet)geometryShaderSource->m_Type;

                        geometryShaderContainer.Add(newShaderSource);
                    }

                    NativeMethods.CaltanorContainerObjectIncrementF(pCaltanorContainerObject);
                }
                return geometryShaderContainer;
            }
        }

        /// <summary>
        /// This method allows to retrieve a list of CaltanorShaderSourceDotNet. It describes the fragment shaders in a complete definition.
        /// </summary>
        public unsafe List<CaltanorShaderSourceDotNet> FragmentShaders
        {
            get
            {
                CaltanorContainerObject* pCaltanorContainerObject = NativeMethods.CaltanorOglShaderDefinitionFragmentShadersF(this.m_NativeCaltanorOglShaderDefinition);
                fragmentShaderContainer.Clear();

                NativeMethods.CaltanorContainerObjectF(pCaltanorContainerObject);

                for (int i = 0; i < NativeMethods.CaltanorContainerObjectCountF(pCaltanorContainerObject); i++)
                {
                    CaltanorShaderSourceRec* fragmentShaderSource = (CaltanorShaderSourceRec*)NativeMethods.CaltanorContainerObjectNextF(pCaltanorContainerObject);
                    if (fragmentShaderSource != null)
                    {
                        CaltanorShaderSourceDotNet newShaderSource = new CaltanorShaderSourceDotNet();

                        newShaderSource.ShaderHandle = (uint)fragmentShaderSource->m_ShaderId;
                        newShaderSource.ShaderFileName = new string(fragmentShaderSource->m_FileName);
                        newShaderSource.Type = (EnumOglShaderTypeDotNet)fragmentShaderSource->m_Type;

                        fragmentShaderContainer.Add(newShaderSource);
                    }

                    NativeMethods.CaltanorContainerObjectIncrementF(pCaltanorContainerObject);
                }
                return fragmentShaderContainer;
            }
        }

        /// <summary>
        /// This method allows to retrieve a list of CaltanorOglShaderDotNet. This references are instances of the OpenGL shader 
        /// definition (CaltanorOglShaderDefinition). 
        /// </summary>
        public unsafe List<CaltanorOglShaderDotNet> ShaderInstances
        {
            get
            {
                CaltanorContainerObject* pCaltanorContainerObject = NativeMethods.CaltanorOglShaderDefinitionShaderInstancesF(this.m_NativeCaltanorOglShaderDefinition);
                foreach (CaltanorOglShaderDotNet shaderDotNet in shaderContainer)
                {
                    if (shaderDotNet != null)
                    {
                        shaderDotNet.m_NativeCaltanorOglShader = null;
                    }
                }
                shaderContainer.Clear();


                NativeMethods.CaltanorContainerObjectF(pCaltanorContainerObject);
                for (int i = 0; i < NativeMethods.CaltanorContainerObjectCountF(pCaltanorContainerObject); i++)
                {
                    CaltanorOglShader* currentOglShader = (CaltanorOglShader*)NativeMethods.CaltanorContainerObjectNextF(pCaltanorContainerObject);
                    if (currentOglShader != null)
                    {
                        CaltanorOglShaderDotNet oglShader = new CaltanorOglShaderDotNet(currentOglShader);
                        shaderContainer.Add(oglShader);
                    }

                    NativeMethods.CaltanorContainerObjectIncrementF(pCaltanorContainerObject);
                }

                return shaderContainer;
            }
        }


        /// <summary>
        /// This method allows to get the 'validity' of an OpenGL shader. If 'true', validity is given.
        /// </summary>
        public unsafe bool IsValid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return NativeMethods.CaltanorOglShaderDefinitionIsValidF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }


        /// <summary>
        /// This method allows to get an OpenGL shader's number of passes per frame. 
        /// </summary>
        public unsafe uint NrOfPasses
        {
            get
            {
                return NativeMethods.CaltanorOglShaderDefinitionNumPassesF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }

        /// <summary>
        /// This method allows to retrieve list of uints, which are 'only' the shader programs of this OpenGL shader.
        /// </summary>
        public unsafe List<uint> ShaderPrograms
        {
            get
            {
                CaltanorContainerObject* pCaltanorContainerObject = NativeMethods.CaltanorOglShaderDefinitionProgramsF(this.m_NativeCaltanorOglShaderDefinition);
                shaderProgramContainer.Clear();

                NativeMethods.CaltanorContainerObjectF(pCaltanorContainerObject);

                for (int i = 0; i < NativeMethods.CaltanorContainerObjectCountF(pCaltanorContainerObject); i++)
                {
                    uint* shaderProgram = (uint*)NativeMethods.CaltanorContainerObjectNextF(pCaltanorContainerObject);
                    if (shaderProgram != null)
                    {
                        shaderProgramContainer.Add(*shaderProgram);
                    }

                    NativeMethods.CaltanorContainerObjectIncrementF(pCaltanorContainerObject);
                }
                return this.shaderProgramContainer;
            }
        }

        /// <summary>
        /// This method allows to get the 'internal' state of an OpenGL shader.
        /// </summary>
        public unsafe bool Internal
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return NativeMethods.CaltanorOglShaderDefinitionIsInternalF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }

        /// <summary>
        /// This method allows to get if an OpenGL shader use texture coordinates for rendering.
        /// </summary>
        public unsafe bool TextureCoordinatesUsage
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return NativeMethods.CaltanorOglShaderDefinitionTexCoordsUsageF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }

        /// <summary>
        /// This method allows to get if an OpenGL shader use tangent coordinates for rendering.
        /// </summary>
        public unsafe bool TangentCoordinatesUsage
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return NativeMethods.CaltanorOglShaderDefinitionTangentCoordsUsageF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }

        /// <summary>
        /// This method allows to get if an OpenGL shader use binormal coordinates for rendering.
        /// </summary>
        public unsafe bool BinormalCoordinatesUsage
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return NativeMethods.CaltanorOglShaderDefinitionBinormalCoordsUsageF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }

        /// <summary>
        /// This method allows to get the OpenGL shader's texture projection type, which describe the texture generation.
        /// </summary>
        public unsafe EnumProjectionTypeDotNet TextureProjectionType
        {
            get
            {
                return (EnumProjectionTypeDotNet)NativeMethods.CaltanorOglShaderDefinitionTextureProjectionTypeF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }

        /// <summary>
        /// This method allows to get the X-axis texture scale factor. It is used to describe the scaling factor on the texture coordinates.
        /// </summary>
        public unsafe float TextureGenerationScaleX
        {
            get
            {
                return NativeMethods.CaltanorOglShaderDefinitionTextureGenerationScaleXF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }

        /// <summary>
        /// This method allows to get the Y-axis texture scale factor. It is used to describe the scaling factor on the texture coordinates.
        /// </summary>
        public unsafe float TextureGenerationScaleY
        {
            get
            {
                return NativeMethods.CaltanorOglShaderDefinitionTextureGenerationScaleYF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }

        /// <summary>
        /// This method allows to get the angle value of projection type. It is used to describe the angle on the texture coordinates.
        /// </summary>
        public unsafe float TextureGenerationAngle
        {
            get
            {
                return NativeMethods.CaltanorOglShaderDefinitionTextureGenerationAngleF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }

        /// <summary>
        /// This method allows to get the drawing order of the shader.
        /// </summary>
        public unsafe float DrawingOrder
        {
            get
            {
                return NativeMethods.CaltanorOglShaderDefinitionDrawingOrderF(this.m_NativeCaltanorOglShaderDefinition);
            }
        }

        /// <summary>
        /// This method allows to change 'passNumber' index for multipass rendering process concerning OpenGL shader.
        /// </summary>
        /// <param name="passNumber">Passing the new 'passNumber' index (for multipass rendering process).</param>
        public unsafe void InitRendering(uint passNumber)
        {
            NativeMethods.CaltanorOglShaderDefinitionInitRenderingF(this.m_NativeCaltanorOglShaderDefinition, passNumber);
        }

        /// <summary>
        /// This method allows to recall internal OpenGL shader builder. Because of changing vertex, fragment or general attributes of the
        /// shader definition by calling one of its methods the client should recall this method.
        /// </summary>
        public unsafe int Rebuild()
        {
            return NativeMethods.CaltanorOglShaderDefinitionReBuildF(this.m_NativeCaltanorOglShaderDefinition);
        }

        /// <summary>
        /// This method allows to cleanup all OpenGL ressources for an OpenGL shader definition.
        /// </summary>
        public unsafe void Cleanup()
        {
            NativeMethods.CaltanorOglShaderDefinitionCleanupF(this.m_NativeCaltanorOglShaderDefinition);
        }

        protected virtual void Dispose(bool disposing)
        {
            this.CaltanorOglShaderDefinitionDestruct2();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
