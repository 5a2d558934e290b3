/*
 * Wraps a native cursor object that is tied to a table wrapper and a row number. Instances are
 * either adopted from a pointer or created and owned in a 16-byte block from new_, optionally
 * already given a table and row at construction. DefineOnTable passes a table wrapper's pointer
 * and a row to native code. Move sends a new row number, GetCellValue turns a column's native
 * 8-bit string into a managed string, and GetRowNumber returns the native row value. ErrorNumber
 * reads native memory directly, and disposal destroys and frees the cursor only when this wrapper
 * owns it.
 */
using System;
using System.Runtime.InteropServices;

//-----------------------------------------------------------------------------------------------
namespace GarraTro
{
    public class CaltanorCursorObjectDotNet : IDisposable
    {
        /// <summary>
        /// Adopts a native cursor owned elsewhere; disposal will only null the pointer.
        /// </summary>
        public unsafe CaltanorCursorObjectDotNet(CaltanorCursorObjectDllWrapper.CaltanorCursorObject* nativeCursorObject)
        {
            m_NativeCaltanorCursorObject = nativeCursorObject;
            m_NativeObjectIsReferenced = true;
        }

        /// <summary>
        /// A null table does not throw. It falls back to the native default constructor, exactly
        /// like the parameterless overload. Otherwise the native constructor receives the table's
        /// pointer and row. Both paths allocate 16 bytes and own the result.
        /// </summary>
        public unsafe CaltanorCursorObjectDotNet(CaltanorTableObjectDotNet table, int row)
        {
            if (table == null)
            {
                CaltanorCursorObjectDllWrapper.CaltanorCursorObject* newObject = (CaltanorCursorObjectDllWrapper.CaltanorCursorObject*)CaltanorMathAndGeomDllWrapper.new_(0x10);
                bool constructed = false;
                CaltanorCursorObjectDllWrapper.CaltanorCursorObject* constructedObject;
                try
                {
                    if (newObject != null)
                    {
                        constructedObject = CaltanorCursorObjectDllWrapper.CaltanorCursorObject_CaltanorCursorObject(newObject);
                        constructed = true;
                    }
                    else
                    {
                        constructedObject = null;
                        constructed = true;
                    }
                }
                finally
                {
                    // Only a throwing native constructor leaves constructed false, and the raw
                    // block is then freed before the exception propagates.
                    if (!constructed)
                    {
                        CaltanorMathAndGeomDllWrapper.delete(newObject);
                    }
                }
                m_NativeCaltanorCursorObject = constructedObject;
                m_NativeObjectIsReferenced = false;
            }
            else
            {
                CaltanorCursorObjectDllWrapper.CaltanorCursorObject* newObject = (CaltanorCursorObjectDllWrapper.CaltanorCursorObject*)CaltanorMathAndGeomDllWrapper.new_(0x10);
                bool constructed = false;
                CaltanorCursorObjectDllWrapper.CaltanorCursorObject* constructedObject;
                try
                {
                    if (newObject != null)
                    {
                        // Only the table's native pointer is handed over, and row is passed
                        // unchecked, so range handling is left to native code.
                        constructedObject = CaltanorCursorObjectDllWrapper.CaltanorCursorObject_CaltanorCursorObject(newObject, table.m_NativeCaltanorTableObject, row);
                        constructed = true;
                    }
                    else
                    {
                        constructedObject = null;
                        constructed = true;
                    }
                }
                finally
                {
                    if (!constructed)
                    {
                        CaltanorMathAndGeomDllWrapper.delete(newObject);
                    }
                }
                // This overload owns what it built on either branch, so disposal will destroy and
                // delete it.
                m_NativeCaltanorCursorObject = constructedObject;
                m_NativeObjectIsReferenced = false;
            }
        }

        public unsafe CaltanorCursorObjectDotNet()
        {
            CaltanorCursorObjectDllWrapper.CaltanorCursorObject* newObject = (CaltanorCursorObjectDllWrapper.CaltanorCursorObject*)CaltanorMathAndGeomDllWrapper.new_(0x10);
            bool constructed = false;
            CaltanorCursorObjectDllWrapper.CaltanorCursorObject* constructedObject;
            try
            {
                if (newObject != null)
                {
                    constructedObject = CaltanorCursorObjectDllWrapper.CaltanorCursorObject_CaltanorCursorObject(newObject);
                    constructed = true;
                }
                else
                {
                    constructedObject = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    CaltanorMathAndGeomDllWrapper.delete(newObject);
                }
            }
            m_NativeCaltanorCursorObject = constructedObject;
            m_NativeObjectIsReferenced = false;
        }

        /// <summary>
        /// Same teardown as Dispose_Impl: destructor, then delete, for owned objects only, followed
        /// by nulling the pointer.
        /// </summary>
        private unsafe void Destruct()
        {
            if (!m_NativeObjectIsReferenced)
            {
                CaltanorCursorObjectDllWrapper.CaltanorCursorObject* nativeCaltanorCursorObject = m_NativeCaltanorCursorObject;
                if (nativeCaltanorCursorObject != null)
                {
                    CaltanorCursorObjectDllWrapper.CaltanorCursorObject_destructor(nativeCaltanorCursorObject);
                    CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorCursorObject);
                }
            }
            m_NativeCaltanorCursorObject = null;
        }

        /// <summary>
        /// The destructor runs before delete, mirroring creation. Nulling the pointer makes a
        /// repeated call skip native work.
        /// </summary>
        private unsafe void Dispose_Impl()
        {
            if (!m_NativeObjectIsReferenced)
            {
                CaltanorCursorObjectDllWrapper.CaltanorCursorObject* nativeCaltanorCursorObject = m_NativeCaltanorCursorObject;
                if (nativeCaltanorCursorObject != null)
                {
                    CaltanorCursorObjectDllWrapper.CaltanorCursorObject_destructor(nativeCaltanorCursorObject);
                    CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorCursorObject);
                }
            }
            m_NativeCaltanorCursorObject = null;
        }

        /// <summary>
        /// The 4-byte int at offset 0xc of the native cursor, read and written in place with no
        /// native call.
        /// </summary>
        public unsafe int ErrorNumber
        {
            get
            {
                return *((int*)(((byte*)m_NativeCaltanorCursorObject) + 0xcL));
            }
            set
            {
                *((int*)(((byte*)m_NativeCaltanorCursorObject) + 0xcL)) = value;
            }
        }        
        
        /// <summary>
        /// A null table returns 0x0e3c without touching native code. Otherwise the native status
        /// for the table pointer and row is returned unchanged.
        /// </summary>
        public unsafe int DefineOnTable(CaltanorTableObjectDotNet table, int row)
        {
            if (table == null)
            {
                return 0x0e3c;
            }

            return CaltanorCursorObjectDllWrapper.CaltanorCursorObject_DefineOnTable(m_NativeCaltanorCursorObject, table.m_NativeCaltanorTableObject, row);
        }

        /// <summary>
        /// row is forwarded without any range check, and the native status comes back as the
        /// result.
        /// </summary>
        public unsafe int Move(int row)
        {
            return CaltanorCursorObjectDllWrapper.CaltanorCursorObject_Move(m_NativeCaltanorCursorObject, row);
        }

        /// <summary>
        /// new string(sbyte*) copies the bytes up to the first zero byte into a new managed string,
        /// so the result does not depend on the native buffer afterwards. A null native pointer
        /// yields null, not an empty string.
        /// </summary>
        public unsafe string GetCellValue(int col)
        {
            sbyte* cellValue = CaltanorCursorObjectDllWrapper.CaltanorCursorObject_GetCellValue(m_NativeCaltanorCursorObject, col);
            if (cellValue != null)
            {
                return new string(cellValue);
            }
            return null;
        }

        /// <summary>
        /// Returns whatever row value the native cursor reports.
        /// </summary>
        public unsafe int GetRowNumber()
        {
            return CaltanorCursorObjectDllWrapper.CaltanorCursorObject_GetRowNumber(m_NativeCaltanorCursorObject);
        }
                
        /// <summary>
        /// Both branches finish in the same state: the owned cursor is destroyed and freed, and the
        /// pointer is nulled, so a repeated call does nothing native.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!m_NativeObjectIsReferenced)
                {
                    CaltanorCursorObjectDllWrapper.CaltanorCursorObject* nativeCaltanorCursorObject = m_NativeCaltanorCursorObject;
                    if (nativeCaltanorCursorObject != null)
                    {
                        CaltanorCursorObjectDllWrapper.CaltanorCursorObject_destructor(nativeCaltanorCursorObject);
                        CaltanorMathAndGeomDllWrapper.delete(nativeCaltanorCursorObject);
                    }
                }
                m_NativeCaltanorCursorObject = null;
            }
            else
            {
                Dispose_Impl();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Runs the disposing path, then calls GC.SuppressFinalize for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Internal so that other wrappers can pass it to native calls; it is null after disposal.
        /// </summary>
        internal unsafe CaltanorCursorObjectDllWrapper.CaltanorCursorObject* m_NativeCaltanorCursorObject;
        /// <summary>
        /// True for an adopted cursor that must not be freed here; false for one this wrapper
        /// created.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
    }
}
