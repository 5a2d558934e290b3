using System.Runtime.CompilerServices;

namespace GarraTro
{
    /////////////////////////////////////////////////////////////////////////
    public class CaltanorSeparatorDotNet
    {
        /////////////////////////////////////////////////////////////////////////
        public CaltanorSeparatorDotNet()
        {
        } // CaltanorSeparatorDotNet
    } // class CaltanorSeparatorDotNet
} // namespace
