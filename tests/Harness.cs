using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Xunit;

// El dibujo activo, Console.In y los formularios son de todo el proceso: las pruebas corren una a una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Hace de usuario: un dibujo nuevo, las respuestas en la consola y los clics en el diálogo.
    /// </summary>
    static class Harness
    {
        /// <summary>
        /// Dibujo nuevo con stubs/drawing.txt: [0] poligonal cerrada con arco, [1] abierta, [2] abierta que
        /// repite su primer vértice, [3] alineamiento.
        /// </summary>
        public static List<Entity> NewDrawing()
        {
            Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.Add("");
            return AcadHost.Program.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "drawing.txt"));
        }

        /// <summary>La respuesta que elige la entidad: su identificador.</summary>
        public static string Pick(this List<Entity> drawing, int entity)
        {
            return drawing[entity].Handle + "\n";
        }

        public static List<T> Drawn<T>()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
                return ((IEnumerable)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead)).Cast<ObjectId>()
                    .Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<T>().ToList();
        }

        /// <summary>
        /// El único cuadro dibujado: en position, en la capa del cuadro, con ese tamaño de texto y esos
        /// renglones (las celdas de cada uno unidas por "|").
        /// </summary>
        public static void AssertTable(Point3d position, double textHeight, params string[] rows)
        {
            Table table = Drawn<Table>().Single();
            Assert.Equal(position, table.Position);
            Assert.Equal("C-ANOT-CUADRO-CONST", table.Layer);
            Assert.Equal(textHeight, table.Cells[1, 0].TextHeight);
            Assert.Equal(rows, Enumerable.Range(0, table.Rows.Count)
                .Select(r => string.Join("|", Enumerable.Range(0, table.Columns.Count).Select(c => table.Cells[r, c].TextString))));
        }

        /// <summary>Corre action con answers en Console.In; cierra cada MessageBox y regresa sus textos.</summary>
        public static List<string> Run(string answers, Action action)
        {
            var messages = new List<string>();
            Console.SetIn(new StringReader(answers));
            using (var boxes = new Timer { Interval = 10 })
            {
                boxes.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                boxes.Start();
                action();
            }
            return messages;
        }

        /// <summary>Corre el comando como el anfitrión; script maneja el diálogo que abre, que luego se cierra.</summary>
        public static List<string> Command(Action command, string answers, Action<Form> script)
        {
            Exception failure = null;
            using (var driver = new Timer { Interval = 10 })
            {
                driver.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    driver.Stop();
                    try { script(dialog); }
                    catch (Exception ex) { failure = ex; }
                    if (!dialog.IsDisposed) dialog.Close();
                };
                driver.Start();
                List<string> messages = Run(answers, command);
                if (failure != null) throw new Exception("El guion del diálogo falló", failure);
                return messages;
            }
        }

        public static void Press(this Form dialog, string button)
        {
            ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
        }

        public static T Field<T>(this Form dialog, string name) where T : System.Windows.Forms.Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }
    }
}
