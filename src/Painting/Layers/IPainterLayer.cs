/*
 * Contract for profile painting layers. A layer reports its overall width and the width it needs
 * for each level, then paints a level's series, label and highlight into a bounds rectangle and
 * float area, shifted by an offset. SplitMode is a flag the layer exposes alongside these hooks.
 */
using System.Drawing;

using Indicators.VolumeProfile;

namespace Painting.Layers
{
    internal interface IPainterLayer
    {
        int Width
        {
            get;
        }

        int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int width);

        void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset);

        void PaintLabel(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset);

        /// <summary>
        /// The selected flag lets this one hook draw both the normal and the selected look of a
        /// level.
        /// </summary>
        void PaintHighlight(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, bool selected, Graphics graphics, Rectangle bounds, RectangleF area, int offset);

        bool SplitMode
        {
            get;
        }
    }
}
