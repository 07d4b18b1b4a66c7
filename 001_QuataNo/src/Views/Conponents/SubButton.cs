/*
 * Holds a handler taking sender and event arguments, plus an image URL, for one button.
 */
using System;

namespace QuataNo.Views.Conponents
{
    public class SubButton
    {
        public Action<object, EventArgs> Action { get; set; }
        public string ImageUrl { get; set; }
    }
}
