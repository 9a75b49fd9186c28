using System;

namespace App
{
    // Event data of a document change notification (EventHandlerCaster casts handlers of it).
    internal sealed class DocumentChangedArgs : EventArgs
    {
    }
}
