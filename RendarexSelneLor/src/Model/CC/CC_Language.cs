/*
 * Picks one Spanish culture from a ResourceRegion and assigns it to the static Culture property of
 * Notices, CC_Res, Errors and UI_CC_Dialog. Because those properties are static, the culture set
 * by the last construction applies to the whole process. The instance keeps no state, so it only
 * has to be created before those classes are read.
 */
using System.Globalization;
using System.Resources;
using Rendarex.SelneLor.Resources;

namespace Rendarex.SelneLor.Model.CC
{
    public class CC_Language
    {
        public CC_Language()
        {
            // With no argument, Mexico is used; every resource class gets the same culture.
            CultureInfo cultura = this.SelectLanguage(ResourceRegion.Mexico);
            Notices.Culture = cultura;
            CC_Res.Culture = cultura;
            Errors.Culture = cultura;
            UI_CC_Dialog.Culture = cultura;
        }

        public CC_Language(ResourceRegion Region)
        {
            CultureInfo cultura = this.SelectLanguage(Region);
            Notices.Culture = cultura;
            CC_Res.Culture = cultura;
            Errors.Culture = cultura;
            UI_CC_Dialog.Culture = cultura;
        }

        /// <summary>
        /// Maps each region to a culture name. CAC gets the neutral "es", and every value not
        /// listed, Mexico included, falls to "es-MX"; for example, Chile_Paraguay_Uruguay gives
        /// "es-CL".
        /// </summary>
        private CultureInfo SelectLanguage(ResourceRegion reg)
        {
            CultureInfo cultura;

            if (reg == ResourceRegion.Argentina)
                cultura = new CultureInfo("es-AR");
            else if (reg == ResourceRegion.Colombia)
                cultura = new CultureInfo("es-CO");
            else if (reg == ResourceRegion.Panama)
                cultura = new CultureInfo("es-PA");
            else if (reg == ResourceRegion.Chile_Paraguay_Uruguay)
                cultura = new CultureInfo("es-CL");
            else if (reg == ResourceRegion.CAC)
                cultura = new CultureInfo("es");
            else                                                                     //Mexico
                cultura = new CultureInfo("es-MX");
            
            return cultura;
        }
    }
}
