/*
 * Wraps a native raw symbol as a geometry object. Callers can read and write its height, angle,
 * symbol type and groove direction directly in native memory, and can set its boundary or
 * transform it. The wrapper only borrows the native symbol, but it can hold two glyph-metric
 * buffers that MyDestructor frees separately. Disposal frees those buffers if they are set and
 * clears the symbol and base pointers.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591
namespace GarraTro
{
    public class CaltanorRawSymObjectDotNet : CaltanorGeoObjectDotNet
    {
        #region Defines
        bool m_NativeObjectIsReferenced;
        internal unsafe CaltanorRawSymObject* m_NativeCaltanorRawSymObject;
        /// <summary>
        /// Glyph-metric buffers that MyDestructor releases through NativeMethods.Free when they are
        /// non-null. The constructor starts them at null.
        /// </summary>
        unsafe _GLYPHMETRICSFLOAT* m_NativeFontInfo;
        unsafe _GLYPHMETRICSFLOAT* m_NativeSymbolInfo;
        #endregion

        #region Constructors
        /// <summary>
        /// Borrows the given native symbol. InitGeoObject runs before the glyph pointers are
        /// nulled, so a throw there skips straight to base.Dispose.
        /// </summary>
        public unsafe CaltanorRawSymObjectDotNet(CaltanorRawSymObject* nativeRawSymObject)
        {
            bool noException = false;
            try
            {
                m_NativeCaltanorRawSymObject = nativeRawSymObject;

                m_NativeObjectIsReferenced = true;

                InitGeoObject((CaltanorGeoObject*)nativeRawSymObject);
                m_NativeFontInfo = null;
                m_NativeSymbolInfo = null;
                noException = true;
            }
            finally
            {
                if (!noException)
                {
                    //Clean up other stuff here, but not unmanaged resource that are assigned
                    base.Dispose(true);
                }
            }
        }
        #endregion

        #region Destructors
        private void Destructor()
        {
            MyDestructor();
        }

        private unsafe void MyDestructor()
        {
            // The native symbol is destroyed only if it is owned. The glyph buffers are freed
            // whenever they are non-null, whatever the ownership flag says.
            _GLYPHMETRICSFLOAT* tmpNativeSymbolInfo = null;

            if (!m_NativeObjectIsReferenced)
            {
                if (m_NativeCaltanorRawSymObject != null)
                {
                    NativeMethods.DestroyCaltanorRawSymObject(m_NativeCaltanorRawSymObject);
                    NativeMethods.DeleteCaltanorRawSymObject(m_NativeCaltanorRawSymObject);
                }
            }
            _GLYPHMETRICSFLOAT* tmpNativeFontInfo = m_NativeFontInfo;
            if (tmpNativeFontInfo != null)
            {
                NativeMethods.Free((void*)tmpNativeFontInfo);
            }
            tmpNativeSymbolInfo = m_NativeSymbolInfo;
            if (tmpNativeSymbolInfo != null)
            {
                NativeMethods.Free((void*)tmpNativeSymbolInfo);
            }
            m_NativeCaltanorRawSymObject = null;
            m_NativeCaltanorGeoObject = null;
        }
        #endregion

        #region Property methods

        /// <summary>
        /// These accessors read and write the native fields directly. The enum properties cast to
        /// and from the stored int, so no range check is applied.
        /// </summary>
        public unsafe double Height
        {
            get { return m_NativeCaltanorRawSymObject->height; }
            set { m_NativeCaltanorRawSymObject->height = value; }
        }

        public unsafe double Angle
        {
            get { return m_NativeCaltanorRawSymObject->angle; }
            set { m_NativeCaltanorRawSymObject->angle = value; }
        }

        public unsafe EnumRawSymAttributeTypeDotNet SymType
        {
            get { return (EnumRawSymAttributeTypeDotNet)m_NativeCaltanorRawSymObject->symtype; }
            set { m_NativeCaltanorRawSymObject->symtype = (int)value; }
        }

        public unsafe EnumRawDirTypeDotNet GrooveDir
        {
            get { return (EnumRawDirTypeDotNet)m_NativeCaltanorRawSymObject->groove_dir; }
            set { m_NativeCaltanorRawSymObject->groove_dir = (int)value; }
        }
        #endregion

        #region Methods

        public unsafe int SetBoundary()
        {
            return NativeMethods.SetRawSymBoundary(m_NativeCaltanorRawSymObject);
        }

        /// <summary>
        /// A null result returns 0 with no native call. A null cs is passed through as null, and
        /// the output is written into result's native symbol. The two-argument overload transforms
        /// this symbol in place and returns 0 for a null cs.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorRawSymObjectDotNet result, EnumTransformDirectionDotNet dir)
        {
            if (result == null)
            {
                return 0;
            }
            else if (cs == null)
            {
                return NativeMethods.TransformCaltanorRawSymWrapper(m_NativeCaltanorRawSymObject, null, result.m_NativeCaltanorRawSymObject, (EnumTransformDirection)dir);
            }
            return NativeMethods.TransformCaltanorRawSymWrapper(m_NativeCaltanorRawSymObject, cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorRawSymObject, (EnumTransformDirection)dir);
        }

        public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
        {
            if (cs == null)
            {
                return 0;
            }
            return NativeMethods.TransformCaltanorRawSymWrapper(m_NativeCaltanorRawSymObject, cs.m_NativeCaltanorUcsObject, (EnumTransformDirection)dir);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// MyDestructor runs before base.Dispose, which sits in a finally block, in both branches.
        /// </summary>
        protected override void Dispose(bool fromDisposeMethod)
        {
            if (fromDisposeMethod)
            {
                try
                {
                    MyDestructor();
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
                    MyDestructor();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
