/*
 * Contract for a chart plotter: it refreshes, exposes its PlotObjects, accepts or clears mouse
 * clicks given by bar number and price, runs a named button operation and reports its plot color.
 * The click and button methods match IIndCom's without the indicator id.
 */
using NinjaTrader.Indicator;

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
