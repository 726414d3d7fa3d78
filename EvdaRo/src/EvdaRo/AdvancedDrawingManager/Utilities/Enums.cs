/*
 * Defines enums for drawing type, drawing status and property value type. None sets explicit
 * values, so members number from zero in the order declared.
 */
namespace EvdaRo.AdvancedDrawingManager.Utilities
{
    public enum DrawingTypeEnum 
    {
        dtAssemblyDrawing,
        dtGADrawing,
        dtMultiDrawing,
        dtDetail
    }

    public enum DrawinStatusEnum 
    {
        dsLoaded,
        dsModified,
        dsNoLoaded
    }

    public enum PropertyType
    {
        ptInt,
        ptDouble,
        ptString,
        ptBool,
        ptDateTime
    }

}
