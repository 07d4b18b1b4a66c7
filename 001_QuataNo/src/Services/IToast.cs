/*
 * Contract for showing a brief message, with a long or short duration.
 */
namespace QuataNo.Services
{
    public interface IToast
    {
        void LongAlert(string message);
        void ShortAlert(string message);
    }
}
