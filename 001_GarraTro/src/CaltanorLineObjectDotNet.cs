/*
 * Wraps a native line object so managed code can create, query, reshape and free it. A wrapper
 * either allocates and owns its native object through the parameterless constructor, or wraps a
 * pointer it was handed and does not own; m_NativeObjectIsReferenced records which case applies.
 * In both cases InitGeoObject also registers the pointer with the base class. Properties and the
 * Set, DefineAs, Transform and Convert2LineStruct methods forward straight to native calls on that
 * pointer and return the native int result. Null required arguments are answered in managed code
 * without a native call. Dispose releases the native object, deleting it only when owned, and
 * clears both pointers before base disposal runs.
 */
using System.Runtime.InteropServices;

namespace GarraTro
{
    public class CaltanorLineObjectDotNet : CaltanorGeoObjectDotNet
    {
        /// <summary>
        /// True when the native object came in through the pointer constructor, so
        /// ReleaseNativeObject leaves it alive and only forgets the pointer. False when this
        /// wrapper allocated the object and must delete it.
        /// </summary>
        private bool m_NativeObjectIsReferenced;
        /// <summary>
        /// Typed pointer passed to every native call here. Transform, DefineAsLinePara and the
        /// chamfer methods also read it from other line wrappers.
        /// </summary>
        internal unsafe CaltanorLineObject* m_NativeCaltanorLineObject;

        /// <summary>
        /// Wraps an existing native object without taking ownership, so disposing this wrapper does
        /// not delete it. The supplier must keep the object alive for as long as the wrapper is
        /// used.
        /// </summary>
        public unsafe CaltanorLineObjectDotNet(CaltanorLineObject* nativeLineObject)
        {
            // Stays false if InitGeoObject throws. The finally block then runs base.Dispose(true)
            // before the exception leaves the constructor.
            bool noException = false;
            try
            {
                this.m_NativeCaltanorLineObject = nativeLineObject;
                this.m_NativeObjectIsReferenced = true;
                // Registers the same address as the base class's geo object pointer, which
                // ReleaseNativeObject later clears along with the typed one.
                base.InitGeoObject((CaltanorGeoObject*) nativeLineObject);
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

        /// <summary>
        /// Allocates and initialises a new native object that this wrapper owns and deletes on
        /// disposal.
        /// </summary>
        public unsafe CaltanorLineObjectDotNet()
        {
            CaltanorLineObject* constructedObject;
            bool noException = false;
            try
            {
                // Raw memory from Module1.@new, which counts as a constructed object only once
                // Module1.asj has returned.
                CaltanorLineObject* newObject = (CaltanorLineObject*) Module1.@new(0x238);
                // If Module1.asj throws, this stays false and the finally block hands the raw
                // memory to Module1.delete, so it does not leak.
                bool constructed = false;
                try
                {
                    // A null allocation is not treated as an error. constructedObject becomes
                    // null, constructed is set so nothing is deleted, and the wrapper ends up
                    // holding a null pointer.
                    if (newObject != null)
                    {
                        // The pointer returned by Module1.asj, not newObject, is the one stored
                        // and later released.
                        constructedObject = Module1.asj(newObject);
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
                        Module1.delete(newObject);
                    }
                }
                this.m_NativeCaltanorLineObject = constructedObject;
                // False marks the object as owned, so ReleaseNativeObject will run Module1.ask and
                // Module1.delete on it.
                this.m_NativeObjectIsReferenced = false;
                base.InitGeoObject((CaltanorGeoObject*) constructedObject);
                noException = true;
            }
            finally
            {
                // Any exception after allocation, including one from InitGeoObject, disposes the
                // base before the exception continues upward.
                if (!noException)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseResources()
        {
            this.ReleaseNativeObject();
        }

        /// <summary>
        /// When this wrapper owns the object, it first calls Module1.ask and then Module1.delete.
        /// In every case it nulls both the typed pointer and the base class pointer. Because of
        /// that, a second call finds null and deletes nothing, so repeated disposal does not free
        /// the memory twice.
        /// </summary>
        private unsafe void ReleaseNativeObject()
        {
            // A referenced object belongs to whoever supplied it, so it is left untouched and only
            // forgotten.
            if (!this.m_NativeObjectIsReferenced)
            {
                CaltanorLineObject* nativeObject = this.m_NativeCaltanorLineObject;
                if (nativeObject != null)
                {
                    // Module1.ask must run while the object is still allocated, so it comes before
                    // Module1.delete frees the memory.
                    Module1.ask(nativeObject);
                    Module1.delete(nativeObject);
                }
            }
            this.m_NativeCaltanorLineObject = null;
            // Clearing the inherited pointer too stops the base class from holding the address
            // after it has been freed.
            this.m_NativeCaltanorGeoObject = null;
        }

        /// <summary>
        /// Each coordinate property reads or writes the native object on every access. Nothing is
        /// cached in managed code, so a read reflects the native state at that moment.
        /// </summary>
        public unsafe double SX
        {
            get
            {
                return Module1.asl(this.m_NativeCaltanorLineObject);
            }
            set
            {
                Module1.asm(this.m_NativeCaltanorLineObject, value);
            }
        }

        public unsafe double SY
        {
            get
            {
                return Module1.asn(this.m_NativeCaltanorLineObject);
            }
            set
            {
                Module1.aso(this.m_NativeCaltanorLineObject, value);
            }
        }

        public unsafe double SZ
        {
            get
            {
                return Module1.asp(this.m_NativeCaltanorLineObject);
            }
            set
            {
                Module1.asq(this.m_NativeCaltanorLineObject, value);
            }
        }

        /// <summary>
        /// The E properties have their own getter and setter pairs. Convert2LineStruct reads
        /// through the same getters as these properties.
        /// </summary>
        public unsafe double EX
        {
            get
            {
                return Module1.asr(this.m_NativeCaltanorLineObject);
            }
            set
            {
                Module1.ass(this.m_NativeCaltanorLineObject, value);
            }
        }

        public unsafe double EY
        {
            get
            {
                return Module1.ast(this.m_NativeCaltanorLineObject);
            }
            set
            {
                Module1.asu(this.m_NativeCaltanorLineObject, value);
            }
        }

        public unsafe double EZ
        {
            get
            {
                return Module1.asv(this.m_NativeCaltanorLineObject);
            }
            set
            {
                Module1.asw(this.m_NativeCaltanorLineObject, value);
            }
        }

        /// <summary>
        /// Like the coordinates, this value lives only in the native object, and Convert2LineStruct
        /// does not copy it.
        /// </summary>
        public unsafe double ExcessLength
        {
            get
            {
                return Module1.asx(this.m_NativeCaltanorLineObject);
            }
            set
            {
                Module1.asy(this.m_NativeCaltanorLineObject, value);
            }
        }

        /// <summary>
        /// Returns the native int result unchanged, with no managed checks before the call.
        /// </summary>
        public unsafe int SetBoundary()
        {
            return Module1.asz(this.m_NativeCaltanorLineObject);
        }

        /// <summary>
        /// Sets all six coordinates in one native call instead of six property writes, and returns
        /// that call's result code.
        /// </summary>
        public unsafe int SetLineDirect(double sx, double sy, double sz, double ex, double ey, double ez)
        {
            return Module1.ata(this.m_NativeCaltanorLineObject, sx, sy, sz, ex, ey, ez);
        }

        /// <summary>
        /// Writes into another wrapper's native object, so result is required: a null result
        /// returns 0 with no native call. A null cs is not rejected but passed on as a null
        /// pointer. The dir value is cast by number to the native enum, so the two enums must keep
        /// matching values.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, CaltanorLineObjectDotNet result, EnumTransformDirectionDotNet dir)
        {
            if (result == null)
            {
                return 0;
            }
            if (cs != null)
            {
                return Module1.atb(this.m_NativeCaltanorLineObject, cs.m_NativeCaltanorUcsObject, result.m_NativeCaltanorLineObject, (EnumTransformDirection) dir);
            }
            return Module1.atb(this.m_NativeCaltanorLineObject, null, result.m_NativeCaltanorLineObject, (EnumTransformDirection) dir);
        }

        /// <summary>
        /// This overload has no result argument and passes only this object, cs and dir. Here cs is
        /// required, and a null cs returns 0 without calling native code.
        /// </summary>
        public unsafe int Transform(CaltanorUcsObjectDotNet cs, EnumTransformDirectionDotNet dir)
        {
            if (cs == null)
            {
                return 0;
            }
            return Module1.atb(this.m_NativeCaltanorLineObject, cs.m_NativeCaltanorUcsObject, (EnumTransformDirection) dir);
        }

        /// <summary>
        /// A null currentCs is forwarded as a null pointer rather than rejected, and the four
        /// coordinates pass through unchanged.
        /// </summary>
        public unsafe int DefineAsLine2D(CaltanorUcsObjectDotNet currentCs, double sx, double sy, double ex, double ey)
        {
            if (currentCs != null)
            {
                return Module1.atc(this.m_NativeCaltanorLineObject, currentCs.m_NativeCaltanorUcsObject, sx, sy, ex, ey);
            }
            return Module1.atc(this.m_NativeCaltanorLineObject, null, sx, sy, ex, ey);
        }

        /// <summary>
        /// Unlike the 2D form, this takes no coordinate system and passes z values for both ends.
        /// </summary>
        public unsafe int DefineAsLine3D(double sx, double sy, double sz, double ex, double ey, double ez)
        {
            return Module1.atd(this.m_NativeCaltanorLineObject, sx, sy, sz, ex, ey, ez);
        }

        /// <summary>
        /// Both points are required. If either is null, the method returns MissingArgument as an
        /// int before any native call, so the native line is not touched.
        /// </summary>
        public unsafe int DefineAsLinePntPnt(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt1, CaltanorPointObjectDotNet pnt2)
        {
            if ((pnt1 != null) && (pnt2 != null))
            {
                if (currentCs != null)
                {
                    return Module1.ate(this.m_NativeCaltanorLineObject, currentCs.m_NativeCaltanorUcsObject, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject);
                }
                return Module1.ate(this.m_NativeCaltanorLineObject, null, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject);
            }
            return (int)ResultCodeDotNet.MissingArgument;
        }

        public unsafe int DefineAsLinePntPnt3D(CaltanorPointObjectDotNet pnt1, CaltanorPointObjectDotNet pnt2)
        {
            if ((pnt1 != null) && (pnt2 != null))
            {
                return Module1.atf(this.m_NativeCaltanorLineObject, pnt1.m_NativeCaltanorPointObject, pnt2.m_NativeCaltanorPointObject);
            }
            return (int)ResultCodeDotNet.MissingArgument;
        }

        /// <summary>
        /// Only lin is required. pos is cast value-for-value to the native enum and dist is
        /// forwarded as given.
        /// </summary>
        public unsafe int DefineAsLinePara(CaltanorUcsObjectDotNet currentCs, CaltanorLineObjectDotNet lin, EnumEntPositionLRDotNet pos, double dist)
        {
            if (lin == null)
            {
                return (int)ResultCodeDotNet.MissingArgument;
            }
            if (currentCs != null)
            {
                return Module1.atg(this.m_NativeCaltanorLineObject, currentCs.m_NativeCaltanorUcsObject, lin.m_NativeCaltanorLineObject, (EnumEntPositionLR) pos, dist);
            }
            return Module1.atg(this.m_NativeCaltanorLineObject, null, lin.m_NativeCaltanorLineObject, (EnumEntPositionLR) pos, dist);
        }

        /// <summary>
        /// pnt is required, while no managed check limits ang or dist.
        /// </summary>
        public unsafe int DefineAsLinePolar(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, double ang, double dist)
        {
            if (pnt == null)
            {
                return (int)ResultCodeDotNet.MissingArgument;
            }
            if (currentCs != null)
            {
                return Module1.ath(this.m_NativeCaltanorLineObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, ang, dist);
            }
            return Module1.ath(this.m_NativeCaltanorLineObject, null, pnt.m_NativeCaltanorPointObject, ang, dist);
        }

        /// <summary>
        /// Each arc carries its own position value: pos1 stays paired with arc1 and pos2 with arc2
        /// in the native argument order.
        /// </summary>
        public unsafe int DefineAsLineTan2Arcs(CaltanorUcsObjectDotNet currentCs, CaltanorArcObjectDotNet arc1, EnumCoordPositionDotNet pos1, CaltanorArcObjectDotNet arc2, EnumCoordPositionDotNet pos2)
        {
            if ((arc1 != null) && (arc2 != null))
            {
                if (currentCs != null)
                {
                    return Module1.ati(this.m_NativeCaltanorLineObject, currentCs.m_NativeCaltanorUcsObject, arc1.m_NativeCaltanorArcObject, (EnumCoordPosition) pos1, arc2.m_NativeCaltanorArcObject, (EnumCoordPosition) pos2);
                }
                return Module1.ati(this.m_NativeCaltanorLineObject, null, arc1.m_NativeCaltanorArcObject, (EnumCoordPosition) pos1, arc2.m_NativeCaltanorArcObject, (EnumCoordPosition) pos2);
            }
            return (int)ResultCodeDotNet.MissingArgument;
        }

        public unsafe int DefineAsLineTanPnt(CaltanorUcsObjectDotNet currentCs, CaltanorPointObjectDotNet pnt, CaltanorArcObjectDotNet arc, EnumCoordPositionDotNet pos)
        {
            if ((pnt != null) && (arc != null))
            {
                if (currentCs != null)
                {
                    return Module1.atj(this.m_NativeCaltanorLineObject, currentCs.m_NativeCaltanorUcsObject, pnt.m_NativeCaltanorPointObject, arc.m_NativeCaltanorArcObject, (EnumCoordPosition) pos);
                }
                return Module1.atj(this.m_NativeCaltanorLineObject, null, pnt.m_NativeCaltanorPointObject, arc.m_NativeCaltanorArcObject, (EnumCoordPosition) pos);
            }
            return (int)ResultCodeDotNet.MissingArgument;
        }

        /// <summary>
        /// Only arc is required, and the remaining arguments keep the same order in the native
        /// call.
        /// </summary>
        public unsafe int DefineAsLineTanArc(CaltanorUcsObjectDotNet currentCs, CaltanorArcObjectDotNet arc, double ang, double dist, EnumCoordPositionDotNet pos)
        {
            if (arc == null)
            {
                return (int)ResultCodeDotNet.MissingArgument;
            }
            if (currentCs != null)
            {
                return Module1.atk(this.m_NativeCaltanorLineObject, currentCs.m_NativeCaltanorUcsObject, arc.m_NativeCaltanorArcObject, ang, dist, (EnumCoordPosition) pos);
            }
            return Module1.atk(this.m_NativeCaltanorLineObject, null, arc.m_NativeCaltanorArcObject, ang, dist, (EnumCoordPosition) pos);
        }

        /// <summary>
        /// Both source lines are required. Each distance and side value stays paired with its line,
        /// and trim is cast to the native enum.
        /// </summary>
        public unsafe int DefineAsLineChamferDistDist(CaltanorUcsObjectDotNet currentCs, CaltanorLineObjectDotNet lin1, double dist1, EnumEntPositionLRDotNet pos1, CaltanorLineObjectDotNet lin2, double dist2, EnumEntPositionLRDotNet pos2, EnumTrimDotNet trim)
        {
            if ((lin1 != null) && (lin2 != null))
            {
                if (currentCs != null)
                {
                    return Module1.atl(this.m_NativeCaltanorLineObject, currentCs.m_NativeCaltanorUcsObject, lin1.m_NativeCaltanorLineObject, dist1, (EnumEntPositionLR) pos1, lin2.m_NativeCaltanorLineObject, dist2, (EnumEntPositionLR) pos2, (EnumTrim) trim);
                }
                return Module1.atl(this.m_NativeCaltanorLineObject, null, lin1.m_NativeCaltanorLineObject, dist1, (EnumEntPositionLR) pos1, lin2.m_NativeCaltanorLineObject, dist2, (EnumEntPositionLR) pos2, (EnumTrim) trim);
            }
            return (int)ResultCodeDotNet.MissingArgument;
        }

        /// <summary>
        /// Same checks as the distance-distance form, but the second line takes an angle instead of
        /// a distance and side.
        /// </summary>
        public unsafe int DefineAsLineChamferDistAng(CaltanorUcsObjectDotNet currentCs, CaltanorLineObjectDotNet lin1, double dist1, EnumEntPositionLRDotNet pos1, CaltanorLineObjectDotNet lin2, double ang, EnumTrimDotNet trim)
        {
            if ((lin1 != null) && (lin2 != null))
            {
                if (currentCs != null)
                {
                    return Module1.atm(this.m_NativeCaltanorLineObject, currentCs.m_NativeCaltanorUcsObject, lin1.m_NativeCaltanorLineObject, dist1, (EnumEntPositionLR) pos1, lin2.m_NativeCaltanorLineObject, ang, (EnumTrim) trim);
                }
                return Module1.atm(this.m_NativeCaltanorLineObject, null, lin1.m_NativeCaltanorLineObject, dist1, (EnumEntPositionLR) pos1, lin2.m_NativeCaltanorLineObject, ang, (EnumTrim) trim);
            }
            return (int)ResultCodeDotNet.MissingArgument;
        }

        /// <summary>
        /// Copies the six coordinates into a managed struct through the same native getters used by
        /// SX to EZ, then returns 0. For example, if the SX getter reports 2.5, target.SX becomes
        /// 2.5. A null target returns MissingArgument and nothing is read.
        /// </summary>
        public unsafe int Convert2LineStruct(CaltanorLineStructDotNet target)
        {
            if (target == null)
            {
                return (int)ResultCodeDotNet.MissingArgument;
            }
            target.SX = Module1.asl(this.m_NativeCaltanorLineObject);
            target.SY = Module1.asn(this.m_NativeCaltanorLineObject);
            target.SZ = Module1.asp(this.m_NativeCaltanorLineObject);
            target.EX = Module1.asr(this.m_NativeCaltanorLineObject);
            target.EY = Module1.ast(this.m_NativeCaltanorLineObject);
            target.EZ = Module1.asv(this.m_NativeCaltanorLineObject);
            return 0;
        }

        /// <summary>
        /// Both branches release the native object and then, in a finally block, pass the same
        /// disposing flag to the base. The base cleanup therefore still runs if ReleaseNativeObject
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                try
                {
                    this.ReleaseNativeObject();
                    // The return still runs the finally block, so base.Dispose(false) is called
                    // before the method exits.
                    return;
                }
                finally
                {
                    base.Dispose(false);
                }
            }
            try
            {
                this.ReleaseNativeObject();
            }
            finally
            {
                base.Dispose(true);
            }
        }
    }
}
