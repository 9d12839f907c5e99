using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }
    }
}
