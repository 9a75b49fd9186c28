/*
 * Places four struct types at offset zero, so one block of memory can be read as any of them.
 */
using System.Runtime.InteropServices;

namespace App
{
    [StructLayout(LayoutKind.Explicit)]
    internal struct ValueUnion
    {
        /// <summary>
        /// Writing through one field changes what the other three read.
        /// </summary>
        [FieldOffset(0)]
        public ValueWrapper AsFirstVariant;

        [FieldOffset(0)]
        public WeekdayScheduleEntry AsSecondVariant;

        [FieldOffset(0)]
        public MonthlyTriggerData AsThirdVariant;

        [FieldOffset(0)]
        public VariantFourthType AsFourthVariant;
    }
}
