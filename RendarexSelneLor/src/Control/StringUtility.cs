using System.Globalization;

namespace Rendarex.SelneLor.Control
{
    public static class StringUtility
    {
        /// <summary>
        /// Falso cuando el texto contiene alguno de los caracteres no válidos.
        /// </summary>
        public static bool IsValid(string text, char[] invalidChars)
        {
            return text.IndexOfAny(invalidChars) < 0;
        }

        /// <summary>
        /// Número con decimales fijos y separador de miles (1,234.50); NaN da una celda vacía.
        /// </summary>
        public static string FormatNumber(double value, int decimals)
        {
            if (double.IsNaN(value))
                return string.Empty;

            return value.ToString("N" + decimals, CultureInfo.InvariantCulture);
        }
    }
}
