/*
 * Seven drawing styles: solid, dashed and dotted strokes, plus filled, gradient, outlined and
 * shadowed shapes.
 */
using NinjaTrader.Indicator;

using Painters.Blank;
using Profiles.Bars;
using Indicators.VolumeProfile;
using Painting.Styles;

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
