/*
 * Severity levels a dialog can show: info, warning or error.
 */
namespace USBConnectorIntegratorETS.Controls
{
    public enum DialogType
    {
        Info,
        Warning,
        Error
    }
}
