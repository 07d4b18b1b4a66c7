/*
 * Plain data object holding two settable strings, code and msg, with no logic.
 */
namespace QuataNo.Views.NewApp.ZaoJia
{
    public class TempResponse
    {
        public string code { get; set; }
        public string msg { get; set; }
    }
}
