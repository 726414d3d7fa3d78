/*
 * Defines four text alignment options, numbered zero to three in order.
 */
namespace TSDTable {

    public enum eTextAlign {

        alLeft,

        alRight,

        alCenter,

        alJustify

    }
}
