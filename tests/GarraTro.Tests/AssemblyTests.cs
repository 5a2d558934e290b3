/*
 * Builds component, user-defined, reduced and import records through the native test hooks and the
 * engine's container append, then checks which managed wrappers each record's properties hand out.
 * Entries go into a record's lists through Add, which always passes position 1, and the wrapper is
 * built over the raw pointer afterwards, so lists are filled before a property is read. The tests
 * show which type codes get a wrapper and which are skipped, how parent and top components are
 * followed, and that wrappers over engine-held attributes let go of them on dispose while the
 * test's own attribute wrapper keeps its pointer.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using GarraTro;
using Xunit;
using static GarraTro.Tests.MeshTests;

namespace GarraTro.Tests
{
    /// <summary>
    /// Marked unsafe because wrappers are constructed over typed native pointers such as
    /// CaltanorComponentObject* and CaltanorUdoObject*.
    /// </summary>
    public unsafe class AssemblyTests
    {
        // The records that the engine makes when it loads a model (stand-in test hooks,
        // stubs/CALTANORInterface/assembly.c), and the engine's own container entries.
        [DllImport("CALTANORInterface.dll")]
        static extern IntPtr standin_component(IntPtr parent);
        [DllImport("CALTANORInterface.dll")]
        static extern IntPtr standin_reduced(IntPtr complete, IntPtr modelCs);
        [DllImport("CALTANORInterface.dll")]
        static extern IntPtr standin_record(int type);
        [DllImport("CALTANORInterface.dll")]
        static extern IntPtr ahe(IntPtr component);
        [DllImport("CALTANORInterface.dll")]
        static extern IntPtr ahg(IntPtr component);
        [DllImport("CALTANORInterface.dll")]
        static extern void CaltanorContainerObject_Append(IntPtr container, IntPtr obj, uint type, int position);

        /// <summary>
        /// Every entry goes in at position 1, and the tests expect the wrappers back in the order
        /// of the Add calls.
        /// </summary>
        static void Add(IntPtr container, IntPtr obj, EnumTypeDotNet type) => CaltanorContainerObject_Append(container, obj, (uint)type, 1);

        static CaltanorPointObjectDotNet Point(double x, double y, double z)
        {
            var p = new CaltanorPointObjectDotNet();
            p.DefineAsPnt3D(null, x, y, z);
            return p;
        }

        /// <summary>
        /// A grep record with every list null and every count zero, made through
        /// standin_grep_define from the static MeshTests import.
        /// </summary>
        static IntPtr EmptyGrep() => standin_grep_define(IntPtr.Zero, null, 0, null, 0, null, 0, null, 0);

        [Fact]
        public void ComponentHandsOutItsObjectsAttributesAndPlace()
        {
            // sub is created under top, so top is both its parent and its top component, and sub
            // appears in top's embedded objects.
            IntPtr top = standin_component(IntPtr.Zero), sub = standin_component(top);
            var point = Point(1, 2, 3);
            var attribute = new CaltanorAttributeObjectDotNet();
            // Entries appended to the ahe(sub) list come back as EmbeddedObjects, and those on the
            // ahg(sub) list as ModelAttributes.
            Add(ahe(sub), Native(point), EnumTypeDotNet.Point);
            Add(ahg(sub), Field(attribute, "m_NativeCaltanorAttributeObject"), EnumTypeDotNet.Attribute);

            var component = new CaltanorComponentObjectDotNet((CaltanorComponentObject*)sub);
            Assert.Equal(3.0, Assert.IsType<CaltanorPointObjectDotNet>(Assert.Single(component.EmbeddedObjects)).Z);
            var modelAttribute = Assert.Single(component.ModelAttributes);
            // The model attribute is a different wrapper object over the same native attribute
            // pointer.
            Assert.Equal(Field(attribute, "m_NativeCaltanorAttributeObject"), Field(modelAttribute, "m_NativeCaltanorAttributeObject"));
            Assert.Equal(top, Native(component.ParentComponent));
            Assert.Equal(top, Native(component.TopComponent));
            // CompCs wraps memory inside the component record itself, 2520 bytes past its start,
            // which reads 0 for X on a fresh record.
            Assert.Equal(sub + 2520, Native(component.CompCs));
            Assert.Equal(0.0, component.CompCs.X);

            var parent = component.ParentComponent;
            // The top component has no parent; its single embedded object is a component wrapper
            // over the sub pointer.
            Assert.Null(parent.ParentComponent);
            Assert.Equal(sub, Native(Assert.IsType<CaltanorComponentObjectDotNet>(Assert.Single(parent.EmbeddedObjects))));

            // The engine's attributes are referenced: disposing the component lets go of them.
            component.Dispose();
            // Only the wrapper handed out by the component is cleared; the attribute wrapper the
            // test made itself still holds its pointer.
            Assert.Equal(IntPtr.Zero, Field(modelAttribute, "m_NativeCaltanorAttributeObject"));
            Assert.NotEqual(IntPtr.Zero, Field(attribute, "m_NativeCaltanorAttributeObject"));
        }

        [Fact]
        public void EmbeddedObjectsBecomeTheWrapperOfTheirType()
        {
            IntPtr c = standin_component(IntPtr.Zero), list = ahe(c);
            var point = Point(4, 5, 6);
            using (var cs = new CaltanorUcsObjectDotNet())
            {
                Add(list, Native(point), EnumTypeDotNet.Point);
                Add(list, IntPtr.Zero, EnumTypeDotNet.Line);                                  // no object: skipped
                Add(list, Native(cs), EnumTypeDotNet.Ucs);
                Add(list, EmptyGrep(), EnumTypeDotNet.Grep);
                Add(list, standin_record((int)EnumTypeDotNet.Udo), EnumTypeDotNet.Udo);
                Add(list, standin_record((int)EnumTypeDotNet.D2View), EnumTypeDotNet.D2View);
                Add(list, standin_record((int)EnumTypeDotNet.Connector), EnumTypeDotNet.Connector);  // no wrapper: skipped
                Add(list, standin_reduced(Native(point), Native(cs)), EnumTypeDotNet.ReducedGeo);

                // Eight entries give six wrappers: the Line entry with no object and the Connector
                // are dropped, and each remaining entry becomes the wrapper class of its type
                // code, in insertion order.
                var objects = new CaltanorComponentObjectDotNet((CaltanorComponentObject*)c).EmbeddedObjects;
                Assert.Equal(new[] { typeof(CaltanorPointObjectDotNet), typeof(CaltanorUcsObjectDotNet), typeof(CaltanorGrepObjectDotNet),
                    typeof(CaltanorUdoObjectDotNet), typeof(Caltanor2dViewObjectDotNet), typeof(CaltanorReducedGeoObjectDotNet) },
                    objects.Cast<object>().Select(o => o.GetType()));
                // The Ucs entry is the second wrapper, and it points at the same native coordinate
                // system that was appended.
                Assert.Equal(Native(cs), Native((CaltanorGeoObjectDotNet)objects[1]));
            }
        }

        [Fact]
        public void ReducedProxyWrapsItsCompleteObjectByTheProxysType()
        {
            var point = Point(7, 8, 9);
            using (var cs = new CaltanorUcsObjectDotNet())
            {
                IntPtr c = standin_component(IntPtr.Zero);
                // Three proxies: one over a point and a coordinate system, one over nothing at
                // all, and one over a user-defined record.
                Add(ahe(c), standin_reduced(Native(point), Native(cs)), EnumTypeDotNet.ReducedGeo);
                Add(ahe(c), standin_reduced(IntPtr.Zero, IntPtr.Zero), EnumTypeDotNet.ReducedGeo);
                Add(ahe(c), standin_reduced(standin_record((int)EnumTypeDotNet.Udo), Native(cs)), EnumTypeDotNet.ReducedGeo);
                var proxies = new CaltanorComponentObjectDotNet((CaltanorComponentObject*)c).EmbeddedObjects
                    .Cast<CaltanorReducedGeoObjectDotNet>().ToList();

                // The first proxy hands out a point wrapper whose Z is 9, and its ModelCs wraps
                // the same native coordinate system that was given.
                var complete = Assert.IsType<CaltanorPointObjectDotNet>(proxies[0].CompleteGeoObject);
                Assert.Equal(9.0, complete.Z);
                Assert.Equal(Native(cs), Native(proxies[0].ModelCs));
                Assert.Null(proxies[1].CompleteGeoObject);   // no complete object
                // With no coordinate system given, ModelCs is null rather than a wrapper.
                Assert.Null(proxies[1].ModelCs);
                Assert.Null(proxies[2].CompleteGeoObject);   // a user-defined object has no complete wrapper
            }
        }

        [Fact]
        public void UserDefinedObjectListsResultsAttributesAndNames()
        {
            // Each list sits at a fixed offset into the udo record; the asserts show 460 feeding
            // ExportedAttributes, 0x1d4 ExportedResultObjects, 0x1dc InternalResultObjects and
            // 0x1e4 ExportedObjectNames.
            IntPtr udo = standin_record((int)EnumTypeDotNet.Udo), grep = EmptyGrep(), sub = standin_component(IntPtr.Zero);
            var point = Point(1, 1, 1);
            var attribute = new CaltanorAttributeObjectDotNet();
            IntPtr name = Marshal.StringToHGlobalAnsi("Bolt M8");
            Add(udo + 460, Field(attribute, "m_NativeCaltanorAttributeObject"), EnumTypeDotNet.Attribute);
            Add(udo + 0x1d4, Native(point), EnumTypeDotNet.Point);
            Add(udo + 0x1d4, sub, EnumTypeDotNet.Component);
            Add(udo + 0x1d4, grep, (EnumTypeDotNet)7);               // a solid edge: not handed out
            Add(udo + 0x1dc, grep, EnumTypeDotNet.Grep);
            Add(udo + 0x1dc, sub, EnumTypeDotNet.Component);         // internal components are not handed out
            // The names list carries a raw ANSI string pointer under the Point type code, and
            // ExportedObjectNames reads it back as text.
            Add(udo + 0x1e4, name, EnumTypeDotNet.Point);

            var wrapper = new CaltanorUdoObjectDotNet((CaltanorUdoObject*)udo);
            Assert.Single(wrapper.ExportedAttributes);
            // Of the four exported entries only the point and the component come back, in that
            // order.
            Assert.Equal(new[] { typeof(CaltanorPointObjectDotNet), typeof(CaltanorComponentObjectDotNet) },
                wrapper.ExportedResultObjects.Cast<object>().Select(o => o.GetType()));
            Assert.Equal(grep, Native(Assert.IsType<CaltanorGrepObjectDotNet>(Assert.Single(wrapper.InternalResultObjects))));
            Assert.Equal("Bolt M8", Assert.Single(wrapper.ExportedObjectNames));
            // The ANSI buffer is freed only after ExportedObjectNames has been read.
            Marshal.FreeHGlobal(name);
        }

        [Fact]
        public void ImportObjectHandsOutWhatTheEngineImported()
        {
            // The mesh is built with the modeller, so both stay alive for the whole test; a new
            // import object hands out an empty list.
            using (var modeller = new CaltanorModellerInterfaceDotNet())
            using (var mesh = new CaltanorMeshObjectDotNet(modeller))
            using (var import = new CaltanorImportObjectDotNet(null))
            {
                Assert.Empty(import.ImportedCaltanorObjects);
                // The imported list lies 2508 bytes into the native import record held in the
                // wrapper's field.
                IntPtr list = Field(import, "m_NativeCaltanorImportObject") + 2508;
                var point = Point(2, 3, 4);
                Add(list, Native(point), EnumTypeDotNet.Point);
                Add(list, standin_record((int)EnumTypeDotNet.Text), EnumTypeDotNet.Text);   // not handed out
                Add(list, Native(mesh), (EnumTypeDotNet)23);
                Add(list, EmptyGrep(), EnumTypeDotNet.Grep);

                var imported = import.ImportedCaltanorObjects;
                // Four entries give three wrappers: the point, the entry appended under code 23 as
                // a mesh, and the grep; the Text record is left out.
                Assert.Equal(new[] { typeof(CaltanorPointObjectDotNet), typeof(CaltanorMeshObjectDotNet), typeof(CaltanorGrepObjectDotNet) },
                    imported.Cast<object>().Select(o => o.GetType()));
                Assert.Equal(4.0, ((CaltanorPointObjectDotNet)imported[0]).Z);
                Assert.Equal(3, import.ImportedCaltanorObjects.Count);   // built afresh, not appended again
            }
        }

        [Fact]
        public void PositionInfoKeepsItsCategory()
        {
            using (var info = new CaltanorComponentPositionInfoDotNet())
            {
                // Category is unsigned, so the 5 written reads back as 5u.
                info.Category = 5;
                Assert.Equal(5u, info.Category);
            }
        }
    }
}
