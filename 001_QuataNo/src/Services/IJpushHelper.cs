/*
 * Contract with a single Push method that takes an alias and returns a bool.
 */
namespace QuataNo.Services
{
    public interface IJPushHelper
    {
        bool Push(string alias);
    }
}
