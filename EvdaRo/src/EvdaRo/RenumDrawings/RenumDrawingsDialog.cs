/*
 * Declares a callback signature that takes the renumbering component as its sender.
 */
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using EvdaRo.RenumDrawings;

namespace EvdaRo.RenumDrawings
{
    public delegate void ApplyInfoDelegate(RenumDrawingComponent sender);
}
