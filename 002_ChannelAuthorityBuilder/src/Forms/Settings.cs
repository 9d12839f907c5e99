using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class Settings : Form
    {
        public Settings()
        {
            InitializeComponent();
        }
    }
}
