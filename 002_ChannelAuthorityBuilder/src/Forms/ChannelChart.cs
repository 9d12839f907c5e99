using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class ChannelChart : Form
    {
        public ChannelChart()
        {
            InitializeComponent();
        }
    }
}
