using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;

namespace Rendarex.SelneLor.Control.Transactions
{
    public static class LayerTransactions
    {
        /// <summary>
        /// Regresa el id de la capa {nombre, color}; si el dibujo no la tiene, la crea con ese color.
        /// </summary>
        public static ObjectId CreateLayerTransaction(Document doc, Transaction tr, params object[] trParameters)
        {
            string name = (string)trParameters[0];
            LayerTable layers = (LayerTable)tr.GetObject(doc.Database.LayerTableId, OpenMode.ForWrite);

            if (layers.Has(name))
                return layers[name];

            LayerTableRecord layer = new LayerTableRecord { Name = name, Color = (Color)trParameters[1] };
            ObjectId id = layers.Add(layer);
            tr.AddNewlyCreatedDBObject(layer, true);
            return id;
        }
    }
}
