using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;

namespace ChannelAuthorityBuilder
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            // The version is the one the updater compares, from versioninfo.xml beside the exe.
            XPathDocument xml = new XPathDocument(Path.Combine(Globals.GetAppPath(), "versioninfo.xml"));
            lblVersion.Text = "Version " + xml.CreateNavigator().SelectSingleNode("//version").InnerXml;
        }
    }
}
