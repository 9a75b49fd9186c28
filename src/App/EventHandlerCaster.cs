/*
 * Casts an object to EventHandler<DocumentChangedArgs>: null stays null, any other type throws
 * InvalidCastException.
 */
using System;

namespace App
{
    internal sealed class EventHandlerCaster
    {
        internal static EventHandler<DocumentChangedArgs> CastToHandler(object value)
        {
            return (EventHandler<DocumentChangedArgs>)value;
        }
    }
}
