/*
 * Runs a delegate inside one transaction on the active document's database. It commits when the
 * delegate returns and aborts on any exception, then throws it again. The delegate gets the
 * document and the open transaction, so it opens its objects through that transaction.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using System;

namespace Rendarex.SelneLor.Runtime
{
    public class TransactionWrapper<Input,Output>
    {
        public delegate Output ActionTransaction(Document doc, Transaction tr, params Input[] trParameters);
        ActionTransaction trAction;

        public TransactionWrapper(ActionTransaction action)
        {
            this.trAction = action;
        }

        public Output Run(params Input[] trParameters)
        {

            Output retval;
            // Only returned after a commit, so callers always get the delegate's own result.
            retval = default(Output);

            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using(Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                try
                {
                    retval = trAction(doc, tr, trParameters);
                    tr.Commit();
                }
                catch (System.Exception ex)
                {
                    // Undoes everything the delegate did in this transaction before the exception
                    // goes back to the caller.
                    tr.Abort();
                    throw ex;
                }
            }
            return retval;
        }

    }
}
