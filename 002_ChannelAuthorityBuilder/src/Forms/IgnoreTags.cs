using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class IgnoreTags : Form
    {
        public IgnoreTags()
        {
            InitializeComponent();
        }
    }
}
