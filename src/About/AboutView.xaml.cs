/*
 * Code-behind for the About window; it only loads the XAML-defined content.
 */
using System.Windows;

namespace USBConnectorIntegratorETS.About
{
    public partial class AboutView
    {
        public AboutView()
        {
            InitializeComponent();
        }
    }
}
