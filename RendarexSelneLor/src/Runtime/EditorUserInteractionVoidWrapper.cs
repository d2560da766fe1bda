/*
 * Runs a caller-supplied action inside an editor user interaction started for a dialog, so the
 * user can work in the drawing while the dialog waits. The document is looked up when Run is
 * called, not when the wrapper is built. The action returns nothing, and its arguments are passed
 * through unchanged.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using System;
using System.Windows.Forms;

namespace Rendarex.SelneLor.Runtime
{
    public class EditorUserInteractionVoidWrapper<Input>
    {
        /// <summary>
        /// Receives Run's arguments as one array; any checks on their count or type are up to the
        /// action.
        /// </summary>
        public delegate void ActionTransaction(params Input[] trParameters);
        ActionTransaction trAction;
        System.Windows.Forms.Control Dialog;

        public EditorUserInteractionVoidWrapper(System.Windows.Forms.Control dialog, ActionTransaction action)
        {
            this.trAction = action;
            this.Dialog = dialog;
        }

        public void Run(params Input[] trParameters)
        {
            // Always the document active at the moment of the call.
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // After End in the finally block, leaving the using block also disposes the
            // interaction.
            using (EditorUserInteraction eui = ed.StartUserInteraction(Dialog))
            {
                // The interaction always ends and the dialog regains focus; an exception from the
                // action then reaches the caller.
                try
                {
                    trAction(trParameters);
                }
                finally
                {
                    eui.End();
                    Dialog.Focus();
                }
            }
        }

    }
}
