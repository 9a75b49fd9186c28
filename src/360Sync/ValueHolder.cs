namespace App
{
    internal sealed class ValueHolder
    {
        internal static ValueType Value;
    }
}
