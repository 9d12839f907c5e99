/*
 * Draws a channel's recorded views and subscribers as two lines over time, each against its own
 * scale. The constructor loads up to Globals.CHANNELCHARTLIMIT days into three parallel lists
 * ordered oldest first. Every repaint reads those lists and draws, in order, the grid and scale
 * labels, each series through DrawLine, then the date labels, with PointX placing everything along
 * x.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class ChannelChart : Form
    {
        /// <summary>
        /// Index i in all three lists is the same day. The lists stay empty when chart.Dates is
        /// null.
        /// </summary>
        List<DateTime> dates = new List<DateTime>();
        List<long> views = new List<long>();
        List<long> subscribers = new List<long>();

        public ChannelChart(int channelId)
        {
            InitializeComponent();
            this.Text = "Channel Chart - " + ChannelManager.GetChannel(Globals.WatchDog.ConnectionString, channelId).Title;
            ChannelManager.Chart chart = ChannelManager.GetChartData(Globals.WatchDog.ConnectionString, channelId, Globals.CHANNELCHARTLIMIT);
            if (chart.Dates != null)
            {
                // GetChartData gives the newest first; the lines run oldest to newest.
                dates = Enumerable.Reverse(chart.Dates).ToList();
                views = Enumerable.Reverse(chart.Views).ToList();
                subscribers = Enumerable.Reverse(chart.Subscribers).ToList();
            }
        }

        /// <summary>
        /// Views use the left scale and subscribers the right one, each from 0 to its highest
        /// value.
        /// </summary>
        private void ChannelChart_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Margins of 80 px left and right hold the two scales, and 40 px top and bottom hold
            // the titles and dates. A window too small to leave any area draws nothing.
            Rectangle area = new Rectangle(80, 40, ClientSize.Width - 160, ClientSize.Height - 80);
            if (area.Width <= 0 || area.Height <= 0)
                return;

            // DefaultIfEmpty makes Max give 0 for an empty list instead of throwing. The floor of
            // 1 keeps the later divisions by the maximum away from zero.
            long maxViews = Math.Max(1, views.DefaultIfEmpty().Max());
            long maxSubscribers = Math.Max(1, subscribers.DefaultIfEmpty().Max());
            using (Pen gridPen = new Pen(Color.Gainsboro))
            {
                for (int i = 0; i <= 4; i++)
                {
                    // Five grid lines sit at quarters of the height, from the bottom up. The
                    // labels are integer quarters of each maximum, so maxViews 1000 gives 0, 250,
                    // 500, 750 and 1000.
                    int y = area.Bottom - area.Height * i / 4;
                    g.DrawLine(gridPen, area.Left, y, area.Right, y);
                    string left = (maxViews * i / 4).ToString("N0");
                    SizeF size = g.MeasureString(left, Font);
                    g.DrawString(left, Font, Brushes.SteelBlue, area.Left - size.Width - 4, y - size.Height / 2);
                    g.DrawString((maxSubscribers * i / 4).ToString("N0"), Font, Brushes.DarkOrange, area.Right + 4, y - size.Height / 2);
                }
            }
            g.DrawRectangle(Pens.Gray, area);
            g.DrawString("Views", Font, Brushes.SteelBlue, area.Left, 12);
            g.DrawString("Subscribers", Font, Brushes.DarkOrange, area.Right - g.MeasureString("Subscribers", Font).Width, 12);

            if (dates.Count == 0)
            {
                g.DrawString("No figures have been recorded yet.", Font, Brushes.Gray, area.Left + 10, area.Top + 10);
                return;
            }
            DrawLine(g, area, views, maxViews, Color.SteelBlue);
            DrawLine(g, area, subscribers, maxSubscribers, Color.DarkOrange);

            // Dates are written under the chart, skipping some when they would overlap.
            int step = Math.Max(1, (int)Math.Ceiling(dates.Count * 50f / area.Width));
            for (int i = 0; i < dates.Count; i += step)
            {
                string date = dates[i].ToString("MM-dd");
                SizeF size = g.MeasureString(date, Font);
                g.DrawString(date, Font, Brushes.Gray, PointX(area, i) - size.Width / 2, area.Bottom + 4);
            }
        }

        private float PointX(Rectangle area, int i)
        {
            // A single day sits in the middle. Otherwise the first day is on the left edge and the
            // last on the right, so 5 days over 400 px land at offsets 0, 100, 200, 300 and 400.
            return dates.Count == 1 ? area.Left + area.Width / 2f : area.Left + area.Width * i / (float)(dates.Count - 1);
        }

        private void DrawLine(Graphics g, Rectangle area, List<long> values, long max, Color color)
        {
            PointF[] points = new PointF[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                // A value of 0 lands on the bottom edge and max on the top. The float divisor
                // keeps fractional positions.
                points[i] = new PointF(PointX(area, i), area.Bottom - area.Height * values[i] / (float)max);
            }
            using (Pen pen = new Pen(color, 2))
            using (Brush brush = new SolidBrush(color))
            {
                if (points.Length > 1)
                {
                    g.DrawLines(pen, points);
                }
                foreach (PointF p in points)
                {
                    g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                }
            }
        }
    }
}
