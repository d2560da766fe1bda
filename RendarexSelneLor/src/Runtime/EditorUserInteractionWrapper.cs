/*
 * Runs a value-returning action while the user works in the editor on behalf of a dialog, then
 * returns the action's result. Run starts a user interaction tied to the stored dialog, calls the
 * action with Run's arguments, then ends the interaction and gives the dialog focus again.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using System.Windows.Forms;

namespace Rendarex.SelneLor.Runtime
{
    /// <summary>
    /// Returning variant of the void wrapper. Exceptions from the action propagate here, which
    /// skips End and Focus; only disposal ends the interaction.
    /// </summary>
    public class EditorUserInteractionWrapper<Input, Output>
    {
        public delegate Output ActionTransaction(params Input[] trParameters);
        ActionTransaction trAction;
        System.Windows.Forms.Control Dialog;

        public EditorUserInteractionWrapper(System.Windows.Forms.Control dialog, ActionTransaction action)
        {
            this.trAction = action;
            this.Dialog = dialog;
        }

        public Output Run(params Input[] trParameters)
        {

            Output retval;
            retval = default(Output);

            // The editor is taken from whichever document is active when Run is called, not when
            // the wrapper is built.
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            using (EditorUserInteraction eui = ed.StartUserInteraction(Dialog))
            {
                retval = trAction(trParameters);
                eui.End();
                Dialog.Focus();
            }
            return retval;
        }

    }
}
