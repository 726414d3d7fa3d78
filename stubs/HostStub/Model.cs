// Stand-in for the CAD host's model API (not the host): the members the project calls.
// SKELETON: the model folder (HOST_MODEL) and its file are filled in by the stand-in's work.
using System;
using System.Collections;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures
{
    public class Identifier
    {
        public int ID;
        public Identifier() { }
        public Identifier(int id) { ID = id; }
    }
}

namespace Tekla.Structures.Model.UI
{
    // Nothing of this namespace is called; the project only names it in using lines.
    internal static class NamespaceMarker { }
}

namespace Tekla.Structures.Model.Operations
{
    public static class Operation
    {
        public static bool RunMacro(string macroName) { throw new NotImplementedException(); }
    }
}

namespace Tekla.Structures.Model
{
    public class Model
    {
        public Model() { }
        public bool GetConnectionStatus() { throw new NotImplementedException(); }
        public ModelInfo GetInfo() { throw new NotImplementedException(); }
        public ModelObjectSelector GetModelObjectSelector() { throw new NotImplementedException(); }
        public WorkPlaneHandler GetWorkPlaneHandler() { throw new NotImplementedException(); }
        public ModelObject SelectModelObject(Identifier id) { throw new NotImplementedException(); }
    }

    public class ModelInfo
    {
        public string ModelPath { get; internal set; }
    }

    public class ModelObject
    {
        public enum ModelObjectEnum { ASSEMBLY }
        public Identifier Identifier { get; internal set; }
        public CoordinateSystem GetCoordinateSystem() { throw new NotImplementedException(); }
        public bool GetReportProperty(string name, ref double value) { throw new NotImplementedException(); }
        public bool GetReportProperty(string name, ref string value) { throw new NotImplementedException(); }
        public bool SetUserProperty(string name, string value) { throw new NotImplementedException(); }
        public bool Modify() { throw new NotImplementedException(); }
    }

    public class ModelObjectEnumerator
    {
        public ModelObject Current { get { throw new NotImplementedException(); } }
        public bool MoveNext() { throw new NotImplementedException(); }
        public int GetSize() { throw new NotImplementedException(); }
    }

    public class ModelObjectSelector
    {
        public ModelObjectEnumerator GetAllObjectsWithType(ModelObject.ModelObjectEnum type) { throw new NotImplementedException(); }
    }

    public class Assembly : ModelObject
    {
        public ModelObjectEnumerator GetHierarchicObjects() { throw new NotImplementedException(); }
        public ArrayList GetSecondaries() { throw new NotImplementedException(); }
    }

    public class Part : ModelObject
    {
        public Assembly GetAssembly() { throw new NotImplementedException(); }
        public ModelObjectEnumerator GetBooleans() { throw new NotImplementedException(); }
        public ModelObjectEnumerator GetWelds() { throw new NotImplementedException(); }
        public Solid GetSolid() { throw new NotImplementedException(); }
        public Solid GetSolid(Solid.SolidCreationTypeEnum type) { throw new NotImplementedException(); }
    }

    public class ContourPoint : Point
    {
        public ContourPoint() { }
        public ContourPoint(Point p) : base(p) { }
    }

    public class Contour
    {
        public ArrayList ContourPoints { get; internal set; }
    }

    public class ContourPlate : Part
    {
        public Contour Contour { get; internal set; }
    }

    public class Chamfer
    {
        public enum ChamferTypeEnum { CHAMFER_NONE }
        public ChamferTypeEnum Type { get; internal set; }
        public double X { get; internal set; }
        public double Y { get; internal set; }
        public double DZ1 { get; internal set; }
        public double DZ2 { get; internal set; }
    }

    public class Solid
    {
        public enum SolidCreationTypeEnum { PLANECUTTED }
        public ArrayList Intersect(LineSegment segment) { throw new NotImplementedException(); }
        public ArrayList Intersect(Point p1, Point p2) { throw new NotImplementedException(); }
        public ArrayList Intersect(Point p1, Point p2, Point p3) { throw new NotImplementedException(); }
    }

    public class BaseWeld : ModelObject
    {
        public enum WeldTypeEnum
        {
            WELD_TYPE_NONE, WELD_TYPE_FILLET, WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT, WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT,
            WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT, WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE, WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE,
            WELD_TYPE_U_GROOVE_SINGLE_U_BUTT, WELD_TYPE_J_GROOVE_J_BUTT, WELD_TYPE_FLARE_V_GROOVE, WELD_TYPE_FLARE_BEVEL_GROOVE
        }
        public bool AroundWeld { get; internal set; }
        public bool ShopWeld { get; internal set; }
        public double LengthAbove { get; internal set; }
        public double LengthBelow { get; internal set; }
        public double SizeAbove { get; internal set; }
        public double SizeBelow { get; internal set; }
        public WeldTypeEnum TypeAbove { get; internal set; }
        public WeldTypeEnum TypeBelow { get; internal set; }
        public string PrefixAboveLine { get; internal set; }
        public string PrefixBelowLine { get; internal set; }
        public string ReferenceText { get; internal set; }
        public ModelObject MainObject { get; internal set; }
        public ModelObject SecondaryObject { get; internal set; }
    }

    public class Weld : BaseWeld { }

    public class Polygon
    {
        public ArrayList Points { get; internal set; }
    }

    public class PolygonWeld : BaseWeld
    {
        public Polygon Polygon { get; internal set; }
    }

    public class TransformationPlane
    {
        public TransformationPlane() : this(new CoordinateSystem()) { }
        public TransformationPlane(CoordinateSystem cs)
        {
            TransformationMatrixToGlobal = MatrixFactory.FromCoordinateSystem(cs);
            TransformationMatrixToLocal = MatrixFactory.ToCoordinateSystem(cs);
        }
        public Matrix TransformationMatrixToGlobal { get; private set; }
        public Matrix TransformationMatrixToLocal { get; private set; }
    }

    public class WorkPlaneHandler
    {
        public TransformationPlane GetCurrentTransformationPlane() { throw new NotImplementedException(); }
        public bool SetCurrentTransformationPlane(TransformationPlane plane) { throw new NotImplementedException(); }
    }
}
