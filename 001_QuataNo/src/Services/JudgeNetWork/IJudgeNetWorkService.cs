/*
 * Contract for checking connectivity overall, over Wi-Fi, or over mobile data.
 */
namespace QuataNo.Services.JudgeNetWork
{
    public interface IJudgeNetWorkService
    {
        bool IsNetWorkConnected();
        bool IsWifiConnected();
        bool IsMobileConnected();

    }
}
