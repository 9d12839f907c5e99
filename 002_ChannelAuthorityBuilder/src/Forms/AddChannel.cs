using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class AddChannel : Form
    {
        public AddChannel()
        {
            InitializeComponent();
        }
    }
}
