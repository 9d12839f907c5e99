using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class ModifyAccount : Form
    {
        public ModifyAccount()
        {
            InitializeComponent();
        }
    }
}
