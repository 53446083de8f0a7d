// A plain stand-in for the host platform's API: the chart, font, colour and DirectX helpers that the
// indicator file calls, written from those calls alone. It is no renderer and no property grid.
using System;
using System.Collections.Generic;
using System.Windows.Media;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Gui.NinjaScript;

namespace NinjaTrader.Core
{
    public static class Globals
    {
        public static SharpDX.DirectWrite.Factory DirectWriteFactory { get; } = new SharpDX.DirectWrite.Factory();
    }
}

namespace NinjaTrader.Gui
{
    public enum DashStyleHelper
    {
        Solid,
        DashDot,
        Dot,
    }

    /// <summary>Sets where a property category sorts in the property grid.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class CategoryOrderAttribute : Attribute
    {
        public CategoryOrderAttribute(string category, int order)
        {
        }
    }

    /// <summary>Turns a brush into the string that saved settings hold, and back.</summary>
    public static class Serialize
    {
        private static readonly BrushConverter converter = new BrushConverter();

        public static string BrushToString(Brush brush)
        {
            return converter.ConvertToInvariantString(brush);
        }

        public static Brush StringToBrush(string text)
        {
            return (Brush)converter.ConvertFromInvariantString(text);
        }
    }

    public static class DxExtensions
    {
        /// <summary>A Direct2D brush of the WPF brush's colour.</summary>
        public static SharpDX.Direct2D1.Brush ToDxBrush(this Brush brush, SharpDX.Direct2D1.RenderTarget renderTarget)
        {
            Color color = ((SolidColorBrush)brush).Color;
            return new SharpDX.Direct2D1.SolidColorBrush(renderTarget, new SharpDX.Mathematics.Interop.RawColor4(color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f));
        }
    }
}

namespace NinjaTrader.Gui.NinjaScript
{
    public interface IChartObject
    {
    }
}

namespace NinjaTrader.Gui.Tools
{
    public class SimpleFont
    {
        public SimpleFont(string family, double size)
        {
            Family = family;
            Size = size;
        }

        public string Family { get; }
        public double Size { get; }

        public SharpDX.DirectWrite.TextFormat ToDirectWriteTextFormat()
        {
            return new SharpDX.DirectWrite.TextFormat(NinjaTrader.Core.Globals.DirectWriteFactory, Family, (float)Size);
        }
    }
}

namespace NinjaTrader.Gui.Chart
{
    public enum ScaleJustification
    {
        Right,
    }

    /// <summary>The chart's time axis, from its first to its last time.</summary>
    public class ChartControl
    {
        public ChartControl(DateTime firstTime, DateTime lastTime)
        {
            FirstTime = firstTime;
            LastTime = lastTime;
        }

        public DateTime FirstTime { get; }
        public DateTime LastTime { get; }
        public ChartControlProperties Properties { get; } = new ChartControlProperties();
    }

    public class ChartControlProperties
    {
        public SimpleFont LabelFont { get; set; }
    }

    /// <summary>The price axis, from its lowest to its highest price.</summary>
    public class ChartScale
    {
        public ChartScale(double minValue, double maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }

        public double MinValue { get; }
        public double MaxValue { get; }
    }

    /// <summary>The panel an indicator draws on, in pixels, with the objects drawn on it.</summary>
    public class ChartPanel
    {
        public int Y { get; set; }
        public int W { get; set; }
        public int H { get; set; }
        public List<IChartObject> ChartObjects { get; } = new List<IChartObject>();
    }
}
