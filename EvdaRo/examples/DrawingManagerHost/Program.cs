namespace DrawingManagerHost
{
    /// <summary>
    /// The host's part and no more: starts the drawing manager through its application main
    /// ADMRun.Run() on the model named by HOST_MODEL.
    /// </summary>
    static class Program
    {
        [System.STAThread]
        static void Main()
        {
            EvdaRo.AdvancedDrawingManager.ADMRun.Run();
        }
    }
}
