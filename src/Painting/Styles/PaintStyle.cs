/*
 * Seven drawing styles: solid, dashed and dotted strokes, plus filled, gradient, outlined and
 * shadowed shapes.
 */
namespace Painting.Styles
{
    internal enum PaintStyle
    {
        Solid,
        Dashed,
        Dotted,
        Filled,
        Gradient,
        Outlined,
        Shadowed
    }
}
