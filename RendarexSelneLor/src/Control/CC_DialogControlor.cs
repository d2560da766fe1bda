using System;
using System.Windows.Forms;

namespace Rendarex.SelneLor.Control
{
    /// <summary>
    /// Acceso a los controles de un diálogo de cuadro por su nombre; los que el diálogo no tiene son null.
    /// </summary>
    public class CC_DialogControlor
    {
        System.Windows.Forms.Control[] Controls;

        public CC_DialogControlor(System.Windows.Forms.Control[] controls)
        {
            this.Controls = controls;
        }

        System.Windows.Forms.Control Find(string name)
        {
            return Array.Find(this.Controls, c => c.Name == name);
        }

        //La lista muestra Azimut en lugar de Rumbo.
        public bool IsAzimuth { get { return Find("listRumboAzi").Text == "Azimut"; } }

        public NumericUpDown FieldDecimal { get { return Find("fieldDecimalPoint") as NumericUpDown; } }

        public NumericUpDown FieldCCSize { get { return Find("fieldTextSize") as NumericUpDown; } }

        public NumericUpDown FieldEst { get { return Find("fieldEst") as NumericUpDown; } }

        public NumericUpDown FieldLabelSize { get { return Find("fieldLabeledTextSize") as NumericUpDown; } }

        public CheckBox EnableLabels { get { return Find("enableLabeled") as CheckBox; } }
    }
}
