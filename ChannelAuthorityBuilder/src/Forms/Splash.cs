/*
 * Borderless startup window showing the program name and a starting message.
 */
using System;
using System.Windows.Forms;

namespace ChannelAuthorityBuilder
{
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }
    }
}
