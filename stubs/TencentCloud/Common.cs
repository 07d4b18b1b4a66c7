// Stand-in for the TencentCloud SDK's common part (TencentCloud.Common / .Profile): the
// credential and client profile the Faceid client is built with.
namespace TencentCloud.Common
{
    public class Credential
    {
        public string SecretId { get; set; }
        public string SecretKey { get; set; }
    }
}

namespace TencentCloud.Common.Profile
{
    public class HttpProfile
    {
        public string Endpoint { get; set; }
    }

    public class ClientProfile
    {
        public string SignMethod { get; set; }
        public HttpProfile HttpProfile { get; set; } = new HttpProfile();
    }
}
