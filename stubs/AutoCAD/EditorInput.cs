// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.EditorInput): the command line is the console.
// A prompt prints its message and reads one line from Console.In: a point as x,y or x,y,z, an entity
// as its handle; an empty line (or the end of the input) cancels.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { OK, None, Cancel, Error }

    public abstract class PromptOptions
    {
        protected PromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public bool AllowNone { get; set; }
    }

    public class PromptPointOptions : PromptOptions
    {
        public PromptPointOptions(string message) : base(message) { }
    }

    public class PromptEntityOptions : PromptOptions
    {
        /// <summary>
        /// Classes are accepted here even when SetRejectMessage has not been called first; AutoCAD
        /// throws if AddAllowedClass comes before it.
        /// </summary>
        internal readonly List<Tuple<Type, bool>> Allowed = new List<Tuple<Type, bool>>();
        internal string RejectMessage = "";

        public PromptEntityOptions(string message) : base(message) { }
        public void SetRejectMessage(string message) { RejectMessage = message; }
        public void AddAllowedClass(Type type, bool exactMatch) { Allowed.Add(Tuple.Create(type, exactMatch)); }
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status) { Status = status; }
        public PromptStatus Status { get; }
    }

    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, Point3d value) : base(status) { Value = value; }
        public Point3d Value { get; }
    }

    public class PromptEntityResult : PromptResult
    {
        internal PromptEntityResult(PromptStatus status, ObjectId id) : base(status) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public sealed class EditorUserInteraction : IDisposable
    {
        /// <summary>
        /// End and Dispose do nothing here; in AutoCAD they show again the modal dialog that
        /// StartUserInteraction hid.
        /// </summary>
        public void End() { }
        public void Dispose() { }
    }

    public class Editor
    {
        readonly Document document;
        internal Editor(Document document) { this.document = document; }

        /// <summary>The answer to one prompt; null when the user gives none.</summary>
        static string Ask(PromptOptions options)
        {
            Console.Write(options.Message + ": ");
            string line = Console.In.ReadLine();
            if (Console.IsInputRedirected) Console.WriteLine(line);
            return string.IsNullOrWhiteSpace(line) ? null : line.Trim();
        }

        static PromptStatus Empty(PromptOptions options) { return options.AllowNone ? PromptStatus.None : PromptStatus.Cancel; }

        public PromptPointResult GetPoint(PromptPointOptions options)
        {
            while (true)
            {
                string line = Ask(options);
                if (line == null) return new PromptPointResult(Empty(options), new Point3d());
                double[] xyz = new double[3];
                string[] parts = line.Split(',');
                if (parts.Length >= 2 && parts.Length <= 3 && parts.Select((p, i) => double.TryParse(p, NumberStyles.Float, CultureInfo.InvariantCulture, out xyz[i])).All(ok => ok))
                    return new PromptPointResult(PromptStatus.OK, new Point3d(xyz[0], xyz[1], xyz[2]));
                Console.WriteLine("Se requiere un punto (x,y o x,y,z).");
            }
        }

        /// <summary>
        /// The entity is named here by its handle instead of being picked on screen, and the result
        /// has no picked point.
        /// </summary>
        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                string line = Ask(options);
                if (line == null) return new PromptEntityResult(Empty(options), ObjectId.Null);
                Entity entity = document.Database.ModelSpace.Items.OfType<Entity>().FirstOrDefault(e => string.Equals(e.Handle.ToString(), line, StringComparison.OrdinalIgnoreCase));
                if (entity == null)
                    Console.WriteLine("No hay una entidad con ese identificador.");
                else if (options.Allowed.Count > 0 && !options.Allowed.Any(a => a.Item2 ? a.Item1 == entity.GetType() : a.Item1.IsInstanceOfType(entity)))
                    Console.WriteLine(options.RejectMessage == "" ? "Tipo de entidad no permitido." : options.RejectMessage);
                else
                    return new PromptEntityResult(PromptStatus.OK, entity.ObjectId);
            }
        }

        /// <summary>The dialog stays as it is: the console takes the input.</summary>
        public EditorUserInteraction StartUserInteraction(System.Windows.Forms.Control modalForm) { return new EditorUserInteraction(); }

        /// <summary>
        /// Does nothing here; AutoCAD regenerates the drawing's display.
        /// </summary>
        public void Regen() { }
    }
}
