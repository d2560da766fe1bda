/*
 * Lets the user pick a Polyline on screen as the base polygon, passing it back through the out
 * parameter and returning whether the pick succeeded.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Rendarex.SelneLor.Control;
using Rendarex.SelneLor.Resources;

namespace Rendarex.SelneLor.Model.CC
{
    public class CCSelectionOptions : SelectionOptions
    {
        #region Methods

        /// <summary>
        /// Selecciona la Polyline conocida como poligono base
        /// </summary>
        /// <param name="obj">Polyline resultado</param>
        /// <exception cref="System.Exception"></exception>
        public override bool SelectParcel(out object obj)
        {
            Entity  ent;
            var     picker  = new Picker(Notices.SelEntity + "polilínea", false);
            var     result  = picker.Entity(new[] { typeof(Polyline) }, out ent, "");

            // When the pick fails, obj is set to null, so callers should check the returned bool
            // before using it.
            if (result)
                obj = ent as Polyline;
            else
                obj = null;

            return result;
        }

        #endregion
    }
}
