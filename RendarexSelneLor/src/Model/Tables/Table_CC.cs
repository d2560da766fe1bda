using Autodesk.AutoCAD.DatabaseServices;
using Rendarex.SelneLor.Model.CC;

namespace Rendarex.SelneLor.Model.Tables
{
    /// <summary>
    /// Cuadro de construcción: título, dos renglones de encabezado, un renglón por cada renglón de
    /// CC_Options.ProcessPolyline y el área.
    /// </summary>
    public class Table_CC : AutoCADTable
    {
        public Table_CC(CC_Options options) : base(Build(options), options.TextSize)
        {
        }

        static Table Build(CC_Options options)
        {
            Table data = new Table(CC_Res.Title);
            string[] header = { CC_Res.Column_Lado, "", options.IsAzimuth ? CC_Res.Column_Azimut : CC_Res.Column_Rumbo, CC_Res.Column_Distance, CC_Res.Column_Vertex, CC_Res.Column_Coords, "" };

            data.AddHeader(header, new double[] { 4, 4, 14, 10, 4, 11, 11 }, options.TextSize);
            //SubColumn_X dice "Y" y SubColumn_Y dice "X": cada uno va sobre la coordenada que nombra su texto.
            data.AddRow(CC_Res.SubColumn_Est, CC_Res.SubColumn_PV, "", "", "", CC_Res.SubColumn_X, CC_Res.SubColumn_Y);
            foreach (CC_Row row in options.ProcessPolyline())
                data.AddRow(row.Data);
            data.AddRow(options.AreaFormatted, "", "", "", "", "", "");
            return data;
        }

        /// <summary>
        /// Además del título une LADO, el encabezado de Y y X, los encabezados de dos renglones y el renglón del área.
        /// </summary>
        public override void SetCellRange()
        {
            base.SetCellRange();
            int area = Data.RowCount;
            int[][] ranges = { new[] { 1, 0, 1, 1 }, new[] { 1, 2, 2, 2 }, new[] { 1, 3, 2, 3 }, new[] { 1, 4, 2, 4 }, new[] { 1, 5, 1, 6 }, new[] { area, 0, area, 6 } };

            foreach (int[] r in ranges)
                EntTable.MergeCells(CellRange.Create(EntTable, r[0], r[1], r[2], r[3]));
        }
    }
}
