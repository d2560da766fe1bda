/*
 * Registers one command. It first sets the resource culture to the Mexico default and then shows
 * CC_Dialog modally with a new CCSelectionOptions.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Rendarex.SelneLor.Model.CC;
using Rendarex.SelneLor.View;

namespace Rendarex.SelneLor.Runtime
{
    /// <summary>
    /// Comandos que registra el complemento.
    /// </summary>
    public static class Commands
    {
        [CommandMethod(CMD_Constants.CMD_CCPOL_MEX)]
        public static void CCMEX()
        {
            new CC_Language();
            Application.ShowModalDialog(new CC_Dialog(new CCSelectionOptions()));
        }
    }
}
