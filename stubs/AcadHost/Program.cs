// Stand-in for the host program (AutoCAD / Civil 3D): a console that loads a drawing from a plain
// text file, loads add-ins, registers their [CommandMethod]s and runs the commands typed on standard
// input, one a line. At QUIT or the end of the input it lists the drawing.
//
// Drawing file: "#" starts a comment; "polyline", "polyline closed" or "alignment START_STATION"
// starts an entity, and each following line "x,y [bulge]" adds a vertex to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil.DatabaseServices;

namespace AcadHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("uso: AcadHost.exe DIBUJO.txt [COMPLEMENTO.dll ...]");
                return 2;
            }
            // As the host does, an error in a dialog's handler is reported and the dialog stays open.
            System.Windows.Forms.Application.ThreadException += (sender, e) => Console.WriteLine("Error: " + e.Exception.Message);
            foreach (Entity entity in Load(args[0]))
                Console.WriteLine("Cargado: " + entity.Handle + " " + entity.GetType().Name);

            var commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (string addIn in args.Skip(1))
                foreach (Type type in Assembly.LoadFrom(addIn).GetTypes())
                    foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance))
                        foreach (CommandMethodAttribute attribute in method.GetCustomAttributes<CommandMethodAttribute>())
                            commands[attribute.GlobalName] = method;

            while (true)
            {
                Console.Write("Comando: ");
                string line = Console.ReadLine();
                if (Console.IsInputRedirected) Console.WriteLine(line);
                if (line == null || line.Trim().Equals("QUIT", StringComparison.OrdinalIgnoreCase)) break;
                MethodInfo command;
                if (line.Trim() == "") continue;
                if (!commands.TryGetValue(line.Trim(), out command))
                {
                    Console.WriteLine("Comando desconocido: " + line.Trim());
                    continue;
                }
                try
                {
                    // A new instance is made for every call, so instance fields of a command class
                    // do not carry over from one command to the next; AutoCAD keeps one instance
                    // per document and reuses it.
                    command.Invoke(command.IsStatic ? null : Activator.CreateInstance(command.DeclaringType), null);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine("Error en " + line.Trim() + ": " + e.InnerException.Message);
                }
            }
            Print(Console.Out);
            return 0;
        }

        static double Number(string text) { return double.Parse(text, CultureInfo.InvariantCulture); }

        /// <summary>Adds the entities of a drawing file to the active drawing's model space.</summary>
        public static List<Entity> Load(string path)
        {
            var blocks = new List<Tuple<string[], Polyline>>();
            foreach (string raw in File.ReadAllLines(path))
            {
                string[] words = raw.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words[0] == "polyline" || words[0] == "alignment")
                {
                    blocks.Add(Tuple.Create(words, new Polyline { Closed = words.Contains("closed") }));
                    continue;
                }
                string[] xy = words[0].Split(',');
                Polyline pl = blocks.Last().Item2;
                pl.AddVertexAt(pl.NumberOfVertices, new Point2d(Number(xy[0]), Number(xy[1])), words.Length > 1 ? Number(words[1]) : 0, 0, 0);
            }
            List<Entity> entities = blocks.Select(b => b.Item1[0] == "alignment" ? new Alignment(Number(b.Item1[1]), b.Item2) : (Entity)b.Item2).ToList();

            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var modelSpace = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForWrite);
                foreach (Entity entity in entities)
                {
                    modelSpace.AppendEntity(entity);
                    tr.AddNewlyCreatedDBObject(entity, true);
                }
                tr.Commit();
            }
            return entities;
        }

        static string Describe(Entity entity)
        {
            var pl = entity as Polyline;
            var table = entity as Table;
            var text = entity as DBText;
            var alignment = entity as Alignment;
            if (pl != null)
                return (pl.Closed ? "cerrada" : "abierta") + string.Concat(Enumerable.Range(0, pl.NumberOfVertices).Select(i =>
                    " " + pl.GetPoint2dAt(i) + (pl.GetBulgeAt(i) != 0 ? FormattableString.Invariant($" b={pl.GetBulgeAt(i)}") : "")));
            if (text != null)
                return FormattableString.Invariant($"en {text.Position}, altura {text.Height}: \"{text.TextString}\"");
            if (alignment != null)
                return FormattableString.Invariant($"estaciones {alignment.StartingStation} a {alignment.EndingStation}, {alignment.Entities.Count} tramos");
            if (table == null)
                return "";
            string rows = string.Concat(Enumerable.Range(0, table.Rows.Count).Select(r => Environment.NewLine + "    |" +
                string.Concat(Enumerable.Range(0, table.Columns.Count).Select(c => " " + table.Cells[r, c].TextString + " |"))));
            string merged = string.Concat(table.MergedRanges.Select(m => $" ({m.TopRow},{m.LeftColumn})-({m.BottomRow},{m.RightColumn})"));
            return FormattableString.Invariant($"en {table.Position}, {table.Rows.Count}x{table.Columns.Count}, texto {table.Cells[0, 0].TextHeight}, celdas unidas:{merged}{rows}");
        }

        /// <summary>Lists every entity of model space and every layer.</summary>
        public static void Print(TextWriter output)
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                output.WriteLine("Dibujo:");
                foreach (ObjectId id in (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead))
                {
                    var entity = (Entity)tr.GetObject(id, OpenMode.ForRead);
                    output.WriteLine("  " + entity.Handle + " " + entity.GetType().Name + " capa " + entity.Layer + ": " + Describe(entity));
                }
                output.WriteLine("Capas:");
                foreach (ObjectId id in (LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead))
                {
                    var layer = (LayerTableRecord)tr.GetObject(id, OpenMode.ForRead);
                    output.WriteLine("  " + layer.Name + " color " + layer.Color);
                }
            }
        }
    }
}
