/*
 * Declares a callback signature that takes the advanced drawing manager form as its only argument
 * and returns nothing.
 */
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using EvdaRo.AdvancedDrawingManager.Components;
using Tekla.Structures.Drawing.UI;

namespace EvdaRo.AdvancedDrawingManager
{
    public delegate void ApplyInfoDelegate(AdvancedDrawingManagerForm sender);
}
