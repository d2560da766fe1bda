/*
 * Checks the rules under CCMEX without opening a dialog: the walk ProcessPolyline makes over the
 * test polyline, the bearing and azimuth texts, the refusal of EST and PV points, layer creation
 * and a failed draw. Harness.Run returns, in order, the messages shown while its action runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Rendarex.SelneLor.Control;
using Rendarex.SelneLor.Model;
using Rendarex.SelneLor.Model.CC;
using Rendarex.SelneLor.Resources;
using Rendarex.SelneLor.Runtime;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Las reglas en que descansan los trabajos de CCMEX.
    /// </summary>
    public class SelneLorRulesTests
    {
        readonly List<Entity> drawing = Harness.NewDrawing();

        [Theory]
        [InlineData(true, "N 0°00'00.00\" E|125.66|2", "N 74°03'16.57\" W|72.80|3", "S 16°41'57.28\" W|104.40|4", "N 90°00'00.00\" E|100.00|1")]
        [InlineData(false, "S 90°00'00.00\" W|100.00|2", "N 16°41'57.28\" E|104.40|3", "S 74°03'16.57\" E|72.80|4", "S 0°00'00.00\" W|125.66|1")]
        public void ProcessPolylineWalksFromEstInEitherDirectionWithTheArcLength(bool next, params string[] sides)
        {
            // The walk goes forward or backward from EST. VERT numbers follow walking order, so
            // going backward the first side, S 90° W, is numbered 2.
            var options = new CC_Options { Pl = (Polyline)drawing[0], PtEstIndex = 1, NextDirection = next, VertexStartIndex = 1, NumOfDecimals = 2 };
            List<CC_Row> rows = options.ProcessPolyline();
            // Columns 2 to 4 hold bearing, distance and vertex number, and the first row is EST
            // with only its number. The 125.66 side is half a circle on an 80-unit chord, π × 40,
            // not the chord.
            Assert.Equal(new[] { "||1" }.Concat(sides), rows.Select(r => string.Join("|", r.Data.Skip(2).Take(3))));
        }

        [Theory]
        [InlineData(45, "N 45°00'00.00\" E", "45°00'00.00\"")]
        [InlineData(120.5, "S 59°30'00.00\" E", "120°30'00.00\"")]
        [InlineData(250.25, "S 70°15'00.00\" W", "250°15'00.00\"")]
        [InlineData(315.5, "N 44°30'00.00\" W", "315°30'00.00\"")]
        [InlineData(45.9999999, "N 46°00'00.00\" E", "46°00'00.00\"")]
        public void BearingAndAzimuthFromTheAngle(double azimuth, string rumbo, string azimut)
        {
            // Vector2d.Angle runs counterclockwise from +X, so (sin a, cos a) turns an azimuth,
            // measured clockwise from north, into that angle. For example, 120.5 reads S 59°30' E
            // because 180 − 120.5 = 59.5.
            double angle = new Vector2d(Math.Sin(azimuth * Math.PI / 180), Math.Cos(azimuth * Math.PI / 180)).Angle;
            Assert.Equal(rumbo, AcadUnitConvertor.GetRumbo(angle));
            // In the last case 45.9999999° is 45°59'59.9996", which rounds at two decimals and
            // carries up to 46°00'00.00".
            Assert.Equal(azimut, AcadUnitConvertor.GetAzimut(angle));
        }

        [Fact]
        public void EstAndPvRefusalsSayWhyAndGiveTheDefaultPoint()
        {
            var options = new CC_Options { Pl = (Polyline)drawing[0] };
            Point3d a = new Point3d(200, 100, 0), b = new Point3d(200, 180, 0);
            var results = new List<object>();
            var messages = Harness.Run("", () =>
            {
                // IsValid fails with neither point set. A PV before any EST, a PV equal to EST and
                // an EST equal to PV are each refused with their own message and give the default
                // Point3d.
                results.Add(options.IsValid());
                results.Add(options.ValidatePV(b));
                options.PtEst = a;
                results.Add(options.ValidatePV(a));
                options.PtPV = b;
                results.Add(options.ValidateEst(b));
            });
            Assert.Equal(new object[] { false, new Point3d(), new Point3d(), new Point3d() }, results);
            Assert.Equal(new[] { Errors.BothPointsMissing, Errors.SelFirstPtEst, Errors.PtDefinedAsEST, Errors.PtDefinedAsPV }, messages);
        }

        [Fact]
        public void ALayerIsMadeOnceAndAnInvalidNameIsRefused()
        {
            var first = new AutoCADLayer("C-ANOT-CUADRO-CONST", App_Constants.LAYER_CC_TABLE_COLOR);
            var again = new AutoCADLayer("C-ANOT-CUADRO-CONST", App_Constants.LAYER_CC_TXT_COLOR);
            // The '<' and '>' characters are not allowed in AutoCAD layer names. The failure is
            // wrapped: CreateLayer outside, LayerName inside.
            var error = Assert.Throws<Exception>(() => new AutoCADLayer("CUADRO<1>", App_Constants.LAYER_CC_TABLE_COLOR));

            // The second call, with another colour, reuses the layer; the listing then holds only
            // layer 0 and this one, with one colour.
            Assert.Equal(first.Id, again.Id);
            Assert.Equal(Errors.CreateLayer, error.Message);
            Assert.Equal(Errors.LayerName, error.InnerException.Message);
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var layers = ((LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead)).Cast<ObjectId>().Select(id => (LayerTableRecord)tr.GetObject(id, OpenMode.ForRead));
                Assert.Equal(new[] { "0 ByAci 7", "C-ANOT-CUADRO-CONST ByAci 4" }, layers.Select(l => l.Name + " " + l.Color));
            }
        }

        [Fact]
        public void AFailedDrawLeavesTheDrawingAsItWas()
        {
            // A null second argument makes the draw throw, and no text may remain in the drawing
            // afterwards.
            Assert.Throws<NullReferenceException>(() => Drawer.Entity(new DBText { TextString = "A" }, null));
            Assert.Empty(Harness.Drawn<DBText>());
        }
    }
}
