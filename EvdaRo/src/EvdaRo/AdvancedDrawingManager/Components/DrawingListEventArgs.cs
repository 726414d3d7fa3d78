/*
 * Declares the event handler signatures used by the drawing list components. Most pass the sender
 * plus one payload: a filename, a list of files or an argument object. CommonEventHandler passes
 * only the sender.
 */
using System.Collections.Generic;

namespace EvdaRo.AdvancedDrawingManager.Components
{
    public delegate void DrawingListActionEventHandler(object sender, string filename);
    public delegate void SelectDrawings(object sender, SelectDrawingsArgs e);
    public delegate void OpenDrawing(object sender, OpenDrawingArgs e);
    public delegate void GetFilesEventHandler(object sender, List<string> files);
    public delegate void CommonEventHandler(object sender);
    public delegate void SelectedDrawingsChangedEventHandler(object sender, SelectedDrawingsChangedArgs e);
}
