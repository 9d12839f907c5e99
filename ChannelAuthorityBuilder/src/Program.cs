using System;
using System.IO;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Globals.Splash = new Splash();
            Globals.Splash.Show();
            Application.DoEvents();

            Globals.CreateAppDataPath();
            // MRU reads the settings file and needs its /settings/mru node, so a first start copies
            // the empty one shipped beside the exe.
            if (!File.Exists(Globals.GetSettingsFile()))
                File.Copy(Path.Combine(Globals.GetAppPath(), Globals.FILE_SETTINGS), Globals.GetSettingsFile());

            Globals.Start = new Start();
            Globals.Splash.Close();
            if (Globals.Start.ShowDialog() != DialogResult.OK)
                return;
            if (!ModifyAccount.EnsureAccount(null))
                return;

            Globals.Main = new Main();
            Globals.Main.ApplyAccount();
            Globals.Main.ReloadLists();
            Application.Run(Globals.Main);
        }
    }
}
