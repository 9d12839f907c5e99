/*
 * Charts the recorded search rank of one keyword's video over time, with lower ranks drawn higher.
 * The Load handler fills the labels with the keyword's name and video title, fetches up to
 * Globals.KEYWORDCHARTKLIMIT ranks sorted by date, and calls Invalidate so the chart repaints with
 * them. The Paint handler draws a rank scale, then the line and dots, and for every step-th point
 * its date and rank.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class KeywordChart : Form
    {
        int keywordId;
        /// <summary>
        /// Starts empty so that a paint before Load shows the no-rank message instead of failing.
        /// </summary>
        List<KeywordManager.Rank> ranks = new List<KeywordManager.Rank>();

        public KeywordChart(int keywordId)
        {
            this.keywordId = keywordId;
            InitializeComponent();
        }

        private void KeywordChart_Load(object sender, EventArgs e)
        {
            KeywordManager.Keyword keyword = KeywordManager.GetKeyword(Globals.WatchDog.ConnectionString, keywordId);
            lblKeyword.Text = "Keyword : " + keyword.Name;
            lblVideo.Text = "Video : " + keyword.VideoTitle;
            // Oldest first, so the line runs left to right over the dates.
            ranks = KeywordManager.GetKeywordRankOnly(Globals.WatchDog.ConnectionString, keywordId,
                Globals.KEYWORDCHARTKLIMIT).OrderBy(x => x.Date).ToList();
            Invalidate();
        }

        /// <summary>
        /// Rank 1 is the top of the results, so smaller ranks are drawn higher. Rank 0 means the
        /// video was not found.
        /// </summary>
        private void KeywordChart_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Rectangle area = new Rectangle(50, 60, ClientSize.Width - 80, ClientSize.Height - 125);
            if (area.Width <= 0 || area.Height <= 0)
                return;

            // The largest rank sets the bottom of the scale. The floor of 1 avoids dividing by
            // zero when there are no ranks or every rank is 0.
            int maxRank = ranks.Count > 0 ? Math.Max(1, ranks.Max(x => x.CurrentRank)) : 1;

            using (Pen gridPen = new Pen(Color.Gainsboro))
            {
                for (int i = 0; i <= 4; i++)
                {
                    // Grid labels are quarters of maxRank rounded half away from zero, so maxRank
                    // 10 gives 0, 3, 5, 8 and 10. Each line is placed at its rounded value so that
                    // label and line agree.
                    int value = (int)Math.Round(maxRank * i / 4.0, MidpointRounding.AwayFromZero);
                    int y = area.Top + area.Height * value / maxRank;
                    g.DrawLine(gridPen, area.Left, y, area.Right, y);
                    string label = value.ToString();
                    SizeF size = g.MeasureString(label, Font);
                    g.DrawString(label, Font, Brushes.Gray, area.Left - size.Width - 4, y - size.Height / 2);
                }
            }
            g.DrawLine(Pens.Gray, area.Left, area.Top, area.Left, area.Bottom);
            g.DrawLine(Pens.Gray, area.Left, area.Bottom, area.Right, area.Bottom);

            if (ranks.Count == 0)
            {
                g.DrawString("No rank has been recorded yet.", Font, Brushes.Gray, area.Left + 10, area.Top + 10);
                return;
            }

            PointF[] points = new PointF[ranks.Count];
            for (int i = 0; i < ranks.Count; i++)
            {
                float x = ranks.Count == 1 ? area.Left + area.Width / 2f : area.Left + area.Width * i / (float)(ranks.Count - 1);
                // y grows with rank, so rank 0 lies on the top edge and maxRank on the bottom.
                float y = area.Top + area.Height * ranks[i].CurrentRank / (float)maxRank;
                points[i] = new PointF(x, y);
            }

            if (points.Length > 1)
            {
                using (Pen linePen = new Pen(Color.SteelBlue, 2))
                {
                    g.DrawLines(linePen, points);
                }
            }

            // Dates are written under the line, skipping some when they would overlap.
            int step = Math.Max(1, (int)Math.Ceiling(ranks.Count * 50f / area.Width));
            for (int i = 0; i < points.Length; i++)
            {
                g.FillEllipse(Brushes.SteelBlue, points[i].X - 3, points[i].Y - 3, 6, 6);
                if (i % step == 0)
                {
                    string date = ranks[i].Date.ToString("MM-dd");
                    SizeF size = g.MeasureString(date, Font);
                    g.DrawString(date, Font, Brushes.Gray, points[i].X - size.Width / 2, area.Bottom + 4);
                    // The rank is written just above and to the right of its dot, using the date's
                    // text height for spacing.
                    g.DrawString(ranks[i].CurrentRank.ToString(), Font, Brushes.Black, points[i].X + 3, points[i].Y - size.Height - 2);
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
