/*
 * Event data carrying a single value of any type to value-change handlers.
 */
using System;

namespace QuareLix.Controls.Events
{
    public class GenericValueChangedEventsArgs<T> : EventArgs
    {
        public GenericValueChangedEventsArgs(T lValue)
        {
            Value = lValue;
        }

        public T Value { get; private set; }
    }
}
