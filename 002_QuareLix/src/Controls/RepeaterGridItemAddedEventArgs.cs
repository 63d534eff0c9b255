/*
 * Declares the handler signature for repeater grid item-added events, taking the sender and
 * RepeaterGridItemAddedEventArgs.
 */
using System;

namespace QuareLix.Controls
{
    public delegate void RepeaterGridItemAddedEventHandler(Object sender, RepeaterGridItemAddedEventArgs args);
}
