/*
 * Contract for a chart plotter: it refreshes, exposes its PlotObjects, accepts or clears mouse
 * clicks given by bar number and price, runs a named button operation and reports its plot color.
 * The click and button methods match IIndCom's without the indicator id.
 */
using System.Security.AccessControl;

using NinjaTrader.Indicator;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using System.Xml.Serialization;
using System.Windows.Forms;

using Footprint.PainterBase;
using Profiles.Bars;
using Indicators.VolumeProfile;
using Painters.Blank;
using Painters.Labelled;
using Painters.Zero;
using Painters.Plain;
using Painters.Brushes;
using Painters.Minimal;
using Painters.Split;

namespace Painting.Contracts
{
    internal interface IPlotPainter
    {
        void Refresh();

        PlotObjects PlotObject
        {
            get;
        }

        void ClearMouseClicks();

        void SetMouseClick(int barNo, double price);

        void ButtonOp(string op);

        System.Drawing.Color GetPlotColor();
    }
}
