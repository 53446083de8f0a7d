// A plain stand-in for the host platform's API: the NinjaScript base that the indicator derives from,
// written from the indicator file's calls alone. The host creates the indicator, steps its states,
// feeds its bars and renders it; the public calls marked "host call" below do that part here.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.NinjaScript;

namespace NinjaTrader.Cbi
{
}

namespace NinjaTrader.Custom
{
    /// <summary>The resource type that the indicator's Display attributes name.</summary>
    public static class Resource
    {
    }
}

namespace NinjaTrader.Data
{
    public enum BarsPeriodType
    {
        Day,
        Week,
        Month,
    }
}

namespace NinjaTrader.NinjaScript
{
    public enum State
    {
        SetDefaults,
        Configure,
    }

    public enum Calculate
    {
        OnBarClose,
    }

    /// <summary>One value a bar of a series; the index counts bars back from the newest.</summary>
    public class Series<T>
    {
        private readonly List<T> values = new List<T>();

        public T this[int barsAgo]
        {
            get { return values[values.Count - 1 - barsAgo]; }
        }

        internal int Count
        {
            get { return values.Count; }
        }

        internal void Add(T value)
        {
            values.Add(value);
        }
    }
}

namespace NinjaTrader.NinjaScript.Indicators
{
    public class Indicator : IChartObject
    {
        // Index 0 is the primary series; AddDataSeries appends the others in call order.
        private readonly List<Series<DateTime>> times = new List<Series<DateTime>> { new Series<DateTime>() };
        private readonly List<Series<double>> highs = new List<Series<double>> { new Series<double>() };
        private readonly List<Series<double>> lows = new List<Series<double>> { new Series<double>() };

        [XmlIgnore]
        public State State { get; private set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public Calculate Calculate { get; set; }
        public bool IsOverlay { get; set; }
        public bool DrawOnPricePanel { get; set; }
        public bool PaintPriceMarkers { get; set; }
        public ScaleJustification ScaleJustification { get; set; }
        public bool IsSuspendedWhileInactive { get; set; }

        [XmlIgnore]
        public int BarsInProgress { get; private set; }

        public int CurrentBar
        {
            get { return times[BarsInProgress].Count - 1; }
        }

        public Series<DateTime> Time
        {
            get { return times[BarsInProgress]; }
        }

        public Series<double> High
        {
            get { return highs[BarsInProgress]; }
        }

        public Series<double> Low
        {
            get { return lows[BarsInProgress]; }
        }

        public ChartPanel ChartPanel { get; } = new ChartPanel();

        [XmlIgnore]
        public SharpDX.Direct2D1.RenderTarget RenderTarget { get; set; }

        protected virtual void OnStateChange()
        {
        }

        protected virtual void OnBarUpdate()
        {
        }

        protected virtual void OnRender(ChartControl chartControl, ChartScale chartScale)
        {
        }

        /// <summary>Host call: moves the indicator to a state.</summary>
        public void SetState(State state)
        {
            State = state;
            OnStateChange();
        }

        /// <summary>Host call: adds a bar to a series, makes that series the one in progress and updates.</summary>
        public void UpdateBar(int barsInProgress, DateTime time, double high, double low)
        {
            BarsInProgress = barsInProgress;
            times[barsInProgress].Add(time);
            highs[barsInProgress].Add(high);
            lows[barsInProgress].Add(low);
            OnBarUpdate();
        }

        /// <summary>Host call: renders the indicator onto RenderTarget.</summary>
        public void Render(ChartControl chartControl, ChartScale chartScale)
        {
            OnRender(chartControl, chartScale);
        }

        protected void AddDataSeries(BarsPeriodType barsPeriodType, int barsPeriodValue)
        {
            times.Add(new Series<DateTime>());
            highs.Add(new Series<double>());
            lows.Add(new Series<double>());
        }
    }
}
