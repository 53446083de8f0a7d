// Does the host platform's part for ABC123siDWM on the stand-in in stubs/: states, saved settings,
// bars and one render to a PNG. Windows only (WPF, Direct2D). Usage: Example.exe out.png
using System;
using System.IO;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.ABC123;
using SharpDX.Direct2D1;
using SharpDX.WIC;

class Program
{
    static void Main(string[] args)
    {
        var indicator = new ABC123siDWM();
        indicator.SetState(State.SetDefaults);
        indicator.SetState(State.Configure);

        // Saved settings: one colour and one count changed, saved and restored into a new instance.
        indicator.WeeksHighColor = Brushes.Gold;
        indicator.NumberOfWeeks = 4;
        var serializer = new XmlSerializer(typeof(ABC123siDWM));
        var xml = new StringWriter();
        serializer.Serialize(xml, indicator);
        var restored = (ABC123siDWM)serializer.Deserialize(new StringReader(xml.ToString()));
        Console.WriteLine("restored: WeeksHighColor {0}, NumberOfWeeks {1}", restored.WeeksHighColor, restored.NumberOfWeeks);
        // The restored instance is configured, as the host does with a loaded one, and takes the bars.
        restored.SetState(State.Configure);

        // Bars every 4 hours over three months from a midnight; each month (1), week (2) and day (3)
        // bar of the same data is fed once its last primary bar (0) is done, so all go in time order.
        DateTime start = new DateTime(2026, 1, 1), end = new DateTime(2026, 4, 1);
        Func<DateTime, int>[] period = { t => t.Year * 12 + t.Month, t => (int)(t - DateTime.MinValue).TotalDays / 7, t => (int)(t - DateTime.MinValue).TotalDays };
        double[] highs = { 0, double.MinValue, double.MinValue, double.MinValue };
        double[] lows = { 0, double.MaxValue, double.MaxValue, double.MaxValue };
        double minPrice = double.MaxValue, maxPrice = double.MinValue;
        for (DateTime time = start, last = start; ; last = time, time = time.AddHours(4))
        {
            for (int series = 1; series <= 3; series++)
                if (time > start && (time == end || period[series - 1](time) != period[series - 1](last)))
                {
                    restored.UpdateBar(series, last, highs[series], lows[series]);
                    highs[series] = double.MinValue;
                    lows[series] = double.MaxValue;
                }
            if (time == end)
                break;
            double step = (time - start).TotalHours / 4;
            double middle = 4300 + 120 * Math.Sin(step / 50) + step % 7;
            highs[0] = middle + 4 + step % 5;
            lows[0] = middle - 4 - step % 3;
            for (int series = 1; series <= 3; series++)
            {
                highs[series] = Math.Max(highs[series], highs[0]);
                lows[series] = Math.Min(lows[series], lows[0]);
            }
            minPrice = Math.Min(minPrice, lows[0]);
            maxPrice = Math.Max(maxPrice, highs[0]);
            restored.UpdateBar(0, time, highs[0], lows[0]);
        }

        foreach (DrawingTool tool in restored.ChartPanel.ChartObjects)
            Console.WriteLine("{0} {1}: {2:0.00} at {3:yyyy-MM-dd HH:mm} to {4:0.00} at {5:yyyy-MM-dd HH:mm}", tool.GetType().Name, tool.Tag,
                tool.StartAnchor.Price, tool.StartAnchor.Time, tool.EndAnchor.Price, tool.EndAnchor.Time);

        // One render: the labels are the indicator's own drawing; the host would draw the lines.
        restored.ChartPanel.W = 1200;
        restored.ChartPanel.H = 800;
        using (var imaging = new ImagingFactory())
        using (var direct2D = new SharpDX.Direct2D1.Factory())
        using (var bitmap = new SharpDX.WIC.Bitmap(imaging, 1200, 800, SharpDX.WIC.PixelFormat.Format32bppPBGRA, BitmapCreateCacheOption.CacheOnLoad))
        {
            using (var target = new WicRenderTarget(direct2D, bitmap, new RenderTargetProperties()))
            {
                restored.RenderTarget = target;
                target.BeginDraw();
                target.Clear(new SharpDX.Mathematics.Interop.RawColor4(0, 0, 0, 1));
                restored.Render(new ChartControl(start, end), new ChartScale(minPrice - 20, maxPrice + 20));
                target.EndDraw();
            }
            using (var stream = new WICStream(imaging, args[0], SharpDX.IO.NativeFileAccess.Write))
            using (var encoder = new PngBitmapEncoder(imaging, stream))
            using (var frame = new BitmapFrameEncode(encoder))
            {
                frame.Initialize();
                frame.WriteSource(bitmap);
                frame.Commit();
                encoder.Commit();
            }
        }
    }
}
