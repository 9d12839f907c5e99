using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class AddVideo : Form
    {
        public AddVideo()
        {
            InitializeComponent();
        }
    }
}
