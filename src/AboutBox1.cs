/*
 * Shows the about dialog, filling its label with the name and version from the application
 * settings, joined by a space.
 */
using System.Windows.Forms;

namespace getCover
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            this.lbl_name.Text = string.Format("{0} {1}",
                getCover.Properties.Settings.Default.name,
                getCover.Properties.Settings.Default.ver);
        }
    }
}
