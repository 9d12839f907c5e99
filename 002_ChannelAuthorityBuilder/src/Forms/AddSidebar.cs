using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class AddSidebar : Form
    {
        public AddSidebar()
        {
            InitializeComponent();
        }
    }
}
