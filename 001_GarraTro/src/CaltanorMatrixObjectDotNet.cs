/*
 * Wraps a native 4x4 matrix object so managed code can read and write its sixteen doubles and run
 * native transforms on it. A wrapper either borrows a native matrix it was given or builds its own
 * in native memory, and m_NativeObjectIsReferenced records which. Every method forwards the native
 * pointer to a NativeMethods call. Dispose and the finalizer converge on the same release logic,
 * and it destroys and deletes the native object only when the wrapper built it.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591
namespace GarraTro
{
    public class CaltanorMatrixObjectDotNet : IDisposable
    {
        #region Defines
        /// <summary>
        /// True when the pointer constructor handed in an existing native matrix: release then only
        /// drops the pointer. False when the parameterless constructor built it, so Dispose or the
        /// finalizer destroys and deletes it.
        /// </summary>
        bool m_NativeObjectIsReferenced;
        internal unsafe CaltanorMatrixObject* m_NativeCaltanorMatrixObject;
        #endregion

        #region Constructors
        /// <summary>
        /// Borrows the given native matrix without copying it, so writes through this wrapper
        /// change that object, and the object has to stay alive while the wrapper is used.
        /// </summary>
        public unsafe CaltanorMatrixObjectDotNet(CaltanorMatrixObject* nativeMatrixObject)
        {
            m_NativeCaltanorMatrixObject = nativeMatrixObject;

            m_NativeObjectIsReferenced = true;
        }

        public unsafe CaltanorMatrixObjectDotNet()
        {
            // Gets raw native memory and constructs the matrix in it. created turns true only
            // after the construct call returns, so if that call throws, the finally block deletes
            // the raw block. If the allocation returns null, nothing is constructed and the
            // wrapper holds a null pointer.
            CaltanorMatrixObject* newObject = (CaltanorMatrixObject*)NativeMethods.New(160u);
            CaltanorMatrixObject* constructedObject = null;
            bool created = false;
            try
            {
                if (newObject != null)
                    constructedObject = NativeMethods.CreateCaltanorMatrixObject(newObject);
                created = true;
            }
            finally
            {
                if (!created)
                    NativeMethods.DeleteCaltanorMatrixObject(newObject);
            }

            m_NativeCaltanorMatrixObject = constructedObject;

            m_NativeObjectIsReferenced = false;
        }
        #endregion

        #region Destructors
        /// <summary>
        /// The finalizer goes through Dispose(false) to MyFinalize, which releases an owned native
        /// matrix just as Dispose(true) does.
        /// </summary>
        ~CaltanorMatrixObjectDotNet()
        {
            Dispose(false);
        }

        private unsafe void MyDestructor()
        {
            if (!m_NativeObjectIsReferenced)
            {
                if (m_NativeCaltanorMatrixObject != null)
                {
                    NativeMethods.DestroyCaltanorMatrixObject(m_NativeCaltanorMatrixObject);
                    NativeMethods.DeleteCaltanorMatrixObject(m_NativeCaltanorMatrixObject);
                }
            }
            m_NativeCaltanorMatrixObject = null;
        }

        private unsafe void MyFinalize()
        {
            if (!m_NativeObjectIsReferenced)
            {
                if (m_NativeCaltanorMatrixObject != null)
                {
                    NativeMethods.DestroyCaltanorMatrixObject(m_NativeCaltanorMatrixObject);
                    NativeMethods.DeleteCaltanorMatrixObject(m_NativeCaltanorMatrixObject);
                }
            }
            m_NativeCaltanorMatrixObject = null;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The getter walks the native pointer linearly in row-major order, so native element 6
        /// lands in Values[1,2], and it returns a new copy each call. The setter writes Values[i,j]
        /// to index i*4+j, so Values[2,3] goes to element 11. A null value leaves the native matrix
        /// unchanged.
        /// </summary>
        public unsafe Matrix44DotNet Matrix
        {
            get
            {
                int i, j;
                double* tmpCaltanorDoublePointer = m_NativeCaltanorMatrixObject->mat;

                Matrix44DotNet tmpData = new Matrix44DotNet();
                i = 0;

                double[,] tmpDataVal = tmpData.Values;

                do
                {
                    j = 0;
                    do
                    {
                        tmpDataVal[i, j] = tmpCaltanorDoublePointer[0];
                        tmpCaltanorDoublePointer++;
                        j++;
                    } while (j < 4);
                    i++;
                } while (i < 4);

                return tmpData;
            }
            set
            {
                if (value == null)
                    return;

                int i, j;
                double* tmpCaltanorDoublePointer = m_NativeCaltanorMatrixObject->mat;
                i = 0;
                do
                {
                    j = 0;
                    do
                    {
                        tmpCaltanorDoublePointer[i * 4 + j] = value.Values[i, j];
                        j++;
                    } while (j < 4);
                    i++;
                } while (i < 4);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// These getters and the transforms below forward straight to the native matrix. The int
        /// results share the code space of ResultCodeDotNet, which the argument checks also return.
        /// </summary>
        public unsafe double GetDx()
        {
            return NativeMethods.GetCaltanorMatrixDx(m_NativeCaltanorMatrixObject);
        }

        public unsafe double GetDy()
        {
            return NativeMethods.GetCaltanorMatrixDy(m_NativeCaltanorMatrixObject);
        }

        public unsafe double GetDz()
        {
            return NativeMethods.GetCaltanorMatrixDz(m_NativeCaltanorMatrixObject);
        }

        public unsafe double GetXScale()
        {
            return NativeMethods.GetCaltanorMatrixXScale(m_NativeCaltanorMatrixObject);
        }

        public unsafe double GetYScale()
        {
            return NativeMethods.GetCaltanorMatrixYScale(m_NativeCaltanorMatrixObject);
        }

        public unsafe double GetZScale()
        {
            return NativeMethods.GetCaltanorMatrixZScale(m_NativeCaltanorMatrixObject);
        }

        public unsafe void Reset()
        {
            NativeMethods.ResetCaltanorMatrixObject(m_NativeCaltanorMatrixObject);
        }

        public unsafe int Translate(double dx, double dy, double dz)
        {
            return NativeMethods.TranslateCaltanorEntityByDelta(m_NativeCaltanorMatrixObject, dx, dy, dz);
        }

        public unsafe int RotateAboutXAxis(double angle)
        {
            return NativeMethods.RotateCaltanorMatrixAboutXAxis(m_NativeCaltanorMatrixObject, angle);
        }

        public unsafe int RotateAboutYAxis(double angle)
        {
            return NativeMethods.RotateCaltanorMatrixAboutYAxis(m_NativeCaltanorMatrixObject, angle);
        }

        public unsafe int RotateAboutZAxis(double angle)
        {
            return NativeMethods.RotateCaltanorMatrixAboutZAxis(m_NativeCaltanorMatrixObject, angle);
        }

        /// <summary>
        /// A null argument returns MissingArgument before any native call. Otherwise the argument's
        /// native pointer is passed along with this matrix. Combine, Scale and MirrorAt3DLine
        /// follow the same pattern.
        /// </summary>
        public unsafe int RotateAbout3DLine(CaltanorLineObjectDotNet line, double angle)
        {
            if (line == null)
                return ((int)(ResultCodeDotNet.MissingArgument));

            return NativeMethods.RotateCaltanorMatrixAbout3DLine(m_NativeCaltanorMatrixObject, line.m_NativeCaltanorLineObject, angle);
        }

        public unsafe int MirrorAt3DLine(CaltanorLineObjectDotNet line)
        {
            if (line == null)
                return ((int)(ResultCodeDotNet.MissingArgument));

            return NativeMethods.MirrowCaltanorMatrixAt3DLine(m_NativeCaltanorMatrixObject, line.m_NativeCaltanorLineObject);
        }

        public unsafe int Scale(CaltanorPointObjectDotNet center, double factorX, double factorY, double factorZ)
        {
            if (center == null)
                return ((int)(ResultCodeDotNet.MissingArgument));

            return NativeMethods.ScaleCaltanorMatrix(m_NativeCaltanorMatrixObject, center.m_NativeCaltanorPointObject, factorX, factorY, factorZ);
        }

        public unsafe int Combine(CaltanorMatrixObjectDotNet mat)
        {
            if (mat == null)
                return ((int)(ResultCodeDotNet.MissingArgument));

            return NativeMethods.CombineCaltanorMatrixObjects(m_NativeCaltanorMatrixObject, mat.m_NativeCaltanorMatrixObject);
        }

        /// <summary>
        /// Passes this matrix and the native matrix inside copy to the native copy routine. A null
        /// copy returns MissingArgument.
        /// </summary>
        public unsafe int CreateCopy(CaltanorMatrixObjectDotNet copy)
        {
            if (copy == null)
                return ((int)(ResultCodeDotNet.MissingArgument));

            return NativeMethods.CreateMatrixCopy(m_NativeCaltanorMatrixObject, copy.m_NativeCaltanorMatrixObject);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// The true branch releases an owned native matrix inline and then nulls the pointer, so a
        /// repeated call releases nothing. The false branch comes from the finalizer and does the
        /// same release through MyFinalize.
        /// </summary>
        protected virtual unsafe void Dispose(bool fromDisposeMethod)
        {
            if (fromDisposeMethod)
            {
                if (!m_NativeObjectIsReferenced)
                {
                    if (m_NativeCaltanorMatrixObject != null)
                    {
                        NativeMethods.DestroyCaltanorMatrixObject(m_NativeCaltanorMatrixObject);
                        NativeMethods.DeleteCaltanorMatrixObject(m_NativeCaltanorMatrixObject);
                    }
                }
                m_NativeCaltanorMatrixObject = null;
            }
            else
            {
                MyFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after the explicit release stops the finalizer from running
            // Dispose(false) again later.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
#pragma warning restore 1591
