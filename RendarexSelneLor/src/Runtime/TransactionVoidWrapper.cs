/*
 * Runs a caller-supplied action inside one AutoCAD database transaction on the active document.
 * Run starts the transaction and hands the document, the transaction and its own parameters to the
 * action. It commits if the action returns, and aborts and rethrows if the action throws.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using System;

namespace Rendarex.SelneLor.Runtime
{
    public class TransactionVoidWrapper<Input>
    {
        ActionTransaction trAction;
        public TransactionVoidWrapper(ActionTransaction action)
        {
            this.trAction = action;
        }

        public delegate void ActionTransaction(Document doc, Transaction tr, params Input[] trParameters);
        public void Run(params Input[] trParameters)
        {
            // The document is looked up on each Run, so successive calls may work on different
            // documents.
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (var tr = doc.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    //Anadimos parametros para wrapper
                    this.trAction(doc, tr,trParameters);
                    tr.Commit();
                }
                catch (Exception e)
                {
                    tr.Abort();
                    throw e;
                }
            }
        }
    }
}
