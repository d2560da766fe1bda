/*
 * Holds one row of the table built by CC_Options.ProcessPolyline: station numbers, bearing,
 * distance, vertex number and coordinates. Data renders these as seven display strings.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Rendarex.SelneLor.Control;
using Autodesk.AutoCAD.Runtime;

namespace Rendarex.SelneLor.Model.CC
{
    public class CC_Row : BasicRow
    {
        public int Est;
        public int Pv;
        public int V;
        /// <summary>
        /// Gives the handle of the parent polyline, so all rows made from one polyline report the
        /// same handle.
        /// </summary>
        public override Handle Handle
        {
            get
            {
                return (this.Parent as Polyline).Handle;
            }
        }

        /// <summary>
        /// Builds a table's opening row. Only the vertex number and coordinates are set, and EST
        /// and PV are -1 so their cells render empty.
        /// </summary>
        public CC_Row(Polyline pl, bool isAzimuth, int numOfDecimals, int vertexStartIndex, Point2d vertex)
        {
            this.UseAzimuth = isAzimuth;
            this.Est = -1;
            this.Pv = -1;
            this.V = vertexStartIndex;
            this.X = vertex.X;
            this.Y = vertex.Y;
            this.NumOfDecimals = numOfDecimals;
            this.Parent = pl;
            this.Azimut = string.Empty;
            this.Rumbo = string.Empty;
            this.Distancia = double.NaN;
        }

        /// <summary>
        /// Defaults meant to be overwritten by object initializers. An EST or PV of -1 means no
        /// station.
        /// </summary>
        public CC_Row()
        {
            this.UseAzimuth = false;
            this.Est = -1;
            this.Pv = -1;
            this.V = 1;
            this.X = double.NaN;
            this.Y = double.NaN;
            this.NumOfDecimals = 2;
            this.Parent = null;
            this.Azimut = string.Empty;
            this.Rumbo = string.Empty;
            this.Distancia = double.NaN;
        }

        /// <summary>
        /// Columns come in the order EST, PV, bearing, distance, V, Y, X, with Y before X. The
        /// bearing is the azimuth or the rumbo depending on UseAzimuth, and station numbers of -1
        /// become empty strings.
        /// </summary>
        public override string[] Data
        {
            get
            {
                return new string[] 
                { 
                    Est != -1 ? Est.ToString() : string.Empty, 
                    Pv != -1 ? Pv.ToString() : string.Empty, 
                    this.UseAzimuth?this.Azimut:this.Rumbo, 
                    StringUtility.FormatNumber(this.Distancia,this.NumOfDecimals), 
                    V.ToString(), 
                    StringUtility.FormatNumber(this.Y,this.NumOfDecimals), 
                    StringUtility.FormatNumber(this.X,this.NumOfDecimals) 
                };
            }
        }

        public override string ToString()
        {
            // Labels the third value Azimut or Rumbo to match the bearing that Data chose.
            return string.Format("EST:{0} PV: {1} {2}: {3} D:{4} V:{5} Y:{6} X:{7}", Data[0],Data[1],UseAzimuth?"Azimut":"Rumbo",Data[2], Data[3], Data[4], Data[5], Data[6]);
        }
    }
}
