using System.Runtime.InteropServices;

namespace GarraTro
{
    public class CaltanorUiControlObjectDotNet : CaltanorVisualObjectDotNet
    {

        private bool m_NativeObjectIsReferenced;

        /// <summary> 
        /// This is the native pointer on the referenced 'CaltanorUiControlObject' structure. It is only internally used 
        /// by the framework and inaccessible for the clients. 
        /// </summary> 
        internal unsafe CaltanorUiControlObject* m_NativeCaltanorUiControlObject;

        internal unsafe CaltanorUiControlObjectDotNet()
        {

            bool noException = false;
            try
            {
                m_NativeObjectIsReferenced = false;
                m_NativeCaltanorUiControlObject = null;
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

        internal unsafe void InitUiControlObject(CaltanorUiControlObject* nativeUiControlObject)
        {
            m_NativeCaltanorUiControlObject = nativeUiControlObject;
            m_NativeObjectIsReferenced = true;
            InitVisualObject((CaltanorVisualObject*)nativeUiControlObject);
        }

        private unsafe void CaltanorUiControlObjectDestruct2()
        {
            m_NativeCaltanorUiControlObject = null;
        }

        private unsafe void CaltanorUiControlObjectShallowCopy()
        {
            m_NativeCaltanorUiControlObject = null;
        }

        /// <summary> 
        /// Calling this method only makes sence when there are backed OpenGL ressources (texture display list or shader) 
        /// These ressources are allocated within GDF server while rendering and handled in a kind of lazy loading 
        /// 'call once, use whenever possible' way. 
        /// Note that OpenGL ressources are always freed when the 'CaltanorUiControlObject' (or a derived type) is freed. 
        /// </summary> 
        public unsafe void DeleteOpenGLRessources()
        {
            NativeMethods.CaltanorUiControlObjectDeleteOpenGLRessourcesF(m_NativeCaltanorUiControlObject);
        }

        /// <summary> 
        /// This method allows to set or get the ui control's upper left x position. 
        /// </summary> 
        public unsafe ushort X
        {
            get
            {
                return (ushort)NativeMethods.CaltanorUiControlObjectXF(m_NativeCaltanorUiControlObject);
            }
            set
            {
                NativeMethods.CaltanorUiControlObjectSetXF(m_NativeCaltanorUiControlObject, value);
            }
        }

        /// <summary> 
        /// This method allows to set or get the ui control's upper left y position. 
        /// </summary> 
        public unsafe ushort Y
        {
            get
            {
                return (ushort)NativeMethods.CaltanorUiControlObjectYF(m_NativeCaltanorUiControlObject);
            }

            set
            {
                NativeMethods.CaltanorUiControlObjectSetYF(m_NativeCaltanorUiControlObject, value);
            }
        }

        /// <summary> 
        /// This method allows to set or get the ui conrol's z position. 
        /// </summary> 
        public unsafe ushort Z
        {
            get
            {
                return (ushort)NativeMethods.CaltanorUiControlObjectZF(m_NativeCaltanorUiControlObject);
            }

            set
            {
                NativeMethods.CaltanorUiControlObjectSetZF(m_NativeCaltanorUiControlObject, value);
            }
        }

        /// <summary> 
        /// This method allows to set or get the ui conrol's height. 
        /// </summary> 
        public unsafe ushort Height
        {
            get
            {
                return (ushort)NativeMethods.CaltanorUiControlObjectHeightF(m_NativeCaltanorUiControlObject);
            }

            set
            {
                NativeMethods.CaltanorUiControlObjectSetHeightF(m_NativeCaltanorUiControlObject, value);
            }
        }

        /// <summary> 
        /// This method allows to set or get the ui conrol's width. 
        /// </summary> 
        public unsafe ushort Width
        {
            get
            {
                return (ushort)NativeMethods.CaltanorUiControlObjectWidthF(m_NativeCaltanorUiControlObject);
            }

            set
            {
                NativeMethods.CaltanorUiControlObjectSetWidthF(m_NativeCaltanorUiControlObject, value);
            }
        }

        /// <summary> 
        /// This method allows to get the explicit entity type of the 'CaltanorUiControlObject'. It is only for inheritance 
        /// purposes to make the de-serialization of an entity in GDF server work properly. The method returns 
        /// 'CaltanorTypeUiBitmap' for example for the 'CaltanorUiImageObject' or 'CaltanorTypeUiText' for the 'CaltanorUiTextObject' structure. 
        /// </summary> 
        public unsafe EnumCaltanorEntityTypesDotNet UiControlType
        {
            get
            {
                return (EnumCaltanorEntityTypesDotNet)NativeMethods.CaltanorUiControlObjectTypeF(this.m_NativeCaltanorUiControlObject); 
            }
        }

        /// <summary> 
        /// This method allows to reset all properties of an ui control to their default values and to cleanup all 
        /// OpenGL ressources on server-side. 
        /// </summary> 
        public unsafe void Reset()
        {
            NativeMethods.CaltanorUiControlObjectResetF(m_NativeCaltanorUiControlObject);
        }

        /// <summary> 
        /// This method returns the center point of UI control boundary. The coordinates of the point in screen 
        /// coordinates system are stored in BoundaryCenterPoint array. The screen coordinate system is used to 
        /// determine the position of the UI control on the screen. 
        /// (0.0 0.0) is defined by the center of the viewport buffer. 
        /// By increasing the values of x,y the graphics objects moves to the right top corner. 
        /// By decreasing the value x,y the graphics can be moved to the left bottom corner. 
        /// </summary> 
        /// <param name="boundaryCenterPoint">Specify three tuple to store(x, y, z)</param> 
        public unsafe void GetBdryCenterPoint(CaltanorPointStructDotNet boundaryCenterPoint)
        {
            CALTANOR_POINT_STRUCT_REC* pPointStructTmp = NativeMethods.CaltanorUiControlObjectBdryCenterPointF(m_NativeCaltanorUiControlObject);
            boundaryCenterPoint.X = pPointStructTmp->X;
            boundaryCenterPoint.Y = pPointStructTmp->Y;
            boundaryCenterPoint.Z = pPointStructTmp->Z;
        }

        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    m_NativeCaltanorUiControlObject = null;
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
                    m_NativeCaltanorUiControlObject = null;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
