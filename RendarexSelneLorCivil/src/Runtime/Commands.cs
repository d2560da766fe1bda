using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Rendarex.SelneLor.Civil.View;

namespace Rendarex.SelneLor.Civil.Runtime
{
    /// <summary>
    /// Comandos que registra el complemento de Civil 3D.
    /// </summary>
    public static class Commands
    {
        [CommandMethod(CMD_Constants.CMD_CC_CIV_POL_MEX)]
        public static void CCALIMEX()
        {
            Application.ShowModalDialog(new CC_Aligment_Dialog());
        }

        //El mismo comando CCMEX del complemento de AutoCAD.
        [CommandMethod(CMD_Constants.CMD_CCPOL_MEX)]
        public static void CCMEX()
        {
            Rendarex.SelneLor.Runtime.Commands.CCMEX();
        }
    }
}
