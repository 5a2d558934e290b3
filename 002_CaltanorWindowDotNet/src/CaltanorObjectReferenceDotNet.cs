/*
 * Exposes one native object-reference record to managed code as read-only properties without
 * owning its memory. Both disposal paths only clear the stored pointer and make no native call.
 */
using System;
using System.Runtime.InteropServices;

namespace CaltanorWindowDotNet
{
public class CaltanorObjectReferenceDotNet : IDisposable
{
    private unsafe CaltanorObjectReference* m_NativeCaltanorObjectReference;
    private object m_ObjectReference;

    internal unsafe CaltanorObjectReferenceDotNet(CaltanorObjectReference* nativeObjectReference)
    {
        m_NativeCaltanorObjectReference = nativeObjectReference;
        m_ObjectReference = null;
    }

    public unsafe bool ObjectPointerHasChanged
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_NativeCaltanorObjectReference->objectPointerHasChanged;
        }
    }

    public unsafe string Name
    {
        get
        {
            string objectName = null;

            if (m_NativeCaltanorObjectReference->name != null)
            {
                objectName = new string(m_NativeCaltanorObjectReference->name);
            }

            return objectName;
        }
    }

    public unsafe GarraTro.EnumCaltanorEntityTypesDotNet ObjectType
    {
        get
        {
            // The native type value is cast without a range check, so a number with no named
            // member still comes back as an enum value.
            return (GarraTro.EnumCaltanorEntityTypesDotNet)m_NativeCaltanorObjectReference->type;
        }
    }

    private unsafe void ReleaseOnDispose()
    {
        m_NativeCaltanorObjectReference = null;
    }

    private unsafe void ReleaseOnFinalize()
    {
        m_NativeCaltanorObjectReference = null;
    }

    protected virtual void Dispose(bool disposing)
    {
        // Dispose and the finalizer differ only in which helper runs, and both set the pointer to
        // null.
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    ~CaltanorObjectReferenceDotNet()
    {
        Dispose(false);
    }
}
}
