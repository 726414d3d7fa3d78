/*
 * Classifies a Tekla part by its PROFILE_TYPE report property and reads a representative wall
 * thickness from the report properties that suit that class. GetThickness expects the type from
 * GetProfileType; plates use the smaller of height and width. Each reading starts at 0, so a
 * property that is not written gives 0.
 */
using Tekla.Structures.Model;

namespace x_AutoWelding
{
    public static class x_Profile
    {
        /// <summary>
        /// Named profile families; Unknow is returned for any profile code not matched.
        /// </summary>
        public enum Type
		{
			PL,		//Plate			ПЛ
            L,      //Angle         У
            I,      //I-Beam        Д
            RHS,    //RHS           ГП
            CHS,    //CHS           ТР
            D,      //D
            U,      //Channel       Ш
            T,      //Tubl          T
            Z,      //Z-Bar
            G,      //Snow Grids
            Unknow
		}
        /// <summary>
        /// Exact, case-sensitive match on the report code; for example "B" gives PL, "M" RHS, "RO"
        /// CHS and "RU" D, and an empty or other code gives Unknow.
        /// </summary>
        public static Type GetProfileType(Part part)
        {
            string ProfType = "";
            part.GetReportProperty("PROFILE_TYPE", ref ProfType);
            if (ProfType == "I")    return Type.I;
            if (ProfType == "L")    return Type.L;
            if (ProfType == "U")    return Type.U;
            if (ProfType == "T")    return Type.T;
            if (ProfType == "B")    return Type.PL;
            if (ProfType == "RO")   return Type.CHS;
            if (ProfType == "RU")   return Type.D;
            if (ProfType == "M")    return Type.RHS;
            if (ProfType == "C")    return Type.G;
            if (ProfType == "Z")    return Type.Z;
            return Type.Unknow;
        }

        public static double GetThickness(Part part, Type profType)
        {
            double resuult = 0;
            switch (profType)
            {
                case Type.PL:
                    resuult = GetPlateThickness(part);
                    break;
                case Type.L:
                    part.GetReportProperty("PROFILE.FLANGE_THICKNESS_1", ref resuult);
                    break;
                case Type.I:
                case Type.U:
                case Type.T:
                    double th1 = 0;
                    double th2 = 0;
                    part.GetReportProperty("PROFILE.FLANGE_THICKNESS", ref th1);
                    part.GetReportProperty("PROFILE.WEB_THICKNESS", ref th2);
                    // The thinner of flange and web is used; if either read stays 0, the minimum
                    // is 0 and the plate-thickness property is tried instead.
                    resuult = System.Math.Min(th1, th2);
                    if (resuult == 0)
                        part.GetReportProperty("PROFILE.PLATE_THICKNESS", ref resuult);
                    break;
                case Type.RHS:
                case Type.CHS:
                    part.GetReportProperty("PROFILE.PLATE_THICKNESS", ref resuult);
                    break;
                // Every remaining type, Unknow included, falls back to flange thickness.
                default:
                    part.GetReportProperty("PROFILE.FLANGE_THICKNESS", ref resuult);
                    break;
            }
            return resuult;
        }

        /// <summary>
        /// For a plate profile the thinner cross-section side is the thickness; for example height
        /// 10 and width 200 gives 10, and a null part gives 0.
        /// </summary>
        public static double GetPlateThickness(Part part)
        {
            if (part == null)
                return 0;

            double thickness1 = 0;
            double thickness2 = 0;

            part.GetReportProperty("PROFILE.HEIGHT", ref thickness1);
            part.GetReportProperty("PROFILE.WIDTH", ref thickness2);
            if (thickness1 < thickness2)
                return thickness1;
            return thickness2;
        }
    }
}
