using Autodesk.Civil.DatabaseServices;

namespace Rendarex.SelneLor.Civil.Model
{
    /// <summary>
    /// Opciones del cuadro de construcción de un alineamiento.
    /// </summary>
    public class CC_Aligment_Options
    {
        public Alignment Axi;
        public bool IsAzimuth;
        public int NumOfDecimals;
        public int TextSize;
    }
}
