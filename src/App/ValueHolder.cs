/*
 * Keeps one boxed value-type instance in an assembly-wide static field.
 */
namespace App
{
    internal sealed class ValueHolder
    {
        internal static System.ValueType Value;
    }
}
