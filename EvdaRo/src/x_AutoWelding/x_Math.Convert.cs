using System;
using Tekla.Structures.Geometry3d;
using x_AutoWelding;
using Tekla.Structures.Model;

namespace x_AutoWelding
{
    public static partial class x_Math
    {
        public static class Convert
        {
            /// <summary>
            /// Replaces whichever of ',' and '.' is not the current culture's decimal separator
            /// with that separator. This way "1.5" and "1,5" both parse.
            /// </summary>
            public static Double ToDouble(String str)
            {
                String srtingZapet = ",";
                if (srtingZapet == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                    srtingZapet = ".";
                String strNew = str.Replace(srtingZapet, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                return System.Convert.ToDouble(strNew);
            }
        }
    }
}
