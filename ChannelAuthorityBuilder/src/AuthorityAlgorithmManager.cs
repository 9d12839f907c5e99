/*
 * Scores a channel's authority as the sum of six banded sub-scores, each a fixed number of points
 * chosen by the first threshold the channel's figure passes. Channel age comes from the stored
 * channel record. Video count, average views, total views and subscribers come from the Rank
 * passed in, and upload regularity comes from the channel's stored latest videos. All the work
 * happens in the constructor, so GetChannelAuthority returns the cached total and does not see
 * later database changes. The bands keep the total between -90 and 135.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ChannelAuthorityBuilder
{
    public class AuthorityAlgorithmManager
    {
        private int _channelID;
        private double _points;
        private string _connectionstring;

        public AuthorityAlgorithmManager(string connectionstring, int channelID, ChannelManager.Rank rank)
        {
            _channelID = channelID;
            _connectionstring = connectionstring;
            ChannelManager.Channel channel = ChannelManager.GetChannel(connectionstring, _channelID);

            // The age score assigns _points and each later score adds to it, so this call has to
            // stay first.
            _points = ChannelAgeValue(channel);

            _points += ChannelTotalVideos(rank);

            _points += ChannelAverageView(rank);

            _points += ChannelTotalViews(rank);

            _points += ChannelTotalSubscriber(rank);

            _points += LatestUploadChange();
        }

        public double GetChannelAuthority()
        {
            return _points;
        }

        private int ChannelAgeValue(ChannelManager.Channel channel)
        {
            int points = 0;
            // A PublishAt of DateTime.MinValue is treated as an unknown date and scores 0, rather
            // than the -15 a young channel gets.
            if(channel.PublishAt != DateTime.MinValue)
            {
                double channelAge = DateTime.Now.Subtract(channel.PublishAt).TotalYears();

                // The lower bounds are exclusive: an age of exactly 3 scores 10, and an age of 1
                // or less scores -15.
                if (channelAge > 3)
                {
                    points = 15;
                }
                else if (channelAge > 2)
                {
                    points = 10;
                }
                else if (channelAge > 1)
                {
                    points = 0;
                }
                else
                {
                    points = -15;
                }
            }
            

            return points;
        }
        private int ChannelTotalVideos(ChannelManager.Rank rank)
        {
            
            int points = 0;
            long totalVideos = rank.TotalVideos;
            
            // The tests run from the top down and the first match wins. For example, 120 videos
            // fails the 1000, 500, 300 and 200 tests and scores 10, while 25 or fewer videos
            // scores -15.
            if(totalVideos > 1000)
            {
                points = 30;
            }
            else if(totalVideos > 500)
            {
                points = 25;
            }
            else if(totalVideos > 300)
            {
                points = 20;
            }
            else if (totalVideos > 200)
            {
                points = 15;
            }
            else if (totalVideos > 100)
            {
                points = 10;
            }
            else if (totalVideos > 50)
            {
                points = 5;
            }
            else if (totalVideos > 25)
            {
                points = 0;
            }
            else
            {
                points = -15;
            }


            return points;
        }
        private int ChannelAverageView(ChannelManager.Rank rank)
        {

            // Returning early for zero videos also keeps the division below from dividing by zero.
            if (rank.TotalVideos == 0)
                return -15;

            int points = 0;
            long totalVideos = rank.TotalVideos;
            double averageViewsPerVideo = rank.Views / totalVideos;

            // An average above 500 scores 15 whatever the count. Between 300 and 500 the reward
            // shrinks as the video count falls; for instance, an average of 400 over 15 videos
            // scores 2.
            if (averageViewsPerVideo > 500)
            {
                points = 15;
            }
            else if (averageViewsPerVideo > 300 && totalVideos > 50)
            {
                points = 15;
            }
            else if (averageViewsPerVideo > 300 && totalVideos > 20)
            {
                points = 7;
            }
            else if (averageViewsPerVideo > 300 && totalVideos > 10)
            {
                points = 2;
            }
            else if (averageViewsPerVideo > 300 && totalVideos > 2)
            {
                points = 1;
            }
            else if (averageViewsPerVideo > 100 && totalVideos > 2 && totalVideos <= 10)
            {
                // An average between 100 and 300 over 3 to 10 videos is neutral.
                points = 0;
            }
            else if (averageViewsPerVideo > 100 && totalVideos > 50)
            {
                // Above 10 videos, an average between 100 and 300 is penalised harder as the count
                // grows, down to -15 above 50 videos.
                points = -15;
            }
            else if (averageViewsPerVideo > 100 && totalVideos > 20)
            {
                points = -7;
            }
            else if (averageViewsPerVideo > 100 && totalVideos > 10)
            {
                points = -5;
            }
            else {
                // This branch catches averages of 100 or less at any count. It also catches
                // averages above 100 on 2 or fewer videos, which skip every count-qualified
                // branch; for example, 400 over 2 videos lands here at -5.
                points = -5;
            }
            

            return points;
        }
        private int ChannelTotalViews(ChannelManager.Rank rank)
        {

            int points = 0;
            long totalViews = rank.Views;
            // The thresholds step down from 30 million to 1000, and 1000 views or fewer scores
            // -10.
            if (totalViews > 30000000)
            {
                points = 30;
            }
            else if (totalViews > 20000000)
            {
                points = 25;
            }
            else if (totalViews > 10000000)
            {
                points = 20;
            }
            else if (totalViews > 6000000)
            {
                points = 15;
            }
            else if (totalViews > 3000000)
            {
                points = 12;
            }
            else if (totalViews > 1000000)
            {
                points = 10;
            }
            else if (totalViews > 300000)
            {
                points = 8;
            }
            else if (totalViews > 100000)
            {
                points = 5;
            }
            else if (totalViews > 50000)
            {
                points = 2;
            }
            else if (totalViews > 10000)
            {
                points = 0;
            }
            else if (totalViews > 2000)
            {
                points = -5;
            }
            else if (totalViews > 1000)
            {
                points = -7;
            }
            else
            {
                points = -10;              
            }


            return points;
        }
        private int ChannelTotalSubscriber(ChannelManager.Rank rank)
        {

            int points = 0;
            long totalSubscribers = rank.Subscribers;

            // Exactly 200000 subscribers fails the second test and scores 20, while 100 or fewer
            // subscribers scores -15.
            if (totalSubscribers > 2000000)
            {
                points = 30;
            }
            else if (totalSubscribers> 200000)
            {
                points = 25;
            }
            else if (totalSubscribers > 100000)
            {
                points = 20;
            }
            else if (totalSubscribers > 60000)
            {
                points = 17;
            }
            else if (totalSubscribers > 30000)
            {
                points = 15;
            }
            else if (totalSubscribers > 15000)
            {
                points = 10;
            }
            else if (totalSubscribers > 5000)
            {
                points = 5;
            }
            else if (totalSubscribers > 1000)
            {
                points = 0;
            }
            else if (totalSubscribers > 500)
            {
                points = -5;
            }
            else if (totalSubscribers > 100)
            {
                points = -10;
            }
            else
            {
                points = -15;
            }


            return points;
        }

        /// <summary>
        /// Scores upload regularity from the average gap in days between the channel's stored
        /// latest videos, read by passing 10 as the third argument, and shorter gaps earn more. For
        /// example, uploads on days 0, 6 and 12 give two gaps of 6 days, an average of 6, which
        /// scores 10.
        /// </summary>
        private int LatestUploadChange()
        {
            //list of time spans between consecutive latest uploads
            List<TimeSpan> latestVideoDates = new List<TimeSpan>();
            int points = 0;
            double daysbetweenuploads = 0;

            //order by date so loop can work
            List<LatestVideoManager.Video> latestvideos = LatestVideoManager.GetLatestVideoFromDatabaseForChannel(_connectionstring, _channelID, 10).OrderBy(x => x.PublishAt).ToList();

            // i counts down from Count-1 to 0, and because the list is sorted ascending by
            // PublishAt, each gap is zero or positive. Index 0 has no predecessor, so n videos
            // yield n-1 gaps.
            for (int i = latestvideos.Count; i-- > 0;)
            {
                if(i != 0)
                {
                    latestVideoDates.Add(latestvideos[i].PublishAt.Subtract(latestvideos[i - 1].PublishAt));
                }
            }

            // Fewer than two videos leave no gaps, so upload regularity scores neutral instead of
            // being penalised.
            if (latestVideoDates.Count == 0)
            {
                return 0;
            }

            //formula for finding time between channel uploads
            daysbetweenuploads = latestVideoDates.Average(x => x.TotalDays);

            //assignment of points
            if (daysbetweenuploads > 90)
            {
                points = -20;
            }
            else if (daysbetweenuploads > 60)
            {
                points = -12;
            }
            else if (daysbetweenuploads > 45)
            {
                points = -7;
            }
            else if (daysbetweenuploads > 30)
            {
                points = -5;
            }
            else if (daysbetweenuploads > 20)
            {
                points = 0;
            }
            else if (daysbetweenuploads > 15)
            {
                points = 2;
            }
            else if (daysbetweenuploads > 10)
            {
                points = 5;
            }
            else if (daysbetweenuploads > 7)
            {
                points = 7;
            }
            else if (daysbetweenuploads > 4)
            {
                points = 10;
            }
            else
            {
                // An average gap of 4 days or less, including several uploads on the same day,
                // earns the top 15 points.
                points = 15;
            }

            return points;
        }

    }
}
