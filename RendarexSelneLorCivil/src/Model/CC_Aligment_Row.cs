using System;
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.DatabaseServices;
using Rendarex.SelneLor.Control;
using Rendarex.SelneLor.Model;

namespace Rendarex.SelneLor.Civil.Model
{
    /// <summary>
    /// Renglón del cuadro de un alineamiento: un punto de su geometría.
    /// </summary>
    public class CC_Aligment_Row : BasicRow
    {
        public StationType Type;
        public double Station;

        /// <summary>
        /// Renglón sin lado (el primero): sin rumbo ni distancia.
        /// </summary>
        public CC_Aligment_Row()
        {
            this.Rumbo = string.Empty;
            this.Azimut = string.Empty;
            this.Distancia = double.NaN;
        }

        public override Handle Handle
        {
            get { return (this.Parent as Alignment).Handle; }
        }

        /// <summary>
        /// La estación como la escribe Civil: kilómetros + metros con tres enteros (Ej. 1+120.00).
        /// </summary>
        public string StationText
        {
            get
            {
                double station = Math.Round(this.Station, this.NumOfDecimals);
                double km = Math.Floor(station / 1000);
                return km + "+" + (station - km * 1000).ToString("000." + new string('0', this.NumOfDecimals), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Orden de las celdas: tipo, estación, rumbo o azimut, distancia, Y, X.
        /// </summary>
        public override string[] Data
        {
            get
            {
                return new string[]
                {
                    this.Type.ToString(),
                    this.StationText,
                    this.UseAzimuth ? this.Azimut : this.Rumbo,
                    StringUtility.FormatNumber(this.Distancia, this.NumOfDecimals),
                    StringUtility.FormatNumber(this.Y, this.NumOfDecimals),
                    StringUtility.FormatNumber(this.X, this.NumOfDecimals)
                };
            }
        }
    }
}
