using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Rendarex.SelneLor.Civil.Resources;
using Rendarex.SelneLor.Model;
using Rendarex.SelneLor.Model.CC;

namespace Rendarex.SelneLor.Civil.Model.Tables
{
    /// <summary>
    /// Cuadro de construcción de un alineamiento: un renglón por punto de su geometría, en orden de estación.
    /// </summary>
    public class Table_CC_Aligment : AutoCADTable
    {
        public Table_CC_Aligment(CC_Aligment_Options options) : base(Build(options), options.TextSize)
        {
        }

        static Table Build(CC_Aligment_Options options)
        {
            Table data = new Table(CCAlignment_Res.Title);
            string[] header = { CCAlignment_Res.Column_Point, CCAlignment_Res.Column_Station, options.IsAzimuth ? CCAlignment_Res.Column_Azimut : CCAlignment_Res.Column_Rumbo, CCAlignment_Res.Column_Distance, CCAlignment_Res.Column_Y, CCAlignment_Res.Column_X };

            data.AddHeader(header, new double[] { 4, 8, 14, 10, 11, 11 }, options.TextSize);
            foreach (CC_Aligment_Row row in ProcessAlignment(options))
                data.AddRow(row.Data);
            return data;
        }

        //Un tramo del alineamiento (tangente o curva).
        static (Point2d Start, Point2d End, double Station, double Length, bool IsCurve) Segment(AlignmentEntity ent)
        {
            AlignmentArc arc = ent as AlignmentArc;
            if (arc != null)
                return (arc.StartPoint, arc.EndPoint, arc.StartStation, arc.Length, true);

            AlignmentLine line = (AlignmentLine)ent;
            return (line.StartPoint, line.EndPoint, line.StartStation, line.Length, false);
        }

        /// <summary>
        /// El punto i es el inicio del tramo i, y el último el fin del último tramo. El primero y el último
        /// son PST; donde empieza una curva PC, donde termina PT, y entre dos tangentes PI. Rumbo y
        /// distancia van desde el punto anterior; en una curva la distancia es su longitud.
        /// </summary>
        public static List<CC_Aligment_Row> ProcessAlignment(CC_Aligment_Options options)
        {
            List<CC_Aligment_Row> rows = new List<CC_Aligment_Row>();
            int count = options.Axi.Entities.Count;

            for (int i = 0; i <= count; i++)
            {
                var before = i > 0 ? Segment(options.Axi.Entities.GetEntityByOrder(i - 1)) : default;
                var after = i < count ? Segment(options.Axi.Entities.GetEntityByOrder(i)) : default;
                Point2d pt = i < count ? after.Start : before.End;
                CC_Aligment_Row row = new CC_Aligment_Row
                {
                    Type = i == 0 || i == count ? StationType.PST : after.IsCurve ? StationType.PC : before.IsCurve ? StationType.PT : StationType.PI,
                    Station = i < count ? after.Station : before.Station + before.Length,
                    UseAzimuth = options.IsAzimuth,
                    NumOfDecimals = options.NumOfDecimals,
                    X = pt.X,
                    Y = pt.Y,
                    Parent = options.Axi
                };

                if (i > 0)
                {
                    CC_Options.ExtractFromLineSegment(ref row, pt, before.Start);
                    row.Distancia = before.Length;
                }
                rows.Add(row);
            }
            return rows;
        }
    }
}
