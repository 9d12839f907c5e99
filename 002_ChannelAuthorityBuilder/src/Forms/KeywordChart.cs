using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class KeywordChart : Form
    {
        public KeywordChart()
        {
            InitializeComponent();
        }
    }
}
