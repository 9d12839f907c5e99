using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class Start : Form
    {
        public Start()
        {
            InitializeComponent();
        }
    }
}
