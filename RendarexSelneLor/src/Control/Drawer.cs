/*
 * Draws entities into the active drawing by passing them to the DrawerTransactions routines
 * through the transaction wrappers, so each call commits its own transaction. BoundingBox turns
 * two corner points into a closed rectangular polyline on a chosen layer and returns its id.
 * Entity draws any number of entities at once. Tag creates an AutoCADLayer and then labels a
 * polyline's vertices.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Rendarex.SelneLor.Control.Transactions;
using Rendarex.SelneLor.Model;
using Rendarex.SelneLor.Runtime;
using Autodesk.AutoCAD.ApplicationServices.Core;
namespace Rendarex.SelneLor.Control
{
    public class Drawer
    {

        public static ObjectId BoundingBox(Point3d min, Point3d max, string layerName = "0")
        {
            // The corners run min-min, min-max, max-max, max-min, so the vertices trace the
            // rectangle in order; with min (0,0) and max (10,5) they are (0,0), (0,5), (10,5),
            // (10,0). Z is ignored.
            Point2d[] points = new Point2d[]
            {
                new Point2d(min.X,min.Y),
                new Point2d(min.X,max.Y),
                new Point2d(max.X,max.Y),
                new Point2d(max.X,min.Y)
            };

            Polyline bBox = new Polyline();

            //Dibujar areo envolvente:
            for (int i = 0; i < points.Length; i++)
            {
                // Zero bulge and zero widths give straight, thin edges.
                bBox.AddVertexAt(i, points[i], 0, 0, 0);
            }

            bBox.Layer = layerName;
            // Closing adds the fourth edge from the last vertex back to the first.
            bBox.Closed = true;

            TransactionWrapper<Entity, ObjectIdCollection> trWrap = new TransactionWrapper<Entity, ObjectIdCollection>(DrawerTransactions.DrawEntityTransaction);

            ObjectIdCollection ids = trWrap.Run(bBox);

            if (ids.Count > 0)
                return ids[0];

            // Returned when the routine gave back no ids: a default ObjectId.
            return new ObjectId();
        }

        internal static ObjectIdCollection Entity(params Entity[] ents)
        {
            TransactionWrapper<Entity, ObjectIdCollection> trWrap = new TransactionWrapper<Entity, ObjectIdCollection>(DrawerTransactions.DrawEntityTransaction);
            return trWrap.Run(ents);
        }
        internal static void Tag(Polyline pl, int plStartIndex, bool isNextDirection, int startIndex, double txtHeight)
        {
            if (pl != null)
            {
                // The instance is not kept; it is only created before the labels are drawn.
                new AutoCADLayer("C-ANOT-CC-VERT", App_Constants.LAYER_CC_TXT_COLOR);
                TransactionVoidWrapper<object> trWrap = new TransactionVoidWrapper<object>(DrawerTransactions.DrawPolylineVertices);
                // The routine receives these values as one array in this order: polyline,
                // startIndex, isNextDirection, plStartIndex, txtHeight. This is not the order of
                // Tag's own parameters.
                trWrap.Run(pl, startIndex, isNextDirection, plStartIndex, txtHeight);
            }

        }

     
    }
}
