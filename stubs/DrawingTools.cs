// A plain stand-in for the host platform's API: the drawing tools and the Draw calls that the indicator
// file makes, written from those calls alone. It keeps each drawn object with its anchors and style;
// it draws nothing itself, since the host's renderer does that.
using System;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;

namespace NinjaTrader.NinjaScript.DrawingTools
{
    public class PriceLevel
    {
    }

    public interface IDrawingTool
    {
        AttachedTo AttachedTo { get; }
    }

    /// <summary>What a drawing belongs to: the indicator that drew it.</summary>
    public class AttachedTo
    {
        public IChartObject ChartObject { get; set; }
    }

    public class ChartAnchor
    {
        public DateTime Time { get; set; }
        public double Price { get; set; }

        /// <summary>
        /// The anchor's place in the panel: the price through the scale's range to a y from the
        /// panel's top, the time through the chart's time range to an x from its left. The last
        /// argument, true in every call of the indicator's, changes nothing here.
        /// </summary>
        public System.Windows.Point GetPoint(ChartControl chartControl, ChartPanel chartPanel, ChartScale chartScale, bool option)
        {
            double x = chartPanel.W * (double)(Time - chartControl.FirstTime).Ticks / (chartControl.LastTime - chartControl.FirstTime).Ticks;
            double y = chartPanel.H * (chartScale.MaxValue - Price) / (chartScale.MaxValue - chartScale.MinValue);
            return new System.Windows.Point(x, y);
        }
    }

    public abstract class DrawingTool : IDrawingTool, IChartObject
    {
        public string Tag { get; set; }
        public AttachedTo AttachedTo { get; set; }
        public ChartAnchor StartAnchor { get; } = new ChartAnchor();
        public ChartAnchor EndAnchor { get; } = new ChartAnchor();
        public Brush Brush { get; set; }
        public DashStyleHelper DashStyle { get; set; }
        public int Width { get; set; }
    }

    public class HorizontalLine : DrawingTool
    {
    }

    public class VerticalLine : DrawingTool
    {
    }

    public class Ray : DrawingTool
    {
    }

    public class Line : DrawingTool
    {
    }

    public static class Draw
    {
        public static HorizontalLine HorizontalLine(Indicator owner, string tag, double price, Brush brush, DashStyleHelper dashStyle, int width)
        {
            return Place<HorizontalLine>(owner, tag, default(DateTime), price, default(DateTime), price, brush, dashStyle, width);
        }

        public static VerticalLine VerticalLine(Indicator owner, string tag, DateTime time, Brush brush, DashStyleHelper dashStyle, int width)
        {
            return Place<VerticalLine>(owner, tag, time, 0, time, 0, brush, dashStyle, width);
        }

        public static Ray Ray(Indicator owner, string tag, DateTime startTime, double startPrice, DateTime endTime, double endPrice, Brush brush, DashStyleHelper dashStyle, int width)
        {
            return Place<Ray>(owner, tag, startTime, startPrice, endTime, endPrice, brush, dashStyle, width);
        }

        /// <summary>The indicator passes false, which keeps the anchors as times; the stand-in has no other form.</summary>
        public static Line Line(Indicator owner, string tag, bool anchorsAsBarCounts, DateTime startTime, double startPrice, DateTime endTime, double endPrice, Brush brush, DashStyleHelper dashStyle, int width)
        {
            return Place<Line>(owner, tag, startTime, startPrice, endTime, endPrice, brush, dashStyle, width);
        }

        // A tag that the owner already drew moves that object; a new tag adds one to the owner's panel.
        private static T Place<T>(Indicator owner, string tag, DateTime startTime, double startPrice, DateTime endTime, double endPrice, Brush brush, DashStyleHelper dashStyle, int width)
            where T : DrawingTool, new()
        {
            T tool = owner.ChartPanel.ChartObjects.OfType<T>().FirstOrDefault(o => o.Tag == tag && o.AttachedTo.ChartObject == owner);
            if (tool == null)
            {
                tool = new T { Tag = tag, AttachedTo = new AttachedTo { ChartObject = owner } };
                owner.ChartPanel.ChartObjects.Add(tool);
            }
            tool.StartAnchor.Time = startTime;
            tool.StartAnchor.Price = startPrice;
            tool.EndAnchor.Time = endTime;
            tool.EndAnchor.Price = endPrice;
            tool.Brush = brush;
            tool.DashStyle = dashStyle;
            tool.Width = width;
            return tool;
        }
    }
}
