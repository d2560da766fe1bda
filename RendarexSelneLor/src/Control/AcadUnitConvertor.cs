using System;
using System.Globalization;

namespace Rendarex.SelneLor.Control
{
    /// <summary>
    /// Convierte el ángulo de Vector2d.Angle (radianes, antihorario desde el este) a azimut y rumbo.
    /// </summary>
    public static class AcadUnitConvertor
    {
        /// <summary>
        /// Azimut: desde el norte en sentido horario, en grados, minutos y segundos (Ej. 45°30'15.00").
        /// </summary>
        public static string GetAzimut(double angle)
        {
            return ToDegMinSec(Azimuth(angle));
        }

        /// <summary>
        /// Rumbo: ángulo desde el norte o el sur hacia el este o el oeste (Ej. N 45°30'15.00" E).
        /// </summary>
        public static string GetRumbo(double angle)
        {
            double az = Azimuth(angle);

            if (az <= 90)
                return "N " + ToDegMinSec(az) + " E";
            if (az < 180)
                return "S " + ToDegMinSec(180 - az) + " E";
            if (az <= 270)
                return "S " + ToDegMinSec(az - 180) + " W";
            return "N " + ToDegMinSec(360 - az) + " W";
        }

        static double Azimuth(double angle)
        {
            double az = (90 - angle * 180 / Math.PI) % 360;
            return az < 0 ? az + 360 : az;
        }

        /// <summary>
        /// Redondea a centésimas de segundo antes de separar, así 59.996" pasa a los minutos y 60' a los grados.
        /// </summary>
        static string ToDegMinSec(double degrees)
        {
            long hundredths = (long)Math.Round(degrees * 360000) % (360 * 360000);
            return string.Format(CultureInfo.InvariantCulture, "{0}°{1:00}'{2:00.00}\"", hundredths / 360000, hundredths / 6000 % 60, hundredths % 6000 / 100.0);
        }
    }
}
