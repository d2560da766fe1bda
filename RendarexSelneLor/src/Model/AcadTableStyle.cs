using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;

namespace Rendarex.SelneLor.Model
{
    public class AcadTableStyle
    {
        /// <summary>
        /// Establece el tamaño de texto por default
        /// </summary>
        public double TextSize;
        /// <summary>
        /// Color por default dentro de Cell.
        /// </summary>
        public Color Color
        {
            get
            {
                // Gris: índice 8 de la paleta ACI.
                return Color.FromColorIndex(ColorMethod.ByAci, 8);
            }
        }

        /// <summary>
        /// Establece el estilo del AutoCAD Table.
        /// </summary>
        public ObjectId Style;

        /// <summary>
        /// Inicializa la clase estableciendo el tamaño de letra y estilo actual del AutoCAD.
        /// </summary>
        public AcadTableStyle()
        {
            // Both values are read from the active drawing, so a document must be open when this
            // is constructed.
            TextSize = Application.DocumentManager.MdiActiveDocument.Database.Textsize;
            Style = Application.DocumentManager.MdiActiveDocument.Database.Tablestyle;
        }
    }
}
