/*
 * Shape of a chat message: text, sender name, date, reply text and an edit-mode flag.
 */
using System;

namespace QuataNo.Models.DataModel
{
    interface IChatMessageInfo
    {
        string Message { get; set; }
        string Name { get; set; }
        DateTime Date { get; set; }
        string ReplyMessage { get; set; }

        bool IsInEditMode { get; set; }
    }
}
