namespace GarraTro
{
    /// <summary>
    /// A 2D view that the engine derives from a model; the wrapper only refers to it.
    /// </summary>
    public unsafe class Caltanor2dViewObjectDotNet : CaltanorGeoObjectDotNet
    {
        internal Caltanor2dViewObject* m_NativeCaltanor2dViewObject;

        public Caltanor2dViewObjectDotNet(Caltanor2dViewObject* native2dViewObject)
        {
            m_NativeCaltanor2dViewObject = native2dViewObject;
            InitGeoObject((CaltanorGeoObject*)native2dViewObject);
        }
    }
}
