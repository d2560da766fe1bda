using System;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Rendarex.SelneLor.Runtime;

namespace Rendarex.SelneLor.Control
{
    /// <summary>
    /// Selección en el editor activo: verdadero si se eligió algo, falso si se canceló.
    /// </summary>
    public class Picker
    {
        string Message;
        bool AllowNone;

        public Picker(string message, bool allowNone)
        {
            this.Message = message;
            this.AllowNone = allowNone;
        }

        /// <summary>
        /// Selecciona una entidad de alguno de los tipos permitidos; rejectMessage se muestra con otro tipo.
        /// </summary>
        public bool Entity(Type[] allowed, out Entity ent, string rejectMessage)
        {
            PromptEntityOptions opts = new PromptEntityOptions(this.Message) { AllowNone = this.AllowNone };
            opts.SetRejectMessage(rejectMessage);
            foreach (Type type in allowed)
                opts.AddAllowedClass(type, false);

            PromptEntityResult res = Application.DocumentManager.MdiActiveDocument.Editor.GetEntity(opts);
            ent = null;
            if (res.Status != PromptStatus.OK)
                return false;

            ent = new TransactionWrapper<ObjectId, Entity>((doc, tr, ids) => (Entity)tr.GetObject(ids[0], OpenMode.ForRead)).Run(res.ObjectId);
            return true;
        }

        /// <summary>
        /// Selecciona un punto; hint se agrega al mensaje.
        /// </summary>
        public bool Point(out Point3d pt, string hint)
        {
            PromptPointOptions opts = new PromptPointOptions(this.Message + hint) { AllowNone = this.AllowNone };
            PromptPointResult res = Application.DocumentManager.MdiActiveDocument.Editor.GetPoint(opts);

            pt = res.Value;
            return res.Status == PromptStatus.OK;
        }
    }
}
