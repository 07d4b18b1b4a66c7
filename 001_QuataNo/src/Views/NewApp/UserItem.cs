/*
 * Holds a single value of any type, set once at construction and read-only afterwards.
 */
namespace QuataNo.Views.NewApp
{
    /// <summary>
    /// 列表中的一项，Id 为其内容。
    /// </summary>
    public class UserItem<T>
    {
        public UserItem(T id)
        {
            Id = id;
        }

        public T Id { get; }
    }
}
