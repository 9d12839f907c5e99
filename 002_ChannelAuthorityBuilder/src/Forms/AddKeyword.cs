using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class AddKeyword : Form
    {
        public AddKeyword()
        {
            InitializeComponent();
        }
    }
}
