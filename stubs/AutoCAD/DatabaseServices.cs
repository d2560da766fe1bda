// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.DatabaseServices): a drawing kept in memory.
// Model space and the layer table hold what transactions commit; an aborted transaction adds nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite, ForNotify }
    public enum SegmentType { Line, Arc, Coincident, Point, Empty }
    public enum CellAlignment { TopLeft = 1, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    public struct Handle
    {
        public Handle(long value) { Value = value; }
        public long Value { get; }
        public override string ToString() { return Value.ToString("X"); }
    }

    public struct ObjectId
    {
        internal readonly DBObject Target;
        internal ObjectId(DBObject target) { Target = target; }
        public static ObjectId Null { get { return new ObjectId(); } }
        public bool IsNull { get { return Target == null; } }
    }

    public class ObjectIdCollection
    {
        readonly List<ObjectId> ids = new List<ObjectId>();
        public int Count { get { return ids.Count; } }
        public ObjectId this[int index] { get { return ids[index]; } }
        public int Add(ObjectId id) { ids.Add(id); return ids.Count - 1; }
    }

    public abstract class DBObject : IDisposable
    {
        internal DBObject Owner;
        internal readonly List<DBObject> Items = new List<DBObject>();
        public ObjectId ObjectId { get { return new ObjectId(this); } }
        public Handle Handle { get; internal set; }
        public void Dispose() { }
        internal IEnumerator ItemIds() { return Items.Select(o => (object)o.ObjectId).GetEnumerator(); }
    }

    public abstract class Entity : DBObject
    {
        public string Layer { get; set; } = "0";
    }

    public class BlockTableRecord : DBObject, IEnumerable
    {
        public const string ModelSpace = "*Model_Space";
        /// <summary>
        /// Only the owner is set here. The entity joins model space and gets its handle at Commit,
        /// and only if AddNewlyCreatedDBObject was called with true; AutoCAD adds it to the drawing
        /// and gives it a handle right away.
        /// </summary>
        public ObjectId AppendEntity(Entity entity) { entity.Owner = this; return entity.ObjectId; }
        public IEnumerator GetEnumerator() { return ItemIds(); }
    }

    public class LayerTableRecord : DBObject
    {
        public string Name { get; set; }
        public Color Color { get; set; }
    }

    public class LayerTable : DBObject, IEnumerable
    {
        LayerTableRecord Find(string name)
        {
            return Items.Cast<LayerTableRecord>().FirstOrDefault(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public bool Has(string name) { return Find(name) != null; }
        /// <summary>
        /// A name that is not in the table gives a NullReferenceException here, where AutoCAD
        /// throws its own key-not-found error.
        /// </summary>
        public ObjectId this[string name] { get { return Find(name).ObjectId; } }
        /// <summary>
        /// No duplicate name is rejected here, unlike AutoCAD, and the record is listed only after
        /// Commit.
        /// </summary>
        public ObjectId Add(LayerTableRecord record) { record.Owner = this; return record.ObjectId; }
        public IEnumerator GetEnumerator() { return ItemIds(); }
    }

    public static class SymbolUtilityServices
    {
        public static ObjectId GetBlockModelSpaceId(Database database) { return database.ModelSpace.ObjectId; }
    }

    public class Database
    {
        long handseed = 0x10;
        internal readonly BlockTableRecord ModelSpace = new BlockTableRecord();
        readonly LayerTable layers = new LayerTable();

        public Database()
        {
            TransactionManager = new TransactionManager(this);
            ModelSpace.Handle = NextHandle();
            layers.Handle = NextHandle();
            using (Transaction tr = TransactionManager.StartTransaction())
            {
                var zero = new LayerTableRecord { Name = "0", Color = Color.FromColorIndex(ColorMethod.ByAci, 7) };
                layers.Add(zero);
                tr.AddNewlyCreatedDBObject(zero, true);
                tr.Commit();
            }
        }

        public double Textsize { get; set; } = 2.5;
        /// <summary>
        /// Starts as ObjectId.Null here, whereas a new AutoCAD drawing points to its Standard table
        /// style.
        /// </summary>
        public ObjectId Tablestyle { get; set; }
        public ObjectId LayerTableId { get { return layers.ObjectId; } }
        public TransactionManager TransactionManager { get; }
        internal Handle NextHandle() { return new Handle(handseed++); }
    }

    public class TransactionManager
    {
        readonly Database database;
        internal TransactionManager(Database database) { this.database = database; }
        public Transaction StartTransaction() { return new Transaction(database); }
    }

    public class Transaction : IDisposable
    {
        readonly Database database;
        readonly List<DBObject> created = new List<DBObject>();
        bool ended;

        internal Transaction(Database database) { this.database = database; }

        /// <summary>
        /// The mode is ignored, so an object opened ForRead can still be changed here; AutoCAD
        /// refuses changes to an object that is not open for write.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            if (id.IsNull) throw new ArgumentNullException(nameof(id));
            return id.Target;
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (add) created.Add(obj);
        }

        /// <summary>Adds the objects made in this transaction to their owners, in order.</summary>
        public void Commit()
        {
            foreach (DBObject obj in created)
            {
                obj.Handle = database.NextHandle();
                obj.Owner.Items.Add(obj);
            }
            created.Clear();
            ended = true;
        }

        /// <summary>
        /// Only the new objects are dropped here. Changes made to existing objects stay, unlike
        /// AutoCAD, which rolls them back.
        /// </summary>
        public void Abort()
        {
            created.Clear();
            ended = true;
        }

        public void Dispose()
        {
            if (!ended) Abort();
        }
    }

    public class Polyline : Entity
    {
        readonly List<Point2d> points = new List<Point2d>();
        readonly List<double> bulges = new List<double>();

        public bool Closed { get; set; }
        public int NumberOfVertices { get { return points.Count; } }

        /// <summary>
        /// Start and end widths are ignored here; AutoCAD stores them per vertex.
        /// </summary>
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            points.Insert(index, pt);
            bulges.Insert(index, bulge);
        }

        public void RemoveVertexAt(int index)
        {
            points.RemoveAt(index);
            bulges.RemoveAt(index);
        }

        public Point2d GetPoint2dAt(int index) { return points[index]; }
        public Point3d GetPoint3dAt(int index) { return new Point3d(points[index].X, points[index].Y, 0); }
        public double GetBulgeAt(int index) { return bulges[index]; }

        Point2d End(int index) { return points[(index + 1) % points.Count]; }
        double Chord(int index) { return new LineSegment2d(points[index], End(index)).Length; }

        /// <summary>Segment i runs from vertex i to the next; the last one only when Closed.</summary>
        public SegmentType GetSegmentType(int index)
        {
            if (index < 0 || index >= points.Count - (Closed ? 0 : 1)) return SegmentType.Empty;
            if (Chord(index) == 0) return SegmentType.Coincident;
            return bulges[index] != 0 ? SegmentType.Arc : SegmentType.Line;
        }

        /// <summary>The bulge is tan(θ/4) of the included angle θ; positive turns counter-clockwise.</summary>
        public CircularArc2d GetArcSegment2dAt(int index)
        {
            double b = bulges[index], c = Chord(index);
            double radius = c * (1 + b * b) / (4 * Math.Abs(b));
            double offset = Math.Sign(b) * (radius - Math.Abs(b) * c / 2);
            Point2d p0 = points[index], p1 = End(index);
            return new CircularArc2d(new Point2d((p0.X + p1.X) / 2 - (p1.Y - p0.Y) / c * offset, (p0.Y + p1.Y) / 2 + (p1.X - p0.X) / c * offset), radius);
        }

        /// <summary>Length of segment i: the arc length for an arc side.</summary>
        internal double SegmentLength(int index)
        {
            if (GetSegmentType(index) != SegmentType.Arc) return Chord(index);
            return 4 * Math.Atan(Math.Abs(bulges[index])) * GetArcSegment2dAt(index).Radius;
        }

        /// <summary>Area enclosed as if closed, arc sides included.</summary>
        public double Area
        {
            get
            {
                double area = 0;
                for (int i = 0; i < points.Count; i++)
                {
                    Point2d p0 = points[i], p1 = End(i);
                    area += (p0.X * p1.Y - p1.X * p0.Y) / 2;
                    if (GetSegmentType(i) == SegmentType.Arc)
                    {
                        double angle = 4 * Math.Atan(Math.Abs(bulges[i])), r = GetArcSegment2dAt(i).Radius;
                        area += Math.Sign(bulges[i]) * r * r / 2 * (angle - Math.Sin(angle));
                    }
                }
                return Math.Abs(area);
            }
        }
    }

    public class DBText : Entity
    {
        public Point3d Position { get; set; }
        public double Height { get; set; }
        public string TextString { get; set; }
    }

    public class Cell
    {
        public string TextString { get; set; } = "";
        public double? TextHeight { get; set; }
        public CellAlignment? Alignment { get; set; }
    }

    public class Row { public double Height { get; set; } }
    public class Column { public double Width { get; set; } }
    public class RowsCollection : Collection<Row> { }
    public class ColumnsCollection : Collection<Column> { }

    public class CellRange
    {
        readonly Table table;
        CellRange(Table table, int topRow, int leftColumn, int bottomRow, int rightColumn)
        {
            this.table = table;
            TopRow = topRow;
            LeftColumn = leftColumn;
            BottomRow = bottomRow;
            RightColumn = rightColumn;
        }

        public int TopRow { get; }
        public int LeftColumn { get; }
        public int BottomRow { get; }
        public int RightColumn { get; }
        public Cell this[int row, int column] { get { return table.CellAt(row, column); } }

        public static CellRange Create(Table table, int topRow, int leftColumn, int bottomRow, int rightColumn)
        {
            return new CellRange(table, topRow, leftColumn, bottomRow, rightColumn);
        }
    }

    public class Table : Entity
    {
        Cell[,] cells = new Cell[0, 0];

        public Point3d Position { get; set; }
        public RowsCollection Rows { get; } = new RowsCollection();
        public ColumnsCollection Columns { get; } = new ColumnsCollection();
        public List<CellRange> MergedRanges { get; } = new List<CellRange>();
        public CellRange Cells { get { return CellRange.Create(this, 0, 0, Rows.Count - 1, Columns.Count - 1); } }

        internal Cell CellAt(int row, int column) { return cells[row, column]; }

        public void SetSize(int numRows, int numColumns)
        {
            cells = new Cell[numRows, numColumns];
            Rows.Clear();
            Columns.Clear();
            for (int r = 0; r < numRows; r++) Rows.Add(new Row());
            for (int c = 0; c < numColumns; c++) Columns.Add(new Column());
            for (int r = 0; r < numRows; r++)
                for (int c = 0; c < numColumns; c++)
                    cells[r, c] = new Cell();
        }

        public void SetRowHeight(double height)
        {
            foreach (Row row in Rows) row.Height = height;
        }

        public void MergeCells(CellRange range) { MergedRanges.Add(range); }

        /// <summary>
        /// Does nothing here; AutoCAD recomputes the table's layout.
        /// </summary>
        public void GenerateLayout() { }
    }
}
