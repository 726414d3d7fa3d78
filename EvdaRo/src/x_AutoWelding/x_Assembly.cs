using System.Collections.Generic;
using Tekla.Structures.Model;

namespace x_AutoWelding
{
    /// <summary>
    /// The assemblies whose welds are marked: all their parts, and the first assembly as the
    /// reference one.
    /// </summary>
    class x_Assembly
    {
        public List<Part> PartList;
        public Assembly Ref;

        public x_Assembly(List<Assembly> assemblyList)
        {
            PartList = new List<Part>();
            Ref = assemblyList[0];
            foreach (Assembly assembly in assemblyList)
            {
                ModelObjectEnumerator objects = assembly.GetHierarchicObjects();
                while (objects.MoveNext())
                {
                    Part part = objects.Current as Part;
                    if (part != null)
                        PartList.Add(part);
                }
            }
        }

        /// <summary>
        /// The solids of all parts, taken now, in the current work plane.
        /// </summary>
        public List<Solid> GetSolidList()
        {
            List<Solid> solidList = new List<Solid>();
            foreach (Part part in PartList)
                solidList.Add(part.GetSolid());
            return solidList;
        }
    }
}
