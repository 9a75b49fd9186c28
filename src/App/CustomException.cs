using System;

namespace App
{
    /// <summary>
    /// An error whose message is meant for the user (e.g. a value missing in a dialog).
    /// </summary>
    internal sealed class CustomException : Exception
    {
        public CustomException(string message) : base(message)
        {
        }
    }
}
