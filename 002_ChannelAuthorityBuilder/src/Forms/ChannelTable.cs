using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class ChannelTable : Form
    {
        public ChannelTable()
        {
            InitializeComponent();
        }
    }
}
