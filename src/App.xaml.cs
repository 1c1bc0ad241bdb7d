using System.Windows;

namespace USBConnectorIntegratorETS
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
