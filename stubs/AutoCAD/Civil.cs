// Stand-in for the Civil 3D .NET API (Autodesk.Civil.DatabaseServices): an alignment made of
// tangents and circular curves, built from a path whose bulges mark the curves.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class AlignmentEntity
    {
        internal Point2d Start, End;
        internal double Station, Span;
    }

    public class AlignmentLine : AlignmentEntity
    {
        public Point2d StartPoint { get { return Start; } }
        public Point2d EndPoint { get { return End; } }
        public double StartStation { get { return Station; } }
        public double Length { get { return Span; } }
    }

    public class AlignmentArc : AlignmentEntity
    {
        public Point2d StartPoint { get { return Start; } }
        public Point2d EndPoint { get { return End; } }
        public double StartStation { get { return Station; } }
        public double Length { get { return Span; } }
        public double Radius { get; internal set; }
    }

    public class AlignmentEntityCollection
    {
        internal readonly List<AlignmentEntity> Items = new List<AlignmentEntity>();
        public int Count { get { return Items.Count; } }
        public AlignmentEntity GetEntityByOrder(int index) { return Items[index]; }
    }

    public class Alignment : Entity
    {
        /// <summary>Stand-in only: the host builds the alignment from an open path in its drawing file.</summary>
        public Alignment(double startingStation, Polyline path)
        {
            StartingStation = EndingStation = startingStation;
            for (int i = 0; i < path.NumberOfVertices - 1; i++)
            {
                bool curve = path.GetSegmentType(i) == SegmentType.Arc;
                // Only AlignmentLine and AlignmentArc are ever built here, while a Civil 3D
                // alignment can also hold spirals and combined entities such as AlignmentSCS.
                AlignmentEntity entity = curve ? new AlignmentArc { Radius = path.GetArcSegment2dAt(i).Radius } : (AlignmentEntity)new AlignmentLine();
                entity.Start = path.GetPoint2dAt(i);
                entity.End = path.GetPoint2dAt(i + 1);
                entity.Station = EndingStation;
                entity.Span = path.SegmentLength(i);
                EndingStation += entity.Span;
                Entities.Items.Add(entity);
            }
        }

        public AlignmentEntityCollection Entities { get; } = new AlignmentEntityCollection();
        public double StartingStation { get; }
        public double EndingStation { get; }
        public double Length { get { return EndingStation - StartingStation; } }
    }
}
