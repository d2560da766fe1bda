using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Rendarex.SelneLor.Control.Transactions
{
    /// <summary>
    /// Cuerpos de las transacciones de dibujo que corren los wrappers de Runtime.
    /// </summary>
    public static class DrawerTransactions
    {
        /// <summary>
        /// Agrega cada entidad al espacio modelo; regresa sus ids en el mismo orden.
        /// </summary>
        public static ObjectIdCollection DrawEntityTransaction(Document doc, Transaction tr, params Entity[] ents)
        {
            ObjectIdCollection ids = new ObjectIdCollection();
            BlockTableRecord modelSpace = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(doc.Database), OpenMode.ForWrite);

            foreach (Entity ent in ents)
            {
                ids.Add(modelSpace.AppendEntity(ent));
                tr.AddNewlyCreatedDBObject(ent, true);
            }
            return ids;
        }

        /// <summary>
        /// Quita el último vértice (repite el primero) y cierra la polilínea.
        /// </summary>
        public static void ClosePolyline(Document doc, Transaction tr, params Polyline[] pls)
        {
            foreach (Polyline pl in pls)
            {
                Polyline plWrite = (Polyline)tr.GetObject(pl.ObjectId, OpenMode.ForWrite);
                plWrite.RemoveVertexAt(plWrite.NumberOfVertices - 1);
                plWrite.Closed = true;
            }
        }

        /// <summary>
        /// Índices de los vértices desde startIndex, hacia adelante o hacia atrás, dando la vuelta.
        /// Con 4 vértices, (2, true) da 2,3,0,1 y (2, false) da 2,1,0,3.
        /// </summary>
        public static int[] GetPolylineVerticesInOrder(Polyline pl, int startIndex, bool nextDirection)
        {
            int count = pl.NumberOfVertices;
            int[] order = new int[count];

            for (int i = 0; i < count; i++)
                order[i] = ((startIndex + (nextDirection ? i : -i)) % count + count) % count;

            return order;
        }

        /// <summary>
        /// Etiqueta cada vértice con su número. Parámetros por posición, como los pasa Drawer.Tag:
        /// polilínea, número de la primera etiqueta, sentido, índice del vértice EST y altura del texto.
        /// </summary>
        public static void DrawPolylineVertices(Document doc, Transaction tr, params object[] trParameters)
        {
            Polyline pl = (Polyline)trParameters[0];
            int firstLabel = (int)trParameters[1];
            int[] order = GetPolylineVerticesInOrder(pl, (int)trParameters[3], (bool)trParameters[2]);
            Entity[] labels = new Entity[order.Length];

            for (int i = 0; i < order.Length; i++)
                labels[i] = new DBText
                {
                    Position = pl.GetPoint3dAt(order[i]),
                    Height = (double)trParameters[4],
                    TextString = (firstLabel + i).ToString(),
                    Layer = "C-ANOT-CC-VERT"
                };

            DrawEntityTransaction(doc, tr, labels);
        }
    }
}
