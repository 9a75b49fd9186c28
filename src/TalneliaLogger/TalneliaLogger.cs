using System;

namespace TalneliaLogger
{
	/// <summary>
	/// The small helpers that the Viewpoint query code calls on actions, strings and conditions.
	/// </summary>
	internal static class TalneliaExtensions
	{
		/// <summary>Runs the action, then gives the value.</summary>
		public static T Ret<T>(this Action action, Func<T> value)
		{
			action();
			return value();
		}

		/// <summary>The other text where there is one, else this text.</summary>
		public static string Adapte(this string value, string other)
		{
			return string.IsNullOrEmpty(other) ? value : other;
		}
	}

	internal static class CV
	{
		internal sealed class CH
		{
			internal static readonly CH I = new CH();

			/// <summary>The first value where the condition holds, else the second.</summary>
			internal T IfIs<T>(bool condition, T value, T otherwise)
			{
				return condition ? value : otherwise;
			}
		}
	}

	internal static class ConstSettings360Sync
	{
		/// <summary>Whether the service's own error message replaces the program's message.</summary>
		internal const bool AllowCustomErrorMessage = true;
	}
}
