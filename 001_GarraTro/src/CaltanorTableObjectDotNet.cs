/*
 * Wraps a native table object that can be sized directly or defined from a list of column
 * definitions, and exposes row and column counts, clear, truncate and row addition. A table
 * wrapped from a pointer is borrowed; one built by either constructor is owned. Owned tables are
 * destroyed and deleted on Dispose or finalization. DefineFromColumns builds a temporary native
 * container of column pointers and releases it after the native define call.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

#pragma warning disable 1591

namespace GarraTro
{
    public class CaltanorTableObjectDotNet : IDisposable
    {
        #region Defines
        /// <summary>
        /// True only for the pointer constructor; then release just drops the pointer without
        /// destroying the native table.
        /// </summary>
        bool m_NativeObjectIsReferenced;
        internal unsafe CaltanorTableObject* m_NativeCaltanorTableObject;
        #endregion

        #region Constructors
        public unsafe CaltanorTableObjectDotNet(CaltanorTableObject* nativeTableObject)
        {
            m_NativeCaltanorTableObject = nativeTableObject;

            m_NativeObjectIsReferenced = true;
        }

        /// <summary>
        /// Constructs the table with the given size in raw native memory. If construction throws,
        /// the finally block deletes the raw block. If the allocation returns null, the wrapper
        /// holds a null pointer.
        /// </summary>
        public unsafe CaltanorTableObjectDotNet(int rows, int cols)
        {
            CaltanorTableObject* tmpObjectPointer = (CaltanorTableObject*)NativeMethods.New(28u);
            CaltanorTableObject* tmpNativeObject = null;
            bool created = false;
            try
            {
                if (tmpObjectPointer != null)
                    tmpNativeObject = NativeMethods.CreateCaltanorTableObject(tmpObjectPointer, rows, cols);
                created = true;
            }
            finally
            {
                if (!created)
                    NativeMethods.DeleteCaltanorTableObject(tmpObjectPointer);
            }

            m_NativeCaltanorTableObject = tmpNativeObject;

            m_NativeObjectIsReferenced = false;
        }

        /// <summary>
        /// Same construct-or-delete sequence as the sized constructor, but calls the native
        /// constructor without a size.
        /// </summary>
        public unsafe CaltanorTableObjectDotNet()
        {
            CaltanorTableObject* tmpObjectPointer = (CaltanorTableObject*)NativeMethods.New(28u);
            CaltanorTableObject* tmpNativeObject = null;
            bool created = false;
            try
            {
                if (tmpObjectPointer != null)
                    tmpNativeObject = NativeMethods.CreateCaltanorTableObject(tmpObjectPointer);
                created = true;
            }
            finally
            {
                if (!created)
                    NativeMethods.DeleteCaltanorTableObject(tmpObjectPointer);
            }

            m_NativeCaltanorTableObject = tmpNativeObject;

            m_NativeObjectIsReferenced = false;
        }
        #endregion

        #region Destructors
        /// <summary>
        /// The finalizer calls Dispose(false), which releases an owned table through MyFinalize.
        /// </summary>
        ~CaltanorTableObjectDotNet()
        {
            Dispose(false);
        }

        private unsafe void MyDestructor()
        {
            if (!m_NativeObjectIsReferenced)
            {
                if (m_NativeCaltanorTableObject != null)
                {
                    NativeMethods.DestroyCaltanorTableObject(m_NativeCaltanorTableObject);
                    NativeMethods.DeleteCaltanorTableObject(m_NativeCaltanorTableObject);
                }
            }
            m_NativeCaltanorTableObject = null;
        }

        private unsafe void MyFinalize()
        {
            if (!m_NativeObjectIsReferenced)
            {
                if (m_NativeCaltanorTableObject != null)
                {
                    NativeMethods.DestroyCaltanorTableObject(m_NativeCaltanorTableObject);
                    NativeMethods.DeleteCaltanorTableObject(m_NativeCaltanorTableObject);
                }
            }
            m_NativeCaltanorTableObject = null;
        }
        #endregion

        #region Property methods

        /// <summary>
        /// Reads and writes errVal directly in the native table.
        /// </summary>
        public unsafe int ErrorNumber
        {
            get { return m_NativeCaltanorTableObject->errVal; }
            set { m_NativeCaltanorTableObject->errVal = value; }
        }

        /// <summary>
        /// Builds a new list on each access. The member count is read once, before the walk starts,
        /// and the loop counts down from it. Null members are skipped, and each column wrapper is
        /// made through the column definition's pointer constructor.
        /// </summary>
        public unsafe List<CaltanorColumnDefObjectDotNet> ColDefs
        {
            get
            {
                List<CaltanorColumnDefObjectDotNet> tmpColumns = new List<CaltanorColumnDefObjectDotNet>();

                CaltanorContainerObject* tmpCols = NativeMethods.GetCaltanorTableColDefs(m_NativeCaltanorTableObject);

                int noOfCols = (int)NativeMethods.GetNoOfMembers(tmpCols);

                NativeMethods.FirstMemberCaltanorContainer(tmpCols);

                if (0 < noOfCols)
                {
                    int i = noOfCols;
                    do
                    {
                        CaltanorColumnDefObject* tmpColumnPointer = (CaltanorColumnDefObject*)NativeMethods.GetPointerCurrentMember(tmpCols);
                        if (tmpColumnPointer != null)
                        {
                            CaltanorColumnDefObjectDotNet tmpColumnObject = new CaltanorColumnDefObjectDotNet(tmpColumnPointer);
                            tmpColumns.Add(tmpColumnObject);
                        }
                        NativeMethods.NextMemberCaltanorContainer(tmpCols);

                        i--;
                    }
                    while (i > 0);
                }

                return tmpColumns;
            }
        }
        #endregion

        #region Methods

        public unsafe int DefineDirect(int rows, int cols)
        {
            return NativeMethods.DefineCaltanorTableObjectDirect(m_NativeCaltanorTableObject, rows, cols);
        }

        /// <summary>
        /// A null list returns MissingArgument and an empty list returns InvalidArguments, both
        /// before anything is allocated.
        /// </summary>
        public unsafe int DefineFromColumns(List<CaltanorColumnDefObjectDotNet> columnDefinitions)
        {
            if (columnDefinitions == null)
            {
                return ((int)(ResultCodeDotNet.MissingArgument));
            }

            if (columnDefinitions.Count == 0)
            {
                return ((int)(ResultCodeDotNet.InvalidArguments));

            }

            // Creates a temporary native container. If the construct call throws, the finally
            // block deletes the raw memory.
            CaltanorContainerObject* tmpObjectPointer = (CaltanorContainerObject*)NativeMethods.New(8u);
            CaltanorContainerObject* pColList = null;
            bool created = false;

            try
            {
                if (tmpObjectPointer != null)
                    pColList = NativeMethods.CreateCaltanorContainerObject(tmpObjectPointer);
                created = true;
            }
            finally
            {
                if (!created)
                    NativeMethods.DeleteCaltanorContainerObject(tmpObjectPointer);
            }
            // Appends each non-null definition's native pointer at the end of the container, so
            // column order follows the list order. Null entries are skipped.
            foreach (CaltanorColumnDefObjectDotNet col in columnDefinitions)
            {
                if (col != null)
                    NativeMethods.AddCaltanorContainer(pColList, col.m_NativeCaltanorColumnDefObject, (uint)TypeIdCode.CALTANOR_COLDEF_OBJECT, EnumContainerPosition.POSITION_LAST);
            }

            // The native define call's result is kept so the temporary container can be destroyed
            // and deleted before the result is returned.
            int result = NativeMethods.DefineCaltanorTableObjectFromColumns(m_NativeCaltanorTableObject, pColList);

            if (pColList != null)
            {
                NativeMethods.DestroyCaltanorContainerObject(pColList);
                NativeMethods.DeleteCaltanorContainerObject(pColList);
            }
            return result;
        }

        public unsafe int Clear()
        {
            return NativeMethods.ClearCaltanorTableObject(m_NativeCaltanorTableObject);
        }

        public unsafe int Truncate()
        {
            return NativeMethods.TruncateCaltanorTableObject(m_NativeCaltanorTableObject);
        }

        public unsafe int AddRow()
        {
            return NativeMethods.AddCaltanorTableObjectRow(m_NativeCaltanorTableObject);
        }

        public unsafe int GetRowCount()
        {
            return NativeMethods.GetCaltanorTableObjectRows(m_NativeCaltanorTableObject);
        }

        public unsafe int GetColCount()
        {
            return NativeMethods.GetCaltanorTableObjectCols(m_NativeCaltanorTableObject);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Releases an owned native table and then nulls the pointer, so a repeated call frees
        /// nothing. The finalizer branch does the same through MyFinalize.
        /// </summary>
        protected virtual unsafe void Dispose(bool fromDisposeMethod)
        {
            if (fromDisposeMethod)
            {
                if (!m_NativeObjectIsReferenced)
                {
                    if (m_NativeCaltanorTableObject != null)
                    {
                        NativeMethods.DestroyCaltanorTableObject(m_NativeCaltanorTableObject);
                        NativeMethods.DeleteCaltanorTableObject(m_NativeCaltanorTableObject);
                    }
                }
                m_NativeCaltanorTableObject = null;
            }
            else
            {
                MyFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running the release a second time after an explicit
            // Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
#pragma warning restore 1591
