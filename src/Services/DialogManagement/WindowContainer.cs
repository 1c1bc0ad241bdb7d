using System.Windows;

namespace USBConnectorIntegratorETS.Services.DialogManagement
{
    /// <summary>
    /// Entity used inside dialog management service
    /// </summary>
    internal sealed class WindowContainer
    {
        /// <summary>
        /// Keeps the alwaysVisible choice so ShowActiveDialog can re-show the window the same way.
        /// </summary>
        public Window Dialog { get; set; }
        public bool IsAlwaysVisible { get; set; }
    }
}
