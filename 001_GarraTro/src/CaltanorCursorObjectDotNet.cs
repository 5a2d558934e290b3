using System;
using System.Runtime.InteropServices;

//-----------------------------------------------------------------------------------------------
namespace GarraTro
{
    public class CaltanorCursorObjectDotNet : IDisposable
    {
        public unsafe CaltanorCursorObjectDotNet(CaltanorCursorObjectDllWrapper.CaltanorCursorObject* nativeCursorObject)
        {
            m_NativeCaltanorCursorObject = nativeCursorObject;
            m_NativeObjectIsReferenced = true;
        }

        public unsafe CaltanorCursorObjectDotNet(CaltanorTableObjectDotNet table, int row)
        {
            if (table == null)
            {
                CaltanorCursorObjectDllWrapper.CaltanorCursorObject* num = (CaltanorCursorObjectDllWrapper.CaltanorCursorObject*)CaltanorMathAndGeomDllWrapper.new_(0x10);
                bool flag = false;
                CaltanorCursorObjectDllWrapper.CaltanorCursorObject* num4;
                try
                {
                    if (num != null)
                    {
                        num4 = CaltanorCursorObjectDllWrapper.CaltanorCursorObject_CaltanorCursorObject(num);
                        flag = true;
                    }
                    else
                    {
                        num4 = null;
                        flag = true;
                    }
                }
                finally
                {
                    if (!flag)
                    {
                        CaltanorMathAndGeomDllWrapper.delete(num);
                    }
                }
                m_NativeCaltanorCursorObject = num4;
                m_NativeObjectIsReferenced = false;
            }
            else
            {
                CaltanorCursorObjectDllWrapper.CaltanorCursorObject* objPtr3 = (CaltanorCursorObjectDllWrapper.CaltanorCursorObject*)CaltanorMathAndGeomDllWrapper.new_(0x10);
                bool flag2 = false;
                CaltanorCursorObjectDllWrapper.CaltanorCursorObject* num5;
                try
                {
                    if (objPtr3 != null)
                    {
                        num5 = CaltanorCursorObjectDllWrapper.CaltanorCursorObject_CaltanorCursorObject(objPtr3, table.m_NativeCaltanorTableObject, row);
                        flag2 = true;
                    }
                    else
                    {
                        num5 = null;
                        flag2 = true;
                    }
                }
                finally
                {
                    if (!flag2)
                    {
                        CaltanorMathAndGeomDllWrapper.delete(objPtr3);
                    }
                }
                m_NativeCaltanorCursorObject = num5;
                m_NativeObjectIsReferenced = false;
            }
        }

        public unsafe CaltanorCursorObjectDotNet()
        {
            CaltanorCursorObjectDllWrapper.CaltanorCursorObject* num = (CaltanorCursorObjectDllWrapper.CaltanorCursorObject*)CaltanorMathAndGeomDllWrapper.new_(0x10);
            bool flag = false;
            CaltanorCursorObjectDllWrapper.CaltanorCursorObject* objPtr1;
            try
            {
                if (num != null)
                {
                    objPtr1 = CaltanorCursorObjectDllWrapper.CaltanorCursorObject_CaltanorCursorObject(num);
                    flag = true;
                }
                else
                {
                    objPtr1 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    CaltanorMathAndGeomDllWrapper.delete(num);
                }
            }
            m_NativeCaltanorCursorObject = objPtr1;
            m_NativeObjectIsReferenced = false;
        }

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
        
        public unsafe int DefineOnTable(CaltanorTableObjectDotNet table, int row)
        {
            if (table == null)
            {
                return 0x0e3c;
            }

            return CaltanorCursorObjectDllWrapper.CaltanorCursorObject_DefineOnTable(m_NativeCaltanorCursorObject, table.m_NativeCaltanorTableObject, row);
        }

        public unsafe int Move(int row)
        {
            return CaltanorCursorObjectDllWrapper.CaltanorCursorObject_Move(m_NativeCaltanorCursorObject, row);
        }

        public unsafe string GetCellValue(int col)
        {
            sbyte* numPtr = CaltanorCursorObjectDllWrapper.CaltanorCursorObject_GetCellValue(m_NativeCaltanorCursorObject, col);
            if (numPtr != null)
            {
                return new string(numPtr);
            }
            return null;
        }

        public unsafe int GetRowNumber()
        {
            return CaltanorCursorObjectDllWrapper.CaltanorCursorObject_GetRowNumber(m_NativeCaltanorCursorObject);
        }
                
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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        internal unsafe CaltanorCursorObjectDllWrapper.CaltanorCursorObject* m_NativeCaltanorCursorObject;
        private bool m_NativeObjectIsReferenced;
    }
}
