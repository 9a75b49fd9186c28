/*
 * Declares the handler signature for events carrying ItemChangedEventArgs.
 */
namespace App
{
    internal delegate void ResultEventHandler(object sender, ItemChangedEventArgs e);
}
