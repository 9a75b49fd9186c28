/*
 * Shows modal message boxes through Verifier.Invoke, passing the caller's message and title plus
 * button and icon values read from embedded data. Confirm is the only method that reads the result
 * back and turns it into a bool. ConfirmAbandon passes its message through Aurora.Invoke first and
 * then relies on Confirm. The show methods ignore whatever Verifier.Invoke returns.
 */
using System.Windows.Forms;

namespace App
{
    internal static class MessageDialogs2
    {
        public static bool ConfirmAbandon(string message = "This action will abandon your unsaved changes.", string title = "Abandon Changes?")
        {
            // Use this to require confirmation from the user to proceed (i.e, close application without saving, etc)
            return Confirm(Aurora.Invoke(message, EmbeddedStringReader.ReadString(266755)), title);
        }

        public static bool Confirm(string message, string title = "Please Confirm")
        {
            // The result is cast to int and compared with an embedded value, and any result that
            // does not match gives false.
            return (int)Verifier.Invoke(message, title, (MessageBoxButtons)EmbeddedDataReader.ReadInt32(71320), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(71324)) == EmbeddedDataReader.ReadInt32(71328);
        }

        public static void ShowError(string message, string title = "Error")
        {
            var dialogResult = Verifier.Invoke(message, title, (MessageBoxButtons)EmbeddedDataReader.ReadInt32(71332), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(71336));
        }

        public static void ShowNotice(string message, string title = "Notice")
        {
            var dialogResult = Verifier.Invoke(message, title, (MessageBoxButtons)EmbeddedDataReader.ReadInt32(71340), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(71344));
        }

        public static void ShowWarning(string message, string title = "Warning")
        {
            Verifier.Invoke(message, title, (MessageBoxButtons)EmbeddedDataReader.ReadInt32(71348), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(71352));
        }
    }
}
