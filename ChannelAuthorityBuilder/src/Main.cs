/*
 * Refreshes stored keyword ranks, video statistics, channel data with their latest videos, and
 * sidebar ranks on a background worker, then tells the main form it is done. It also builds the
 * database connection string those refreshes use. RunAll builds an action over the chosen kinds,
 * attaches it to a new BackgroundWorker, and starts the worker. StartThread runs that action,
 * which starts one task per chosen kind and waits for all of them. ThreadCompleted clears the
 * static worker and action and calls ProgressCompleted on the main form. Because the worker and
 * action are static fields, calling RunAll again before completion replaces both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using CsvHelper;
using System.Web;
using System.Data;
using Newtonsoft.Json;
namespace ChannelAuthorityBuilder
{
    public class Tasker
    {
        /// <summary>
        /// Static and shared by all callers; RunAll sets it and ThreadCompleted clears it.
        /// </summary>
        private static System.ComponentModel.BackgroundWorker BackgroundWorker;

        private static Action<string> Action;

        public static void RunAll(List<Runer> runer)
        {
            BackgroundWorker = new System.ComponentModel.BackgroundWorker();
            BackgroundWorker.WorkerReportsProgress = true;
            // The lambda captures runer, so the selection is only read when the worker thread
            // runs. The string argument is never read.
            Action = new Action<string>(word =>
            {
                var tasks = new List<System.Threading.Tasks.Task>();
                if (runer.Contains(Runer.Keyword))
                {
                    // Each selected refresh is queued as its own thread-pool task, so the kinds
                    // run concurrently with each other; this worker waits for them all below.
                    tasks.Add(System.Threading.Tasks.Task.Run(() =>
                    {
                        // Loads every keyword rank (offset 0, count int.MaxValue) and keeps those
                        // whose DateTime lies any time in the past. For example, one stamped a
                        // minute ago has TotalDays of about 0.0007, which is above 0, so it is
                        // refreshed. Only future timestamps are skipped.
                        KeywordManager.GetKeywordRank(Globals.WatchDog.ConnectionString, "id", "desc", 0, int.MaxValue)
                            .Where(x => DateTime.Now.Subtract(x.DateTime).TotalDays > 0)
                            .ToList().ForEach(keywordrank =>
                            {
                                keywordrank.Rank = KeywordManager.GetRank(keywordrank.Keyword.VideoURL,
                                    keywordrank.Keyword.Name);
                                // The rank is stamped with the current time before it is inserted
                                // as a new row.
                                keywordrank.DateTime = DateTime.Now;
                                KeywordManager.InsertKeywordVideoRank(Globals.WatchDog.ConnectionString, keywordrank);
                            });
                    }));
                }

                #region Updating Video Statistics

                if (runer.Contains(Runer.Video))
                {
                    tasks.Add(System.Threading.Tasks.Task.Run(() =>
                    {
                        var videos = VideoManager.GetVideos(Globals.WatchDog.ConnectionString, "id", "desc", 0, int.MaxValue);
                        // The URLs of due videos are sent as one comma-joined request. Each
                        // returned item is then matched back to its stored video by URL.
                        foreach (var data in VideoManager.GetVideoData(string.Join(",", videos.Where(x=> DateTime.Now.Subtract(x.LastChecked).TotalDays > 0).Select(x=>x.URL).ToArray()))
                            )
                        {
                            var video = videos.FirstOrDefault(x => x.URL == data.URL);
                            VideoManager.AddVideoStats(Globals.WatchDog.ConnectionString, video, data);
                        }
                    }));
                }

                #endregion

                #region Updating Channel Statistics

                if (runer.Contains(Runer.Channel))
                {
                    tasks.Add(System.Threading.Tasks.Task.Run(() =>
                    {
                        var channels = ChannelManager.GetChannels(Globals.WatchDog.ConnectionString, "id", "desc", 0, int.MaxValue);
                        // Every channel with a past LastChecked is sent to the insert-or-update
                        // call as a single list.
                        ChannelManager.InsertorUpdateChannel(Globals.WatchDog.ConnectionString,
                            channels.Where(x => DateTime.Now.Subtract(x.LastChecked).TotalDays > 0).ToList());
                        // The latest-video fetch uses its own two-hour threshold on
                        // LatestVideoCheckDate. A channel checked 3 hours ago is fetched, and one
                        // checked 1 hour ago is skipped. It works from the list loaded before the
                        // update above.
                        foreach (var channel in channels.Where(x => DateTime.Now.Subtract(x.LatestVideoCheckDate).TotalHours > 2))
                        {
                            LatestVideoManager.InsertLatestVideoFromApiToDatabase(Globals.WatchDog.ConnectionString,
                                channel, Globals.LATESTVIDEOCOMMONFETCH);
                        }
                    }));
                }

                #endregion

                #region Get Sidebar Ranking

                if (runer.Contains(Runer.Sidebar))
                {
                    tasks.Add(System.Threading.Tasks.Task.Run(() =>
                    {
                        SidebarDataManager.GetSidebars(Globals.WatchDog.ConnectionString, "id", "desc", 0, int.MaxValue)
                            .Where(x => DateTime.Now.Subtract(x.LastChecked).TotalDays > 0)
                            .ToList().ForEach(sidebar =>
                            {
                                // The fetched rank is written through out straight into
                                // sidebar.Rank. InsertSidebarRank then saves it.
                                SidebarDataManager.InsertSidebarAndGetRankFromYoutube(
                                    Globals.WatchDog.ConnectionString, sidebar, out sidebar.Rank);
                                SidebarDataManager.InsertSidebarRank(Globals.WatchDog.ConnectionString, sidebar);
                            });
                    }));
                }
                #endregion
                // Blocks the worker thread until every queued task ends. A task exception surfaces
                // here as an AggregateException, and BackgroundWorker passes it to
                // RunWorkerCompletedEventArgs.Error.
                System.Threading.Tasks.Task.WaitAll(tasks.ToArray());
            });
            // The handlers are attached to a fresh worker on each run, so each one fires once per
            // run.
            BackgroundWorker.DoWork += StartThread;
            BackgroundWorker.RunWorkerCompleted += ThreadCompleted;
            BackgroundWorker.RunWorkerAsync();
        }

        private static void ThreadCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Clearing the statics lets the next RunAll start from a clean state.
            Action = null;
            BackgroundWorker = null;
            if (Globals.Main != null)
            {
                Globals.Main.ProgressCompleted();
            }
        }

        private static void StartThread(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (Action != null)
            {
                Action("");
                if (Globals.Main != null)
                {
                    // Turns off the main form's timer once the refresh work has returned.
                    Globals.Main.TimerEnabled = false;
                }
            }
        }

        private static void StopAll()
        {
            if (BackgroundWorker.IsBusy)
            {
                BackgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Selects which refreshes RunAll queues; any mix of values may be passed.
        /// </summary>
        public enum Runer
        {
            Keyword,
            Sidebar,
            Video,
            Channel
        }
    }

    public class WatchDog
    {
        private string _file;
        private string _connstring;
        public string ConnectionString
        {
            get { return _connstring; }
            set { _connstring = value; }
        }

        public WatchDog(string filename)
        {
            _file = filename;
            // Uses the Jet 4.0 OLE DB provider, with the file path appended as given.
            _connstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _file;
            // The schema upgrade runs in the constructor, so every new instance upgrades the file
            // before it is used.
            DbUpgrade.UpgradeDatabase(_connstring);
        }
        
    }
}
