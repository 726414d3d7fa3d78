/*
 * Shared tolerances and settings for the namespace. The fields are public, static and writable, so
 * any change is seen by every later reader.
 */
namespace x_AutoWelding
{
    internal static class x_Const
    {
        public static double EpsArea = 0.0001;
        public static double Eps = 0.05;
        public static double EpsAng = 0.018;
        public static double AngRag_80 = 1.39626;
        public static int ThreadSleep = 500;
        public static char NumberDecimalSeparator = '.';
        public static string Postfix = "z";
    }
}
