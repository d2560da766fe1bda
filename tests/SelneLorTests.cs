/*
 * Runs CCMEX through its dialog: each test scripts picks and points, presses buttons as a user
 * would, then checks CC_Options, the messages shown and the tables, labels and boxes drawn. The
 * tables show the first polyline's vertices as (200,100), (200,180), (130,200) and (100,100), with
 * an arc as the first side. Insert draws only once polyline, EST and PV are all set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Rendarex.SelneLor.Control;
using Rendarex.SelneLor.Model.CC;
using Rendarex.SelneLor.Resources;
using Rendarex.SelneLor.Runtime;
using Rendarex.SelneLor.View;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Los trabajos de CCMEX, por el diálogo como lo abre el comando.
    /// </summary>
    public class SelneLorTests
    {
        readonly List<Entity> drawing = Harness.NewDrawing();

        /// <summary>
        /// Reads the options the dialog has gathered so far.
        /// </summary>
        static CC_Options Options(Form dialog) { return ((CC_Dialog)dialog).CurrentOptions; }

        [Fact]
        public void CcmexOpensTheDialogTitledFromItsResource()
        {
            string title = null;
            Harness.Command(Commands.CCMEX, "", d => title = d.Text);
            Assert.Equal("Cuadro de Construcción", title);
        }

        [Fact]
        public void SelectingKeepsAClosedPolylineClosesARepeatedOneAndRefusesAnOpenOne()
        {
            var picked = new List<Polyline>();
            // The three presses pick drawing[0], drawing[2] and drawing[1], in that order.
            var messages = Harness.Command(Commands.CCMEX, drawing.Pick(0) + drawing.Pick(2) + drawing.Pick(1), d =>
            {
                for (int i = 0; i < 3; i++)
                {
                    d.Press("btn_selPolyline");
                    picked.Add(Options(d).Pl);
                }
            });
            Assert.Same(drawing[0], picked[0]);
            Assert.Same(drawing[2], picked[1]);
            // drawing[2] comes back as the same object, now Closed with three vertices, so
            // selecting changes the entity in place.
            Assert.True(picked[1].Closed);
            Assert.Equal(3, picked[1].NumberOfVertices);
            // The open polyline clears Pl and raises the only message, PlIsOpen.
            Assert.Null(picked[2]);
            Assert.Equal(new[] { Errors.PlIsOpen }, messages);
        }

        [Fact]
        public void EstMustBeAVertexOfThePolyline()
        {
            var picked = new List<Point3d>();
            // (150,150) is not a vertex, so EST keeps the default point and PtNotBelong is shown;
            // (200,100) is accepted.
            var messages = Harness.Command(Commands.CCMEX, drawing.Pick(0) + "150,150\n200,100\n", d =>
            {
                d.Press("btn_selPolyline");
                d.Press("btn_selEstPt");
                picked.Add(Options(d).PtEst);
                d.Press("btn_selEstPt");
                picked.Add(Options(d).PtEst);
            });
            Assert.Equal(new[] { new Point3d(), new Point3d(200, 100, 0) }, picked);
            Assert.Equal(new[] { Errors.PtNotBelong }, messages);
        }

        [Fact]
        public void PvMustBeAVertexNextToEst()
        {
            var picked = new List<Point3d>();
            // With EST at (200,100), (130,200) is two vertices away and refused, while its
            // neighbour (200,180) is kept.
            var messages = Harness.Command(Commands.CCMEX, drawing.Pick(0) + "200,100\n130,200\n200,180\n", d =>
            {
                d.Press("btn_selPolyline");
                d.Press("btn_selEstPt");
                d.Press("btn_selPV");
                picked.Add(Options(d).PtPV);
                d.Press("btn_selPV");
                picked.Add(Options(d).PtPV);
            });
            Assert.Equal(new[] { new Point3d(), new Point3d(200, 180, 0) }, picked);
            Assert.Equal(new[] { Errors.PVMustBeNextOrBefore }, messages);
        }

        [Fact]
        public void InsertDrawsTheConstructionTableOnceEstAndPvAreSet()
        {
            int tablesBeforePv = -1;
            // Labels are off, so no text is drawn. The first insert lacks PV and draws nothing,
            // and with only three points scripted it must not ask for an insertion point.
            var messages = Harness.Command(Commands.CCMEX, drawing.Pick(0) + "200,100\n200,180\n1000,-50\n", d =>
            {
                d.Field<CheckBox>("enableLabeled").Checked = false;
                d.Press("btn_selPolyline");
                d.Press("btn_selEstPt");
                d.Press("btn_InsertarCuadro");
                tablesBeforePv = Harness.Drawn<Table>().Count;
                d.Press("btn_selPV");
                d.Press("btn_InsertarCuadro");
            });
            Assert.Equal(new[] { Errors.PVPointsMissing }, messages);
            Assert.Equal(0, tablesBeforePv);
            // Rows run from E to P.V. round the polygon and close on side 4 to 1. The area,
            // 10,313.27, is the straight polygon's 7,800 plus the half disc of radius 40 beyond
            // the arc, 2,513.27.
            Harness.AssertTable(new Point3d(1000, -50, 0), 50,
                "TABULACION DE LEVANTAMIENTOS||||||",
                "LADO||RB|DIST.|VERT|PUNTOS|",
                "E|P.V.||||Y|X",
                "||||1|100.00|200.00",
                "1|2|N 0°00'00.00\" E|125.66|2|180.00|200.00",
                "2|3|N 74°03'16.57\" W|72.80|3|200.00|130.00",
                "3|4|S 16°41'57.28\" W|104.40|4|100.00|100.00",
                "4|1|N 90°00'00.00\" E|100.00|1|100.00|200.00",
                "ÁREA: 10,313.27 m2||||||");
            Assert.Empty(Harness.Drawn<DBText>());
        }

        [Fact]
        public void EachVertexIsLabeledWithItsTableNumber()
        {
            Harness.Command(Commands.CCMEX, drawing.Pick(0) + "200,180\n200,100\n0,0\n", d =>
            {
                // Numbering starts at 5. With EST at (200,180) and PV at (200,100) the walk runs
                // backward, so 5 to 8 follow in that order.
                d.Field<NumericUpDown>("fieldEst").Value = 5;
                d.Field<NumericUpDown>("fieldLabeledTextSize").Value = 20;
                d.Press("btn_selPolyline");
                d.Press("btn_selEstPt");
                d.Press("btn_selPV");
                d.Press("btn_InsertarCuadro");
            });
            List<DBText> labels = Harness.Drawn<DBText>();
            Assert.Equal(new[] { "5 (200,180,0)", "6 (200,100,0)", "7 (100,100,0)", "8 (130,200,0)" }, labels.Select(t => t.TextString + " " + t.Position));
            Assert.All(labels, t => Assert.Equal(20, t.Height));
            Assert.All(labels, t => Assert.Equal("C-ANOT-CC-VERT", t.Layer));
            Table table = Harness.Drawn<Table>().Single();
            // Rows 3 to 7 of column 4 hold the vertex numbers: row 3 is EST, and the last side
            // returns to 5.
            Assert.Equal(new[] { "5", "6", "7", "8", "5" }, Enumerable.Range(3, 5).Select(r => table.Cells[r, 4].TextString));
        }

        [Fact]
        public void TerminadoClosesTheDialog()
        {
            bool closed = false;
            Harness.Command(Commands.CCMEX, "", d =>
            {
                d.Press("btn_Close");
                // btn_Close has already disposed the dialog inside the callback.
                closed = d.IsDisposed;
            });
            Assert.True(closed);
        }

        [Fact]
        public void BoundingBoxDrawsTheClosedRectangleAndReturnsItsId()
        {
            // Corners at z 3 give a closed four-vertex polyline ordered (0,0), (0,5), (10,5),
            // (10,0). The id returned is that of the last polyline drawn.
            ObjectId id = Drawer.BoundingBox(new Point3d(0, 0, 3), new Point3d(10, 5, 3));
            Polyline box = Harness.Drawn<Polyline>().Last();
            Assert.Equal(box.ObjectId, id);
            Assert.True(box.Closed);
            Assert.Equal("(0,0) (0,5) (10,5) (10,0)", string.Join(" ", Enumerable.Range(0, box.NumberOfVertices).Select(i => box.GetPoint2dAt(i))));
        }
    }
}
