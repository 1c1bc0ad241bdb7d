/*
 * Two start kinds: after an unhandled exception, or by the user.
 */
namespace USBConnectorIntegratorETS.Utils
{
    enum EStartType
    {
        UNHANDLED_EXCEPTION,
        USER
    }
}
