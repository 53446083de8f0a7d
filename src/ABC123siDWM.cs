/*
 * Draws monthly, weekly and daily high and low levels plus midnight session markers on a
 * NinjaTrader price panel, and labels each level with its price. Configure adds one-bar month,
 * week and day series, which OnBarUpdate sees as BarsInProgress 1, 2 and 3; the chart's own bars
 * arrive as 0. Monthly and weekly levels are drawn straight from their series. The daily high and
 * low are stored in fields on each day bar and drawn later, on the next primary bar stamped
 * midnight. Each timeframe reuses tags from a rolling counter, so redrawing an existing tag moves
 * that object and caps how many lines exist, while OnRender walks this indicator's chart objects
 * and writes a label above each one.
 */
#region Using declarations
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;
using SharpDX;
#endregion


namespace NinjaTrader.NinjaScript.DrawingTools
{
    /// <summary>
    /// Inherits everything from PriceLevel and adds no members of its own.
    /// </summary>
    public class TrendLevel : PriceLevel
    {
    }
}

// This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators.ABC123
{
    /// <summary>
    /// The numbers, not the order of these attributes, set the property grid's group order: Daily,
    /// Weekly, Monthly, New Session, then Line Label.
    /// </summary>
    [CategoryOrder("Monthly Parameters", 3)]
    [CategoryOrder("New Session Parameters", 4)]
    [CategoryOrder("Weekly Parameters", 2)]
    [CategoryOrder("Line Label", 5)]
    [CategoryOrder("Daily Parameters", 1)]
    public class ABC123siDWM : Indicator
    {
        #region Variables

        /// <summary>
        /// Rolling tag slot for monthly lines. It starts above the default MonthsToDisplay of 5, so
        /// the first monthly bar resets it to 0 before drawing.
        /// </summary>
        private int nMonthCount = 11;
        /// <summary>
        /// Rolling tag slot for weekly rays. Its start value of 23 exceeds the default
        /// NumberOfWeeks of 11, so the first weekly bar resets it to 0.
        /// </summary>
        private int nWeekCount = 23;
        /// <summary>
        /// Rolling tag slot for daily lines. Its start value of 28 exceeds the default
        /// NumberOfDailyDays of 10, so the first day bar resets it to 0.
        /// </summary>
        private int nDayCount = 28;
        /// <summary>
        /// Daily high and low from the last closed day bar, written by the day series and read when
        /// a midnight primary bar draws the daily lines. Both stay 0 until the first day bar
        /// arrives.
        /// </summary>
        private double dDayHigh;
        private double dDayLow;
        /// <summary>
        /// Point size for the label text format built in OnRender, set through FontSize.
        /// </summary>
        private float fontSize = 10;
        private System.Collections.ArrayList lineInfoArray = new System.Collections.ArrayList();
        /// <summary>
        /// WPF brush for label text, converted to a Direct2D brush on each render.
        /// </summary>
        private System.Windows.Media.Brush textBrush;
        private bool _init;
        string _priceFormat;
        private NinjaTrader.NinjaScript.DrawingTools.HorizontalLine horizontalLine;
        private NinjaTrader.NinjaScript.DrawingTools.Ray ray;
        private NinjaTrader.NinjaScript.DrawingTools.Line line;

        bool bDisplayMonthly = true;
        int nMonthsToDisplay = 5;
        System.Windows.Media.Brush eLongMonthColor = System.Windows.Media.Brushes.DarkRed;
        System.Windows.Media.Brush eMonthlyLowColor = System.Windows.Media.Brushes.DarkGreen;
        int nMonthlyLineWidth = 3;
        bool bDisplayWeekly = true;
        int nNumberOfWeeks = 11;
        System.Windows.Media.Brush eWeeksHighColor = System.Windows.Media.Brushes.AntiqueWhite;
        System.Windows.Media.Brush eWeeksLowColor = System.Windows.Media.Brushes.Chartreuse;
        int nNumberOfMonthsAhead = 3;
        DashStyleHelper eWeeklyLineStyle = DashStyleHelper.DashDot;
        int nWeeklyLineWidth = 2;
        bool bDisplayDaily = true;
        int nNumberOfDailyDays = 10;
        System.Windows.Media.Brush eDailyHigh = System.Windows.Media.Brushes.Orange;
        System.Windows.Media.Brush eDailyLowColor = System.Windows.Media.Brushes.LightCoral;
        int nDaysToDisplay = 20;
        DashStyleHelper eDailyLineStyle = DashStyleHelper.Dot;
        int nDailyLineWidth = 1;
        /// <summary>
        /// Has no initializer, so it holds the enum's default value until set through
        /// MonthlyLineStyle.
        /// </summary>
        DashStyleHelper eMonthlyLineStyle;
        bool bDisplayNewSession = true;
        System.Windows.Media.Brush eNewSessionColor = System.Windows.Media.Brushes.Wheat;
        /// <summary>
        /// Like the monthly style, it has no initializer and keeps the enum default until
        /// NewSessionLineStyle sets it.
        /// </summary>
        DashStyleHelper eNewSessionLineStyle;
        int nNewSessionLineWidth = 1;
        #endregion
        #region OnStateChange
        /// <summary>
        /// SetDefaults fills in the indicator's identity and chart behaviour, and Configure
        /// registers the extra bar series before any data loads.
        /// </summary>
        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description = @"Enter the description for your new custom Indicator here.";
                Name = "ABC123siDWM";
                Calculate = Calculate.OnBarClose;
                IsOverlay = true;
                DrawOnPricePanel = true;
                PaintPriceMarkers = true;
                ScaleJustification = NinjaTrader.Gui.Chart.ScaleJustification.Right;
                IsSuspendedWhileInactive = true;

                TextBrush = Brushes.LightGray;

            }
            else if (State == State.Configure)
            {

                // Added series are numbered in the order they are added: month becomes
                // BarsInProgress 1, week 2 and day 3. OnBarUpdate relies on this, so reordering
                // these calls changes which series each branch reads.
                AddDataSeries(NinjaTrader.Data.BarsPeriodType.Month, 1);
                AddDataSeries(NinjaTrader.Data.BarsPeriodType.Week, 1);
                AddDataSeries(NinjaTrader.Data.BarsPeriodType.Day, 1);
                Name = "";
            }
        }
        #endregion
        #region OnBarUpdate
        /// <summary>
        /// With Calculate set to OnBarClose, this runs once per closed bar of every series. Each
        /// branch handles one series, chosen by BarsInProgress, and High, Low and Time read that
        /// series' bars.
        /// </summary>
        protected override void OnBarUpdate()
        {
            if (BarsInProgress == 1 && bDisplayMonthly == true)
            {
                // With MonthsToDisplay 5, the counter cycles through 0 to 5 because it resets only
                // once it exceeds 5. That gives six tag pairs, and the seventh month reuses
                // nMonth0 and nMonthL0, moving those lines to the new levels.
                if (nMonthCount > nMonthsToDisplay) { nMonthCount = 0; }
                // Horizontal lines span the whole chart at the monthly bar's high and low, so only
                // the price matters here.
                Draw.HorizontalLine(this, "nMonth" + nMonthCount.ToString(), High[0], eLongMonthColor, eMonthlyLineStyle, nMonthlyLineWidth);
                Draw.HorizontalLine(this, "nMonthL" + nMonthCount.ToString(), Low[0], eMonthlyLowColor, eMonthlyLineStyle, nMonthlyLineWidth);
                nMonthCount++;

            };

            if (BarsInProgress == 2 && bDisplayWeekly == true)
            {
                // Same cycle as the monthly counter. NumberOfWeeks 11 yields slots 0 to 11, so
                // twelve weeks of high and low rays exist at once.
                if (nWeekCount > nNumberOfWeeks) { nWeekCount = 0; }
                // Anchors the ray at the week bar's time and price, with a second point
                // NumberOfMonthsAhead months later at the same price, so the ray runs flat from
                // that week to the right.
                Draw.Ray(this, "nWeekH" + nWeekCount.ToString(), Time[0], High[0], Time[0].AddMonths(nNumberOfMonthsAhead), High[0], eWeeksHighColor, eWeeklyLineStyle, nWeeklyLineWidth);
                Draw.Ray(this, "nWeekL" + nWeekCount.ToString(), Time[0], Low[0], Time[0].AddMonths(nNumberOfMonthsAhead), Low[0], eWeeksLowColor, eWeeklyLineStyle, nWeeklyLineWidth);
                nWeekCount++;
            };
            // The day series draws nothing itself. It keeps the latest closed daily high and low
            // and advances the slot used by the next daily lines, and it does so whether or not
            // daily display is on.
            if (BarsInProgress == 3)
            {
                // NumberOfDailyDays 10 yields slots 0 to 10 before tags repeat.
                if (nDayCount > nNumberOfDailyDays) { nDayCount = 0; }
                dDayHigh = High[0];
                dDayLow = Low[0];

                nDayCount++;
            }
            if (BarsInProgress == 0)
            {
                // Only a primary bar stamped exactly 00:00 triggers session and daily drawing. A
                // bar series whose timestamps never fall on midnight draws neither.
                if (Time[0].Hour == 0 && Time[0].Minute == 0)
                {

                    if (bDisplayNewSession)
                    {
                        // The tag includes the bar index, so every session line gets its own tag
                        // and none is replaced by later ones.
                        Draw.VerticalLine(this, "ND" + CurrentBar.ToString(), Time[0], eNewSessionColor, eNewSessionLineStyle, nNewSessionLineWidth);
                    };

                    if (DisplayDaily == true)
                    {
                        // Runs from one day before the midnight bar to DaysToDisplay days after
                        // it, at the stored daily high; false keeps the line out of autoscaling.
                        // Example: a bar at midnight on day D with DaysToDisplay 20 spans D-1 to
                        // D+20.
                        Draw.Line(this, "nDayCountHl" + nDayCount.ToString(), false, Time[0].AddDays(-1), dDayHigh, Time[0].AddDays(nDaysToDisplay), dDayHigh, eDailyHigh, eDailyLineStyle, nDailyLineWidth);
                        // Same span and tag slot as the high line, at the stored daily low and in
                        // the low colour.
                        Draw.Line(this, "nDayCountll" + nDayCount.ToString(), false, Time[0].AddDays(-1), dDayLow, Time[0].AddDays(nDaysToDisplay), dDayLow, eDailyLowColor, eDailyLineStyle, nDailyLineWidth);


                    }
                }
            }

        }
        #endregion
        #region OnRender
        /// <summary>
        /// Draws a price label for each horizontal line, ray and line this indicator owns, after
        /// the base rendering.
        /// </summary>
        protected override void OnRender(NinjaTrader.Gui.Chart.ChartControl chartControl, ChartScale chartScale)
        {
            base.OnRender(chartControl, chartScale);

            // Tied to the current RenderTarget, so it is created on each call and disposed at the
            // end.
            SharpDX.Direct2D1.Brush textDxBrush = textBrush.ToDxBrush(RenderTarget);

            // The chart label font is used only for its size, which sets the layout height. The
            // text itself is drawn with labelTextFormat, whose size comes from the Font Size property.
            SimpleFont simpleFont = chartControl.Properties.LabelFont ?? new SimpleFont("Arial", 8);
            SharpDX.DirectWrite.TextFormat chartLabelFormat = simpleFont.ToDirectWriteTextFormat();
            // Rebuilt on every render from fontSize, so a changed Font Size shows on the next
            // redraw.
            SharpDX.DirectWrite.TextFormat labelTextFormat = new SharpDX.DirectWrite.TextFormat(NinjaTrader.Core.Globals.DirectWriteFactory, "Century Gothic", SharpDX.DirectWrite.FontWeight.Bold, SharpDX.DirectWrite.FontStyle.Italic, fontSize);

            // Scans every object on the panel but labels only those whose AttachedTo owner is this
            // indicator, so other drawings get no label.
            foreach (NinjaTrader.Gui.NinjaScript.IChartObject chartObject in ChartPanel.ChartObjects)
            {
                if (chartObject is NinjaTrader.NinjaScript.DrawingTools.HorizontalLine &&
                    (chartObject as NinjaTrader.NinjaScript.DrawingTools.IDrawingTool).AttachedTo.ChartObject == this)
                {
                    horizontalLine = chartObject as NinjaTrader.NinjaScript.DrawingTools.HorizontalLine;
                    // The layout allows up to 400 wide and is as tall as the chart label font. Its
                    // text is the start anchor's price formatted with _priceFormat, followed by a
                    // suffix.
                    SharpDX.DirectWrite.TextLayout monthLayout = new SharpDX.DirectWrite.TextLayout(NinjaTrader.Core.Globals.DirectWriteFactory, horizontalLine.StartAnchor.Price.ToString(_priceFormat) + " Month", labelTextFormat, 400, chartLabelFormat.FontSize);
                    // X puts the label's right edge 50 pixels in from the panel's right side. Y
                    // turns the anchor price into a pixel row and subtracts the text height, so
                    // the label sits just above the line.
                    Vector2 monthPosition = new Vector2(ChartPanel.W - monthLayout.Metrics.Width - 50, ChartPanel.Y + (float)horizontalLine.StartAnchor.GetPoint(chartControl, ChartPanel, chartScale, true).Y - monthLayout.Metrics.Height);
                    RenderTarget.DrawTextLayout(monthPosition, monthLayout, textDxBrush, SharpDX.Direct2D1.DrawTextOptions.NoSnap);
                    // One layout is made per label per frame, so each is disposed as soon as it is
                    // drawn.
                    monthLayout.Dispose();
                }
                if (chartObject is NinjaTrader.NinjaScript.DrawingTools.Ray &&
                    (chartObject as NinjaTrader.NinjaScript.DrawingTools.IDrawingTool).AttachedTo.ChartObject == this)
                {
                    ray = chartObject as NinjaTrader.NinjaScript.DrawingTools.Ray;
                    SharpDX.DirectWrite.TextLayout weekLayout = new SharpDX.DirectWrite.TextLayout(NinjaTrader.Core.Globals.DirectWriteFactory, ray.StartAnchor.Price.ToString(_priceFormat) + " Week", labelTextFormat, 400, chartLabelFormat.FontSize);
                    // Weekly labels sit 5 pixels from the right edge, monthly 50 and daily 100, so
                    // labels at the same price are staggered instead of stacked.
                    Vector2 weekPosition = new Vector2(ChartPanel.W - weekLayout.Metrics.Width - 5, ChartPanel.Y + (float)ray.StartAnchor.GetPoint(chartControl, ChartPanel, chartScale, true).Y - weekLayout.Metrics.Height);
                    RenderTarget.DrawTextLayout(weekPosition, weekLayout, textDxBrush, SharpDX.Direct2D1.DrawTextOptions.NoSnap);
                    weekLayout.Dispose();
                }
                if (chartObject is NinjaTrader.NinjaScript.DrawingTools.Line &&
                    (chartObject as NinjaTrader.NinjaScript.DrawingTools.IDrawingTool).AttachedTo.ChartObject == this)
                {
                    line = chartObject as NinjaTrader.NinjaScript.DrawingTools.Line;
                    SharpDX.DirectWrite.TextLayout dayLayout = new SharpDX.DirectWrite.TextLayout(NinjaTrader.Core.Globals.DirectWriteFactory, line.StartAnchor.Price.ToString(_priceFormat) + "  Day", labelTextFormat, 400, chartLabelFormat.FontSize);
                    // Daily labels use the widest inset, 100 pixels, and their suffix carries two
                    // leading spaces.
                    Vector2 dayPosition = new Vector2(ChartPanel.W - dayLayout.Metrics.Width - 100, ChartPanel.Y + (float)line.StartAnchor.GetPoint(chartControl, ChartPanel, chartScale, true).Y - dayLayout.Metrics.Height);
                    RenderTarget.DrawTextLayout(dayPosition, dayLayout, textDxBrush, SharpDX.Direct2D1.DrawTextOptions.NoSnap);
                    dayLayout.Dispose();
                }
            }
            // Frees the per-frame text formats and brush, which the next render recreates.
            chartLabelFormat.Dispose();
            labelTextFormat.Dispose();
            textDxBrush.Dispose();

        }
        #endregion
        #region Serialized features
        #region Line label parameters
        /// <summary>
        /// Range limits values entered in the property grid to at least 1.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Font Size", GroupName = "Line Label", Order = 0)]
        [Description("Set the size of the display font")]
        [Range(1, int.MaxValue)]
        public float FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }
        /// <summary>
        /// XmlIgnore keeps the brush itself out of saved settings; TextBrushSerialize carries it
        /// instead.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Text Color", GroupName = "Line Label")]
        [XmlIgnore]
        public System.Windows.Media.Brush TextBrush
        {
            get { return textBrush; }
            set { textBrush = value; }
        }
        /// <summary>
        /// Hidden from the grid; it round-trips TextBrush through Serialize's string form when
        /// settings are saved and restored.
        /// </summary>
        [Browsable(false)]
        public string TextBrushSerialize
        {
            get { return Serialize.BrushToString(TextBrush); }
            set { TextBrush = Serialize.StringToBrush(value); }
        }
        #endregion
        #region Monthly parameters
        /// <summary>
        /// Turns the monthly lines on or off. When it is off, the monthly counter stops, but lines
        /// already drawn stay.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Long Time Frame Gap", GroupName = "Monthly Parameters", Order = -1)]
        public bool DisplayMonthly
        {
            get { return bDisplayMonthly; }
            set { bDisplayMonthly = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Months To Display", GroupName = "Monthly Parameters", Order = 0)]
        public int MonthsToDisplay
        {
            get { return nMonthsToDisplay; }
            // Values below 1 are raised to 1, so entering 0 stores 1 and the monthly counter still
            // cycles through two slots.
            set { nMonthsToDisplay = Math.Max(1, value); }
        }

        [Display(Name = "Monthly High Color", Description = "", GroupName = "Monthly Parameters", Order = 1)]
        [XmlIgnore()]
        public System.Windows.Media.Brush LongMonthColor
        {
            get { return eLongMonthColor; }
            set { eLongMonthColor = value; }
        }
        [Browsable(false)]
        public string LongMonthColorSerialize
        {
            // Saves and restores the monthly high colour as a string, because the Brush property
            // is excluded from XML.
            get { return Serialize.BrushToString(eLongMonthColor); }
            set { eLongMonthColor = Serialize.StringToBrush(value); }
        }
        [XmlIgnore()]
        [Display(Name = "Monthly Low Color", Description = "", GroupName = "Monthly Parameters", Order = 2)]
        public System.Windows.Media.Brush MonthlyLowColor
        {
            get { return eMonthlyLowColor; }
            set { eMonthlyLowColor = value; }
        }
        [Browsable(false)]
        public string MonthlyLowColorSerialize
        {
            get { return Serialize.BrushToString(eMonthlyLowColor); }
            set { eMonthlyLowColor = Serialize.StringToBrush(value); }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Monthly Line Style", GroupName = "Monthly Parameters", Order = 5)]
        public DashStyleHelper MonthlyLineStyle
        {
            get { return eMonthlyLineStyle; }
            set { eMonthlyLineStyle = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Monthly Line Width", GroupName = "Monthly Parameters", Order = 6)]
        public int LDPLineSize
        {
            get { return nMonthlyLineWidth; }
            // Backs the Monthly Line Width setting; values below 1 are raised to 1.
            set { nMonthlyLineWidth = Math.Max(1, value); }
        }


        #endregion
        #region Weekly parameters
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Long Time Frame Gap", GroupName = "Weekly Parameters", Order = -1)]
        public bool DisplayWeekly
        {
            get { return bDisplayWeekly; }
            set { bDisplayWeekly = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Weeks To Display", GroupName = "Weekly Parameters", Order = 0)]
        public int NumberOfWeeks
        {
            get { return nNumberOfWeeks; }
            // A value of n gives n+1 weekly tag slots, because the counter resets only after
            // passing n.
            set { nNumberOfWeeks = Math.Max(1, value); }
        }

        [XmlIgnore()]
        [Display(Name = "Week High Color", Description = "", GroupName = "Weekly Parameters", Order = 1)]
        public System.Windows.Media.Brush WeeksHighColor
        {
            get { return eWeeksHighColor; }
            set { eWeeksHighColor = value; }
        }
        [Browsable(false)]
        public string WeeksHighColorSerialize
        {
            get { return Serialize.BrushToString(eWeeksHighColor); }
            set { eWeeksHighColor = Serialize.StringToBrush(value); }
        }
        [XmlIgnore()]
        [Display(Name = "Week Low Color", Description = "", GroupName = "Weekly Parameters", Order = 2)]
        public System.Windows.Media.Brush WeeksLowColor
        {
            get { return eWeeksLowColor; }
            set { eWeeksLowColor = value; }
        }
        [Browsable(false)]
        public string WeeksLowColorSerialize
        {
            get { return Serialize.BrushToString(eWeeksLowColor); }
            set { eWeeksLowColor = Serialize.StringToBrush(value); }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Months Line Ahead", GroupName = "Weekly Parameters", Order = 3)]
        public int NumberOfMonthsAhead
        {
            get { return nNumberOfMonthsAhead; }
            // The minimum of 1 keeps the ray's second anchor at least a month after its first, so
            // the two points never share a time.
            set { nNumberOfMonthsAhead = Math.Max(1, value); }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Weekly Line Style", GroupName = "Weekly Parameters", Order = 5)]
        public DashStyleHelper WeeklyLineStyle
        {
            get { return eWeeklyLineStyle; }
            set { eWeeklyLineStyle = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Long Time Frame Line Width", GroupName = "Weekly Parameters", Order = 6)]
        public int WeeklyLineWidth
        {
            get { return nWeeklyLineWidth; }
            set { nWeeklyLineWidth = Math.Max(1, value); }
        }
        #endregion
        #region Daily parameters
        /// <summary>
        /// Controls drawing of the daily lines only; the day series keeps updating the stored high,
        /// low and counter either way.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display Daily", GroupName = "Daily Parameters", Order = 0)]
        public bool DisplayDaily
        {
            get { return bDisplayDaily; }
            set { bDisplayDaily = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Number of Days", GroupName = "Daily Parameters", Order = 1)]
        public int NumberOfDailyDays
        {
            get { return nNumberOfDailyDays; }
            // As with weeks, a value of n gives n+1 daily tag slots before older daily lines are
            // moved.
            set { nNumberOfDailyDays = Math.Max(1, value); }
        }


        [XmlIgnore()]
        [Display(Name = "Daily High Color", Description = "", GroupName = "Daily Parameters", Order = 2)]
        public System.Windows.Media.Brush DailyHigh
        {
            get { return eDailyHigh; }
            set { eDailyHigh = value; }
        }
        [Browsable(false)]
        public string DailyHighSerialize
        {
            get { return Serialize.BrushToString(eDailyHigh); }
            set { eDailyHigh = Serialize.StringToBrush(value); }
        }
        [XmlIgnore()]
        [Display(Name = "Daily Low Color", Description = "", GroupName = "Daily Parameters", Order = 3)]
        public System.Windows.Media.Brush DailyLowColor
        {
            get { return eDailyLowColor; }
            set { eDailyLowColor = value; }
        }
        [Browsable(false)]
        public string DailyLowColorSerialize
        {
            get { return Serialize.BrushToString(eDailyLowColor); }
            set { eDailyLowColor = Serialize.StringToBrush(value); }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Days Ahead to Display", GroupName = "Daily Parameters", Order = 4)]
        public int DaysToDisplay
        {
            get { return nDaysToDisplay; }
            // Sets how many days past the midnight bar each daily line ends; the minimum of 1
            // keeps its end after its start.
            set { nDaysToDisplay = Math.Max(1, value); }
        }
        [Display(ResourceType = typeof(Custom.Resource), Name = "Daily Line Style", GroupName = "Daily Parameters", Order = 5)]
        public DashStyleHelper DailyLineStyle
        {
            get { return eDailyLineStyle; }
            set { eDailyLineStyle = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "Daily Line Width", GroupName = "Daily Parameters", Order = 6)]
        public int DailyLineWidth
        {
            get { return nDailyLineWidth; }
            // Values below 1 are raised to 1, as with the other width settings.
            set { nDailyLineWidth = Math.Max(1, value); }
        }
        #endregion
        #region New session parameters
        /// <summary>
        /// Controls only the midnight vertical lines. Daily lines on the same bars depend on
        /// DisplayDaily.
        /// </summary>
        [Display(ResourceType = typeof(Custom.Resource), Name = "Display New Session", GroupName = "New Session Parameters", Order = -1)]
        public bool DisplayNewSession
        {
            get { return bDisplayNewSession; }
            set { bDisplayNewSession = value; }
        }


        [XmlIgnore()]
        [Display(Name = "New Session Color", Description = "", GroupName = "New Session Parameters", Order = 1)]
        public System.Windows.Media.Brush NewSessionColor
        {
            get { return eNewSessionColor; }
            set { eNewSessionColor = value; }
        }
        [Browsable(false)]
        public string NewSessionColorSerialize
        {
            // Same string round-trip as the other colour mirrors, for the session line brush.
            get { return Serialize.BrushToString(eNewSessionColor); }
            set { eNewSessionColor = Serialize.StringToBrush(value); }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "New Session Line Style", GroupName = "New Session Parameters", Order = 5)]
        public DashStyleHelper NewSessionLineStyle
        {
            get { return eNewSessionLineStyle; }
            set { eNewSessionLineStyle = value; }
        }

        [Display(ResourceType = typeof(Custom.Resource), Name = "New Session Line Width", GroupName = "New Session Parameters", Order = 6)]
        public int NewSessionLineWidth
        {
            get { return nNewSessionLineWidth; }
            // Values below 1 are raised to 1, so session lines are always at least one unit wide.
            set { nNewSessionLineWidth = Math.Max(1, value); }
        }
        #endregion
        #endregion
    }
}

#region Enums
namespace NinjaTrader.NinjaScript.DrawingTools
{
    /// <summary>
    /// Defines the type of text position
    /// </summary>
    [TypeConverter("NinjaTrader.Custom.ResourceEnumConverter")]
    public enum TextPosition
    {
        /// <summary>
        /// The TypeConverter attribute names the converter that supplies how these values are shown
        /// in the property grid.
        /// </summary>
        BottomLeft,
        BottomRight,
        Center,
        TopLeft,
        TopRight,
    }

    /// <summary>
    /// Defines the mode of highlighting for a region
    /// </summary>
    enum RegionHighlightMode
    {
        Time,
        Price
    }
}
#endregion
