/*
 * Moves focus to the Entry that fired the trigger after waiting 100 milliseconds.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;

namespace QuataNo.Behaviors
{
    public class FocusTriggerAction : TriggerAction<Entry>
    {
        protected async override void Invoke(Entry entry)
        {
            await Task.Delay(100);
            entry.Focus();
        }
    }
}
