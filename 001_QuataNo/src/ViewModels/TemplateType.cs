/*
 * Two template kinds: incoming text and outgoing text.
 */
using QuataNo.Models;
using Xamarin.Forms;

namespace QuataNo.ViewModels
{
    public enum TemplateType
    {
        IncomingText,
        OutGoingText
    }
}
