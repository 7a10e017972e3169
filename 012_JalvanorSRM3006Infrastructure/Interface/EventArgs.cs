namespace Jalvanor.SRM3006.Infrastructure.Interface
{
    /// <summary>
    /// Event arguments that carry one value.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public class EventArgs<T> : System.EventArgs
    {
        private readonly T _data;

        public EventArgs(T data)
        {
            _data = data;
        }

        public T Data
        {
            get { return _data; }
        }
    }
}
