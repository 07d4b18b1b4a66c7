/*
 * Contract for a platform implementation that closes the application.
 */
namespace QuataNo.Services
{
    public interface ICloseAppService
    {
        void CloseApp();
    }
}
