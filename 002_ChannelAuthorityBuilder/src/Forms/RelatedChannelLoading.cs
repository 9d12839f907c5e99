using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class RelatedChannelLoading : Form
    {
        public RelatedChannelLoading()
        {
            InitializeComponent();
        }
    }
}
