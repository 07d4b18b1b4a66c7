/*
 * Contract for a service exposing one awaitable call that yields an OptResult.
 */
using QuataNo.Models.Entity;
using System.Threading.Tasks;

namespace QuataNo.Services.AuthSDK
{
    public interface IAuthSDKService
    {
        Task<OptResult> AuthSdkInitAsync();
    }
}
