/*
 * Outcome of an operation: a success flag, a message and string data.
 */
namespace QuataNo.Models.Entity
{
    public class OptResult
    {
        public bool Result { get; set; }

        public string Message { get; set; }

        public string Data { get; set; }
    }
}
