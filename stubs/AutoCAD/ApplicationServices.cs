// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.ApplicationServices): one active document, always.
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
    }
}

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        public static DocumentCollection DocumentManager { get { return Core.Application.DocumentManager; } }

        /// <summary>
        /// The form is shown here with no owner window, whereas AutoCAD shows it as a modal child
        /// of its main window.
        /// </summary>
        public static DialogResult ShowModalDialog(Form formToShow) { return formToShow.ShowDialog(); }
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; set; } = new Document();

        /// <summary>A new empty drawing, which becomes the active one.</summary>
        public Document Add(string templateFileName) { return MdiActiveDocument = new Document(); }
    }

    public class Document
    {
        internal Document()
        {
            Database = new Database();
            Editor = new Editor(this);
        }

        public Database Database { get; }
        public Editor Editor { get; }
    }
}
