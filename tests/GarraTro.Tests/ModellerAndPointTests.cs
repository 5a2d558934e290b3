using GarraTro;
using Xunit;

namespace GarraTro.Tests
{
    public class ModellerAndPointTests
    {
        [Fact]
        public void ModellerHandleIsValidUntilDisposed()
        {
            var modeller = new CaltanorModellerInterfaceDotNet();
            Assert.True(modeller.IsValid);
            modeller.Dispose();
        }

        [Fact]
        public void PointDefinedIn3DReadsBack()
        {
            using (var p = new CaltanorPointObjectDotNet())
            {
                Assert.Equal(0, p.DefineAsPnt3D(null, 1, 2, 3));
                Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { p.X, p.Y, p.Z });
            }
        }
    }
}
