/*
 * Turns a polyline and two chosen vertices into table rows of bearings and distances. The start
 * vertex (EST) and an adjacent vertex (PV) are checked against Pl by ValidateEst, ValidatePV and
 * IsValid, which show a message box on failure. CalculateDirection then sets PtEstIndex and
 * NextDirection, and ProcessPolyline walks the vertices from EST in that direction, emitting one
 * CC_Row per leg with its bearing and its chord or arc length.
 */
using System;
using System.Collections.Generic;
using Rendarex.SelneLor.Control.Transactions;
using Rendarex.SelneLor.Control;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Windows.Forms;
using Rendarex.SelneLor.Resources;

namespace Rendarex.SelneLor.Model.CC
{
    public class CC_Options : OptionsCC
    {
        public Polyline Pl;

        /// <summary>
        /// The area is formatted with NumOfDecimals through StringUtility before it goes into the
        /// label text.
        /// </summary>
        public string AreaFormatted { get { return String.Format("ÁREA: {0:N} m2", StringUtility.FormatNumber(Pl.Area, this.NumOfDecimals)); } }

        /// <summary>
        /// Returns one more row than there are vertices: an opening row for the start vertex with
        /// no EST, PV or distance, one row for each following vertex, and a closing row back to the
        /// start. With VertexStartIndex 1 and four vertices the rows read V1; EST1 PV2 V2; EST2 PV3
        /// V3; EST3 PV4 V4; EST4 PV1 V1.
        /// </summary>
        public List<CC_Row> ProcessPolyline()
        {
            List<CC_Row> rows = new List<CC_Row>();
            // The visiting order depends on PtEstIndex and NextDirection, so CalculateDirection
            // has to run before this.
            int[] order = DrawerTransactions.GetPolylineVerticesInOrder(this.Pl, this.PtEstIndex, this.NextDirection);

            Point2d current;
            Point2d next = this.Pl.GetPoint2dAt(order[0]);

            rows.Add(new CC_Row(this.Pl, this.IsAzimuth, this.NumOfDecimals, this.VertexStartIndex, this.Pl.GetPoint2dAt(order[0])));
            
            SegmentType segTp;
            CC_Row newRow;
            int vertex = 0;
            for (int i = 1; i < order.Length; i++)
            {
                current = Pl.GetPoint2dAt(order[i]);
                // Despite its name, next holds the previous vertex in walking order, and the leg
                // is measured from it to current.
                next = Pl.GetPoint2dAt(order[i - 1]);
                newRow = new CC_Row()
                {
                    UseAzimuth = this.IsAzimuth, 
                    Est = this.VertexStartIndex + vertex, 
                    Pv = this.VertexStartIndex + 1 + vertex, 
                    V = this.VertexStartIndex + 1 + vertex, 
                    X = current.X, 
                    Y = current.Y, 
                    NumOfDecimals = this.NumOfDecimals,
                    Parent=this.Pl
                };
                vertex++;
                                
                // Polyline segment k runs from vertex k to k+1. Walking forward, the leg between
                // order[i-1] and order[i] is therefore segment order[i-1]; walking backward it is
                // segment order[i].
                if (this.NextDirection)
                {
                    segTp = this.Pl.GetSegmentType(order[i - 1]);
                    ExtractFromLineSegment(ref newRow, current, next);
                    // On arc segments the straight length set by ExtractFromLineSegment is
                    // replaced by the arc length, while the bearing stays that of the chord.
                    if (segTp == SegmentType.Arc) newRow.Distancia = SetArcDistance(order[i - 1]);
                }
                else
                {
                    segTp = this.Pl.GetSegmentType(order[i]);
                    ExtractFromLineSegment(ref newRow, current, next);
                    if (segTp == SegmentType.Arc) newRow.Distancia = SetArcDistance(order[i]);
                }
                rows.Add(newRow);
            }
            // The closing leg joins the last vertex in walking order back to the first. Walking
            // forward it is segment order[last]; walking backward it is segment order[0].
            current = Pl.GetPoint2dAt(order[0]);
            next = Pl.GetPoint2dAt(order[order.Length - 1]);
            newRow = new CC_Row()
            {
                UseAzimuth = this.IsAzimuth, 
                Est = this.VertexStartIndex + order.Length - 1, 
                Pv = this.VertexStartIndex, 
                V = this.VertexStartIndex, 
                X = current.X, 
                Y = current.Y, 
                NumOfDecimals = this.NumOfDecimals,
                Parent = this.Pl
            };
            vertex++;
            if (this.NextDirection)
            {
                segTp = this.Pl.GetSegmentType(order[order.Length - 1]);
                ExtractFromLineSegment(ref newRow, current, next);
                if (segTp == SegmentType.Arc) newRow.Distancia = SetArcDistance(order[order.Length - 1]);
            }
            else
            {
                segTp = this.Pl.GetSegmentType(order[0]);
                ExtractFromLineSegment(ref newRow, current, next);
                if (segTp == SegmentType.Arc) newRow.Distancia = SetArcDistance(order[0]);
            }
            rows.Add(newRow);
            return rows;
        }

        private double SetArcDistance(int plIndex)
        {
            CircularArc2d arc = this.Pl.GetArcSegment2dAt(plIndex);
            // The bulge is the tangent of a quarter of the included angle, so the angle is
            // 4·atan(|bulge|). A bulge of 1 gives π, a semicircle, with length π times the radius.
            // Abs keeps arcs with a negative bulge positive.
            double angle = 4 * Math.Atan(Math.Abs(this.Pl.GetBulgeAt(plIndex)));
            return angle * arc.Radius;
        }

        /// <summary>
        /// The segment runs from pn to p0, so the direction angle points from pn toward p0.
        /// AcadUnitConvertor turns that angle into rumbo and azimuth, and Distancia is the straight
        /// length.
        /// </summary>
        public static void ExtractFromLineSegment<TRow>(ref TRow row, Point2d p0, Point2d pn) where TRow : BasicRow
        {
            LineSegment2d seg = new LineSegment2d(pn, p0);
            double angle = seg.Direction.Angle;
            row.Rumbo = AcadUnitConvertor.GetRumbo(angle);
            row.Azimut = AcadUnitConvertor.GetAzimut(angle);
            row.Distancia = seg.Length;
        }

        /// <summary>
        /// A null Pl returns false without a message. Otherwise both PtEst and PtPV must be
        /// vertices of Pl, and each failing combination shows its own message.
        /// </summary>
        internal bool IsValid()
        {
            if (this.Pl == null) return false;
            bool estValid = Validator.IsVertexValid(this.PtEst, this.Pl);
            bool pvValid = Validator.IsVertexValid(this.PtPV, this.Pl);

            if (estValid && pvValid) return true;

            if (!estValid && !pvValid)
            {
                MessageBox.Show(Errors.BothPointsMissing);
                return false;
            }

            if (estValid && !pvValid)
            {
                MessageBox.Show(Errors.PVPointsMissing);
                return false;
            }

            if (!estValid && pvValid)
            {
                MessageBox.Show(Errors.ESTPointsMissing);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Accepts pt as EST only if it is a vertex of Pl and differs from the current PV.
        /// Otherwise it shows the reason and returns the default Point3d, the origin.
        /// </summary>
        public override Point3d ValidateEst(Point3d pt)
        {
            bool isValid = Validator.IsVertexValid(pt, this.Pl);
            bool notDefPV = !pt.IsEqualTo(this.PtPV);
            if (isValid && notDefPV)
                return pt;
            if (!isValid)
                MessageBox.Show(Errors.PtNotBelong);
            else if (!notDefPV)
                MessageBox.Show(Errors.PtDefinedAsPV);
            else
                MessageBox.Show(Errors.PtInvalid);
            return new Point3d();
        }

        /// <summary>
        /// PV can be chosen only after a valid EST. It must be a vertex other than EST and adjacent
        /// to it according to Validator.IsNextOrBefore. The missing-EST message takes priority, and
        /// every rejection returns the origin.
        /// </summary>
        public override Point3d ValidatePV(Point3d pt)
        {
            bool isValid = Validator.IsVertexValid(pt, this.Pl);
            bool estValid = Validator.IsVertexValid(this.PtEst, this.Pl);
            bool notDefEST = !pt.IsEqualTo(this.PtEst);
            if (isValid && notDefEST && estValid)
            {
                if (Validator.IsNextOrBefore(pt, this.PtEst, this.Pl))
                    return pt;
                else
                    MessageBox.Show(Errors.PVMustBeNextOrBefore);
                return new Point3d();
            }
            if (!estValid)
                MessageBox.Show(Errors.SelFirstPtEst);
            else if(!isValid)
                MessageBox.Show(Errors.PtNotBelong);
            else if (!notDefEST)
                MessageBox.Show(Errors.PtDefinedAsEST);
            else
                MessageBox.Show(Errors.PtInvalid);
            return new Point3d();
        }

        /// <summary>
        /// Calls IsValid, which may show messages, and resets PtEstIndex before scanning. An
        /// invalid selection therefore leaves PtEstIndex at -1 and NextDirection unchanged.
        /// </summary>
        internal bool CalculateDirection()
        {
            bool isValid = this.IsValid();
            this.PtEstIndex = -1;
            int pvIndex = -1;
            if (isValid)
            {
                for (int i = 0; i < this.Pl.NumberOfVertices; i++)
                {
                    Point3d cur = this.Pl.GetPoint3dAt(i);
                    // Because of the else-if, a vertex that matches EST is not also tested against
                    // PV. The loop stops as soon as both indices are found.
                    if (cur.IsEqualTo(this.PtEst))
                        this.PtEstIndex = i;
                    else if(this.Pl.GetPoint3dAt(i).IsEqualTo(this.PtPV))
                        pvIndex = i;
                    if (this.PtEstIndex != -1 && pvIndex != -1)
                        break;
                }
                // Forward when PV is the index right after EST, including the wrap from the last
                // vertex to 0. With 5 vertices, EST 4 and PV 0 gives true, while EST 2 and PV 1
                // gives false.
                this.NextDirection = (this.PtEstIndex == pvIndex - 1 || (this.PtEstIndex == this.Pl.NumberOfVertices - 1 && pvIndex == 0));
            }
            return isValid;
        }
    }
}
