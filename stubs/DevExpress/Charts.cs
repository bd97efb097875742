// Stand-in for the DevExpress WinForms control suite: a chart control that draws plain
// side-by-side bars from its DataSource (the vendor's renderer is not rebuilt).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum LegendAlignmentHorizontal { Left, Center, Right }

    public class Legend
    {
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
    }

    public class ChartTitle
    {
        public string Text { get; set; }
    }

    /// <summary>
    /// Series carries nothing and SeriesSerializable is never read, so only the DataSource bound
    /// through SeriesTemplate is drawn, unlike DevExpress, which also draws the series listed
    /// there.
    /// </summary>
    public class Series { }

    public class SideBySideBarSeriesLabel : ISupportInitialize
    {
        /// <summary>
        /// LineVisible is stored but ignored; this stub always writes each value above its bar and
        /// draws no connector lines.
        /// </summary>
        public bool LineVisible { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class SeriesBase
    {
        public string ArgumentDataMember { get; set; }
        public string ValueDataMembersSerializable { get; set; }
        public SideBySideBarSeriesLabel Label { get; set; }
    }

    /// <summary>
    /// One bar per row: argument from SeriesTemplate.ArgumentDataMember, height from
    /// ValueDataMembersSerializable, one colour per SeriesDataMember value. Empty values draw no bar.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple };
        object dataSource;

        public ChartControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        public object DataSource { get => dataSource; set { dataSource = value; Invalidate(); } }
        public string SeriesDataMember { get; set; }
        public SeriesBase SeriesTemplate { get; } = new SeriesBase();
        public Series[] SeriesSerializable { get; set; }
        public List<ChartTitle> Titles { get; } = new List<ChartTitle>();
        public Legend Legend { get; } = new Legend();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int top = 4;
            foreach (ChartTitle title in Titles)
            {
                TextRenderer.DrawText(g, title.Text, Font, new Rectangle(0, top, Width, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
                top += Font.Height + 4;
            }
            if (DataSource == null)
                return;
            PropertyDescriptorCollection fields = ListBindingHelper.GetListItemProperties(DataSource);
            PropertyDescriptor argField = fields.Find(SeriesTemplate.ArgumentDataMember, true);
            PropertyDescriptor valueField = fields.Find(SeriesTemplate.ValueDataMembersSerializable, true);
            PropertyDescriptor seriesField = string.IsNullOrEmpty(SeriesDataMember) ? null : fields.Find(SeriesDataMember, true);
            if (argField == null || valueField == null)
                return;
            var points = ((IList)ListBindingHelper.GetList(DataSource)).Cast<object>().Select(row => new
            {
                Argument = Convert.ToString(argField.GetValue(row)),
                Series = seriesField == null ? "" : Convert.ToString(seriesField.GetValue(row)),
                Value = valueField.GetValue(row)
            }).ToList();
            List<string> arguments = points.Select(p => p.Argument).Distinct().ToList();
            List<string> series = points.Select(p => p.Series).Distinct().ToList();
            List<double> values = points.Where(p => p.Value != null && !(p.Value is DBNull)).Select(p => Convert.ToDouble(p.Value)).ToList();

            if (seriesField != null)
            {
                int legendWidth = series.Sum(s => TextRenderer.MeasureText(s, Font).Width + 18);
                int x = Legend.AlignmentHorizontal == LegendAlignmentHorizontal.Left ? 4
                    : Legend.AlignmentHorizontal == LegendAlignmentHorizontal.Center ? (Width - legendWidth) / 2 : Width - legendWidth - 4;
                for (int i = 0; i < series.Count; i++)
                {
                    using (Brush brush = new SolidBrush(Palette[i % Palette.Length]))
                        g.FillRectangle(brush, x, top + 2, 10, 10);
                    TextRenderer.DrawText(g, series[i], Font, new Point(x + 14, top), ForeColor);
                    x += TextRenderer.MeasureText(series[i], Font).Width + 18;
                }
                top += Font.Height + 4;
            }

            Rectangle plot = new Rectangle(44, top + Font.Height, Width - 52, Height - top - 2 * Font.Height - 8);
            if (plot.Width <= 0 || plot.Height <= 0 || arguments.Count == 0)
                return;
            double low = Math.Min(0, values.DefaultIfEmpty().Min()), high = Math.Max(0, values.DefaultIfEmpty().Max());
            if (high == low)
                high = low + 1;
            Func<double, int> y = v => plot.Bottom - (int)((v - low) / (high - low) * plot.Height);
            g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Gray, plot.Left, y(0), plot.Right, y(0));
            TextRenderer.DrawText(g, high.ToString("0.##"), Font, new Rectangle(0, plot.Top - Font.Height / 2, plot.Left - 2, Font.Height), ForeColor, TextFormatFlags.Right);
            TextRenderer.DrawText(g, low.ToString("0.##"), Font, new Rectangle(0, plot.Bottom - Font.Height / 2, plot.Left - 2, Font.Height), ForeColor, TextFormatFlags.Right);

            float slot = (float)plot.Width / arguments.Count, bar = slot * 0.8f / series.Count;
            for (int a = 0; a < arguments.Count; a++)
                TextRenderer.DrawText(g, arguments[a], Font, new Rectangle((int)(plot.Left + a * slot), plot.Bottom + 2, (int)slot, Font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
            foreach (var point in points.Where(p => p.Value != null && !(p.Value is DBNull)))
            {
                double value = Convert.ToDouble(point.Value);
                int s = series.IndexOf(point.Series);
                float left = plot.Left + arguments.IndexOf(point.Argument) * slot + slot * 0.1f + s * bar;
                int bottom = Math.Max(y(value), y(0)), barTop = Math.Min(y(value), y(0));
                using (Brush brush = new SolidBrush(Palette[s % Palette.Length]))
                    g.FillRectangle(brush, left, barTop, Math.Max(bar - 1, 1), bottom - barTop);
                TextRenderer.DrawText(g, value.ToString("0.##"), Font, new Rectangle((int)(left - slot / 2), barTop - Font.Height, (int)(bar + slot), Font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
            }
        }
    }
}
