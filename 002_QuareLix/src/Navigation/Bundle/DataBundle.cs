/*
 * Generic bundle carrying a single value of any type, set once in the constructor.
 */
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class DataBundle<T> : NavigationBundle
    {
        public T Data { get; private set; }

        public DataBundle(T data)
        {
            Data = data;
        }
    }
}
