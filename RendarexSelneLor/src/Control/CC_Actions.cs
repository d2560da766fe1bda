using Autodesk.AutoCAD.Geometry;
using Rendarex.SelneLor.Model;
using Rendarex.SelneLor.Resources;
using Rendarex.SelneLor.Runtime;

namespace Rendarex.SelneLor.Control
{
    /// <summary>
    /// Acciones del diálogo CC que piden un punto en el editor.
    /// </summary>
    public static class CC_Actions
    {
        delegate Point3d Validation(OptionsCC options, Point3d pt);

        /// <summary>
        /// Punto de estación validado por options.ValidateEst; el punto por omisión si se cancela.
        /// </summary>
        public static Point3d SelectEST(System.Windows.Forms.Control dialog, OptionsCC options)
        {
            return Select(dialog, options, Notices.SelPtEst, (opt, pt) => opt.ValidateEst(pt));
        }

        /// <summary>
        /// Punto visado validado por options.ValidatePV; el punto por omisión si se cancela.
        /// </summary>
        public static Point3d SelectPV(System.Windows.Forms.Control dialog, OptionsCC options)
        {
            return Select(dialog, options, Notices.SelPtPV, (opt, pt) => opt.ValidatePV(pt));
        }

        static Point3d Select(System.Windows.Forms.Control dialog, OptionsCC options, string message, Validation validate)
        {
            EditorUserInteractionWrapper<OptionsCC, Point3d> selPt = new EditorUserInteractionWrapper<OptionsCC, Point3d>(dialog, (data) =>
            {
                Point3d pt;
                if (new Picker(message, false).Point(out pt, ""))
                    return validate(data[0], pt);
                return new Point3d();
            });

            return selPt.Run(options);
        }
    }
}
