/*
 * Restores an object of type T from a file through a serializer built for typeof(T), and writes
 * one back with the same kind of serializer.
 */
using System;
using System.IO;

namespace App
{
	internal static class XmlFileStorage
	{
		/// <summary>
		/// A failed path check returns default(T) (null for classes) when createIfMissing is false,
		/// and a new T otherwise. Any read error returns default(T) unless throwOnError is set.
		/// </summary>
		public static T LoadFromFile<T>(string filePath, bool createIfMissing = true, bool throwOnError = false) where T : new()
		{
			if (!SingletonHolder713.Invoke(filePath))
			{
				if (!createIfMissing)
				{
					return default(T);
				}
				return Activator.CreateInstance<T>();
			}
			else
			{
				try
				{
					using (TextReader textReader = TaskSlot023.Invoke(filePath))
					{
						return (T)((object)SingletonHolder1112.Invoke(InstanceHolder1163.Invoke(Sentinel054.FromGuid(typeof(T).TypeHandle)), textReader));
					}
				}
				catch (Exception)
				{
					if (throwOnError)
					{
						throw;
					}
				}
				return default(T);
			}
		}

		/// <summary>
		/// T, not the runtime type of value, picks the serializer. Unlike LoadFromFile, errors are
		/// not caught here.
		/// </summary>
		public static void SaveToFile<T>(object value, string filePath)
		{
			using (TextWriter textWriter = InstanceHolder0713.Invoke(filePath))
			{
				Umbra.Invoke(InstanceHolder1163.Invoke(Sentinel054.FromGuid(typeof(T).TypeHandle)), textWriter, value);
			}
		}
	}
}
