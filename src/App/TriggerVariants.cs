using Microsoft.Win32.TaskScheduler;

namespace App
{
    /// <summary>The daily variant of a Task Scheduler 1.0 trigger (DAILY): run every so many days.</summary>
    internal struct ValueWrapper
    {
        public ushort DaysInterval;
    }

    /// <summary>The monthly day-of-week variant of a Task Scheduler 1.0 trigger (MONTHLYDOW).</summary>
    internal struct VariantFourthType
    {
        public ushort WhichWeek;

        public DaysOfTheWeek DaysOfTheWeek;

        public MonthsOfTheYear Months;
    }
}
