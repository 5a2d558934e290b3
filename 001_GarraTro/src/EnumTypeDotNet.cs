namespace GarraTro
{
    /// <summary>
    /// Type codes of the objects that the engine hands out in its containers. Where
    /// EnumCaltanorEntityTypesDotNet names the same type, the value is the same.
    /// </summary>
    public enum EnumTypeDotNet
    {
        Point = 0, Line = 1, Arc = 2, Text = 3, Dimension = 4, Hatch = 5, Solid = 6,
        Ucs = 10, Udo = 11, Arrow = 12, Label = 13, RawSym = 14, FposBase = 15, FposTol = 16,
        Component = 18, Grep = 19, D2View = 20,
        Layer = 30, Table = 31, Cursor = 32, ColumnDef = 34, Attribute = 35, Variable = 36, Dialog = 37, Matrix = 38,
        ReducedGeo = 59, Action = 62,
        Connector = 100, Document, Rich, List, Image, Book, Page, Marker, Guide, Link, Map, Field, Url, Title, Style,
        Renderer, BitmapRenderer, RenderScene, SnapShotRenderer, Script, Design, Uds, AuxiliaryObjects
    }

    /// <summary>Result codes that the wrappers return without calling the engine.</summary>
    public enum ResultCodeDotNet
    {
        MissingArgument = 3628,
        InvalidArguments = 3630
    }
}
