namespace App
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Provides helper methods to enhance the capability of enums.
    /// </summary>
    internal static class EnumExtensions
    {
        /// <summary>
        /// Enforces T is of type enum.
        /// </summary>
        /// <typeparam name="T">Type that represents enum.</typeparam>
        /// <param name="ExpectedToBeEnum">Set true to also require the Flags attribute on T.</param>
        /// <exception cref="ArgumentException">
        /// Thrown when T is not an enum, or when ExpectedToBeEnum is true and T has no Flags attribute.
        /// </exception>
        public static void ValidateEnumType<T>(bool ExpectedToBeEnum = false)
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException($"[Type : {typeof(T)}] is not enum.");
            }

            if (ExpectedToBeEnum)
            {
                if (!IsFlagsEnum<T>())
                {
                    throw new ArgumentException($"[Type : {typeof(T)}] has no Flags attribute.");
                }
            }
        }

        /// <summary>
        /// Determines whether this enum is flaggable(has Flags attribute).
        /// </summary>
        /// <typeparam name="T">An enum that is flaggable.</typeparam>
        /// <returns>True if flaggable.</returns>
        public static bool IsFlagsEnum<T>()
        {
            return typeof(T).IsDefined(typeof(FlagsAttribute), false);
        }

        /// <summary>
        /// Ensures the given value is defined in the enum. For flaggable enums, at least one of its bits must be defined.
        /// </summary>
        /// <typeparam name="T">An enum-type.</typeparam>
        /// <param name="value">Enum field value.</param>
        /// <param name="paramName">Name of the argument reported in the exception.</param>
        /// <exception cref="InvalidEnumArgumentException">Thrown when the value is not defined.</exception>
        public static void EnsureDefined<T>(T value, string paramName = null)
        {
            ValidateEnumType<T>(false);

            if (IsFlagsEnum<T>())
            {
                long allFlags = 0L;
                foreach (T flag in Enum.GetValues(typeof(T)))
                {
                    allFlags |= Convert.ToInt64(flag);
                }

                if ((allFlags & Convert.ToInt64(value)) != 0L)
                {
                    return;
                }
            }
            else if (Enum.IsDefined(typeof(T), value))
            {
                return;
            }

            throw new InvalidEnumArgumentException(paramName ?? nameof(value), unchecked((int)Convert.ToInt64(value)), typeof(T));
        }

        /// <summary>
        /// Converts a single flag to the index of its bit.
        /// </summary>
        /// <typeparam name="T">Flaggable enum.</typeparam>
        /// <param name="value">Single flag value.</param>
        /// <returns>Index of the bit.</returns>
        public static byte ToByte<T>(this T value)
            where T : struct, IConvertible
        {
            ValidateEnumType<T>(true);

            long current = Convert.ToInt64(value);
            if (current == 0L)
            {
                throw new ArgumentException("Value has no flag set.");
            }

            ulong bits = unchecked((ulong)current) & (ulong.MaxValue >> (64 - 8 * System.Runtime.InteropServices.Marshal.SizeOf(Enum.GetUnderlyingType(typeof(T)))));
            if ((bits & (bits - 1UL)) != 0UL)
            {
                throw new InvalidOperationException("Value must contain a single flag.");
            }

            byte index = 0;
            while ((bits >>= 1) != 0UL)
            {
                index++;
            }

            return index;
        }

        /// <summary>
        /// Checks whether one or more bit is on.
        /// </summary>
        /// <typeparam name="T">An enum-type.</typeparam>
        /// <param name="value">Enum field value.</param>
        /// <param name="flagToCheck">Flag(s) to check whether they are on</param>
        /// <returns>True if all flags in flagToCheck are on.</returns>
        /// <exception cref="ArgumentException">Thrown when T is not a flaggable enum.</exception>
        public static bool HasFlag<T>(this T value, T flagToCheck)
            where T : struct, IConvertible
        {
            ValidateEnumType<T>(true);
            var a = Convert.ToInt64(flagToCheck);
            return (Convert.ToInt64(value) & a) == a;
        }

        /// <summary>
        /// Sets one or more bit.
        /// </summary>
        /// <typeparam name="T">Flaggable enum.</typeparam>
        /// <param name="value">Current field value to be altered.</param>
        /// <param name="flagsToChange">Bit(s) to set.</param>
        /// <param name="on">Whether to set bit(s) to on(true) or off(false).</param>
        /// <exception cref="ArgumentException">Thrown when T is not a flaggable enum.</exception>
        public static void SetFlag<T>(ref T value, T flagsToChange, bool on = true)
            where T : struct, IConvertible
        {
            ValidateEnumType<T>(true);

            var a = Convert.ToInt64(value);
            var b = Convert.ToInt64(flagsToChange);

            if (on)
            {
                a |= b;
            }
            else
            {
                a &= ~b;
            }

            value = (T)Enum.ToObject(typeof(T), a);
        }

        /// <summary>
        /// Returns a copy of the value with one or more bits set or cleared.
        /// </summary>
        /// <typeparam name="T">Flaggable enum.</typeparam>
        /// <param name="value">Enum field value.</param>
        /// <param name="flagsToChange">Bit(s) to change.</param>
        /// <param name="on">Whether to set bit(s) to on(true) or off(false).</param>
        /// <returns>The new value.</returns>
        public static T WithFlag<T>(this T value, T flagsToChange, bool on = true)
            where T : struct, IConvertible
        {
            var newValue = value;
            SetFlag(ref newValue, flagsToChange, on);
            return newValue;
        }

        /// <summary>
        /// Turns one or more bits on.
        /// </summary>
        /// <typeparam name="T">An enum-type</typeparam>
        /// <param name="value">Enum field value.</param>
        /// <param name="flagToSet">Flag(s) to set.</param>
        /// <returns>The new value.</returns>
        /// <exception cref="ArgumentException">Thrown when T is not a flaggable enum.</exception>
        public static T AddFlag<T>(this T value, T flagToSet)
            where T : struct, IConvertible
        {
            return WithFlag(value, flagToSet, true);
        }

        /// <summary>
        /// Enumerates the defined flags that are on in the given value.
        /// </summary>
        /// <typeparam name="T">Flaggable enum.</typeparam>
        /// <param name="value">Enum field value.</param>
        /// <returns>The flags that are on.</returns>
        public static IEnumerable<T> GetFlags<T>(this T value)
            where T : struct, IConvertible
        {
            ValidateEnumType<T>(true);

            foreach (T flag in Enum.GetValues(typeof(T)))
            {
                if (HasFlag(value, flag) && (Convert.ToInt64(flag) != 0L || Convert.ToInt64(value) == 0L))
                {
                    yield return flag;
                }
            }
        }

        /// <summary>
        /// Combines given parameter into one, using "or" logic.
        /// </summary>
        /// <typeparam name="T">An enum-type.</typeparam>
        /// <param name="flags">Enum fields values to combine.</param>
        /// <returns>Combined enum value.</returns>
        /// <exception cref="ArgumentException">Thrown when T is not a flaggable enum.</exception>
        public static T CombineFlags<T>(this IEnumerable<T> flags)
            where T : struct, IConvertible
        {
            ValidateEnumType<T>(true);
            long value = 0L;

            foreach (var i in flags)
            {
                long current = Convert.ToInt64(i);
                value |= current;
            }

            return (T)Enum.ToObject(typeof(T), value);
        }

        /// <summary>
        /// Gets the description of the given enum value as string. Returns null if it does not exist.
        /// </summary>
        /// <typeparam name="T">An enum-type.</typeparam>
        /// <param name="value">Enum field value.</param>
        /// <returns>Description of the enum value. Null if it doesn't exist.</returns>
        public static string GetDescription<T>(this T value)
            where T : struct, IConvertible
        {
            ValidateEnumType<T>(false);

            var name = Enum.GetName(typeof(T), value);
            if (name != null)
            {
                var field = typeof(T).GetField(name);
                if (Attribute.IsDefined(field, typeof(DescriptionAttribute)))
                {
                    DescriptionAttribute attribute = Attribute.GetCustomAttribute(
                        field,
                        typeof(DescriptionAttribute)) as DescriptionAttribute;
                    if (attribute != null)
                    {
                        return attribute.Description;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the enum value of value parameter. When the string could not be parsed, returns the default value,
        /// or the first defined value when the default value is not defined.
        /// </summary>
        /// <typeparam name="T">An enum-type.</typeparam>
        /// <param name="value">String value to get enum value from.</param>
        /// <param name="ignoreCase">True to ignore the case.</param>
        /// <param name="defaultValue">Default value to use when parsing fails.</param>
        /// <returns>Enum value.</returns>
        /// <exception cref="ArgumentException">Thrown if T is not an enum-type.</exception>
        public static T ParseOrDefault<T>(string value, bool ignoreCase = false, T defaultValue = default(T))
            where T : struct, IConvertible
        {
            ValidateEnumType<T>(false);

            try
            {
                return (T)Enum.Parse(typeof(T), value, ignoreCase);
            }
            catch
            {
            }

            if (!Enum.IsDefined(typeof(T), defaultValue))
            {
                Array values = Enum.GetValues(typeof(T));
                if (values != null)
                {
                    if (values.Length > 0)
                    {
                        return (T)values.GetValue(0);
                    }
                }
            }

            return defaultValue;
        }
    }
}
