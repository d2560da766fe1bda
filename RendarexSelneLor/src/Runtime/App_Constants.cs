using Autodesk.AutoCAD.Colors;

namespace Rendarex.SelneLor.Runtime
{
    public static class App_Constants
    {
        //Color de la capa de etiquetas de vértices (verde).
        public static readonly Color LAYER_CC_TXT_COLOR = Color.FromColorIndex(ColorMethod.ByAci, 3);

        //Color de la capa del cuadro de construcción (cian).
        public static readonly Color LAYER_CC_TABLE_COLOR = Color.FromColorIndex(ColorMethod.ByAci, 4);
    }
}
