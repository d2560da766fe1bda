using Rendarex.SelneLor.Control;

namespace Rendarex.SelneLor.Civil.Control
{
    /// <summary>
    /// El controlador del diálogo de alineamientos es el de CC, con los controles de ese diálogo.
    /// </summary>
    public class CCAlignment_DialogControler : CC_DialogControlor
    {
        public CCAlignment_DialogControler(params System.Windows.Forms.Control[] controls) : base(controls)
        {
        }
    }
}
