/*
 * Drives the CCALIMEX and CCMEX commands through Harness, which feeds a scripted input string to
 * the command's prompts and passes the opened dialog to a callback. The tests then check the
 * dialog's state, the table drawn and the alignment rows. xUnit creates one instance per test, so
 * the drawing list is built anew for each. The last two tests call Table_CC_Aligment and
 * CC_Aligment_Row directly to pin the point-type and station rules.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Rendarex.SelneLor.Civil.Model;
using Rendarex.SelneLor.Civil.Model.Tables;
using Rendarex.SelneLor.Civil.Runtime;
using Rendarex.SelneLor.Civil.View;
using Rendarex.SelneLor.View;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Los trabajos de CCALIMEX y CCMEX en el complemento de Civil 3D, y sus reglas.
    /// </summary>
    public class CivilTests
    {
        readonly List<Entity> drawing = Harness.NewDrawing();

        [Fact]
        public void CcalimexOpensTheAlignmentDialogAndTerminadoClosesIt()
        {
            Form dialog = null;
            Harness.Command(Commands.CCALIMEX, "", d =>
            {
                dialog = d;
                d.Press("btn_Close");
            });
            Assert.Equal("Cuadro de Construcción de Alineamiento", dialog.Text);
            Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
        }

        [Fact]
        public void OnlyAnAlignmentIsAcceptedAndACancelledPickClearsIt()
        {
            var picked = new List<Alignment>();
            // The first press turns down drawing[1] and ends up with drawing[3], an alignment. The
            // second press gets only Enter, which clears Axi back to null.
            Harness.Command(Commands.CCALIMEX, drawing.Pick(1) + drawing.Pick(3) + "\n", d =>
            {
                d.Press("btn_selPolyline");
                picked.Add(((CC_Aligment_Dialog)d).CurrentOptions.Axi);
                d.Press("btn_selPolyline");
                picked.Add(((CC_Aligment_Dialog)d).CurrentOptions.Axi);
            });
            Assert.Equal(new[] { drawing[3], null }, picked);
        }

        [Fact]
        public void InsertDrawsTheAlignmentTableOnceAnAlignmentIsSelected()
        {
            int tablesBeforeSelection = -1;
            // The insert pressed before any selection must throw and draw no table. The script
            // carries a point ahead of the pick for that attempt.
            Harness.Command(Commands.CCALIMEX, "0,-500\n" + drawing.Pick(3) + "0,-500\n", d =>
            {
                // With index 1 the table shows azimuths under "Az", as the expected rows show,
                // with 3 decimals and text height 20.
                d.Field<ComboBox>("listRumboAzi").SelectedIndex = 1;
                d.Field<NumericUpDown>("fieldDecimalPoint").Value = 3;
                d.Field<NumericUpDown>("fieldTextSize").Value = 20;
                Assert.ThrowsAny<System.Exception>(() => d.Press("btn_InsertarCuadro"));
                tablesBeforeSelection = Harness.Drawn<Table>().Count;
                d.Press("btn_selPolyline");
                d.Press("btn_InsertarCuadro");
            });
            Assert.Equal(0, tablesBeforeSelection);
            // Stations add each side's distance: 1+200.000 plus 125.664 gives 1+325.664 at PT.
            // That distance is the arc's length, while Y moves only from 400 to 480.
            Harness.AssertTable(new Point3d(0, -500, 0), 20,
                "CUADRO DE CONSTRUCCIÓN DEL ALINEAMIENTO|||||",
                "PUNTO|ESTACIÓN|Az|DIST.|Y|X",
                "PST|1+000.000|||300.000|0.000",
                "PI|1+100.000|0°00'00.00\"|100.000|400.000|0.000",
                "PC|1+200.000|90°00'00.00\"|100.000|400.000|100.000",
                "PT|1+325.664|0°00'00.00\"|125.664|480.000|100.000",
                "PST|1+425.664|270°00'00.00\"|100.000|480.000|0.000");
        }

        [Fact]
        public void CcmexOpensThePolylineDialog()
        {
            Form dialog = null;
            Harness.Command(Commands.CCMEX, "", d => dialog = d);
            Assert.IsType<CC_Dialog>(dialog);
        }

        [Fact]
        public void PointTypesFollowTheTangentsAndCurvesAroundThem()
        {
            var path = new Polyline();
            // Each vertex is given as x, y, bulge. Bulge 1 makes a half circle from (0,0) to
            // (0,20), and 0.5 gives an arc from (60,20) to (90,20).
            foreach (double[] v in new[] { new[] { 0, 0, 1.0 }, new[] { 0, 20, 0.0 }, new[] { 30, 20, 0.0 }, new[] { 60, 20, 0.5 }, new[] { 90, 20, 0.0 } })
                path.AddVertexAt(path.NumberOfVertices, new Point2d(v[0], v[1]), v[2], 0, 0);
            var rows = Table_CC_Aligment.ProcessAlignment(new CC_Aligment_Options { Axi = new Alignment(0, path), NumOfDecimals = 2 });
            // Vertex 1 ends the half circle (PT), vertex 2 joins two straight sides (PI) and
            // vertex 3 starts the arc (PC). Both ends are PST even though arcs touch them.
            Assert.Equal("PST PT PI PC PST", string.Join(" ", rows.Select(r => r.Type)));
        }

        [Theory]
        [InlineData(0, 2, "0+000.00")]
        [InlineData(120, 2, "0+120.00")]
        [InlineData(1999.996, 2, "2+000.00")]
        [InlineData(1325.6637, 3, "1+325.664")]
        public void TheStationIsWrittenAsCivilWritesIt(double station, int decimals, string text)
        {
            // 1999.996 rounds to 2000.00 at two decimals, so the carry moves into the thousands
            // part: 2+000.00, not 1+1000.00.
            Assert.Equal(text, new CC_Aligment_Row { Station = station, NumOfDecimals = decimals }.StationText);
        }
    }
}
