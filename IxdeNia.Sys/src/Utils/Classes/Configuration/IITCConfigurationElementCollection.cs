namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    /// <summary>
    /// Typed access to a configuration collection.
    /// </summary>
    public interface IITCConfigurationElementCollection<T>
    {
        void Add(T item);
        void Clear();
        void Remove(T item);
        T this[int index] { get; set; }
        T GetElementByKey(object key);
        System.Type TypeElement { get; }
    }
}
