using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class Main : Form
    {
        public Main()
        {
            InitializeComponent();
        }

        public bool TimerEnabled { get; set; }

        public void ProgressCompleted()
        {
        }
    }
}
