/*
 * Generic result wrapper: a string code plus an observable collection of items.
 */
using System.Collections.ObjectModel;

namespace QuataNo.Models.DataModel
{
    public class ProjResult<T>
    {
        public string code { get; set; }
        public ObservableCollection<T> data { get; set; }
    }
}
