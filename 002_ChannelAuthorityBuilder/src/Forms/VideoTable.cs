using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class VideoTable : Form
    {
        public VideoTable()
        {
            InitializeComponent();
        }
    }
}
