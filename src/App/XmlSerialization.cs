/*
 * Converts objects to and from XML by reflecting over their public instance properties, guided by
 * the System.Xml.Serialization attributes on them. Writing goes from WriteObjectToString to
 * WriteObject, which names the element, skips objects with no content, and then either lets an
 * IXmlSerializable write itself or writes attribute-mapped properties followed by child elements.
 * Reading goes from ReadObjectFromString to ReadObjectContent, which checks the element name and
 * reads attributes; ReadObject then matches each child element to a property, recursing into
 * nested objects and filling collections. An optional PropertyFilter sees simple values on both
 * paths and may replace them before they are written or assigned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace App
{
	internal static partial class PropertySerializer
	{
		/// <summary>
		/// Receives the property, its owner and the value, and may replace the value through the
		/// ref parameter. On write, returning true makes WriteProperty format the value by its
		/// runtime type instead of the declared type. On read, the return value is ignored.
		/// </summary>
		public delegate bool PropertyFilter(PropertyInfo pi, object obj, ref object value);

		#region Properties

		/// <summary>
		/// A property whose value equals this result is left out on write. The value comes from the
		/// first DefaultValueAttribute, else a zeroed instance for value types, else null. Example:
		/// an int property with no attribute yields 0, so a value of 0 is never written.
		/// </summary>
		public static object GetDefaultValue(PropertyInfo pi)
		{
			var attrs = pi.GetCustomAttributes(typeof(DefaultValueAttribute), false);

			if ((attrs != null) && (attrs.Length > 0))
			{
				return (attrs[0] as DefaultValueAttribute).Value;
			}
			else if (pi.PropertyType.IsValueType)
			{
				return Activator.CreateInstance(pi.PropertyType);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Stores the named public property's value in value and returns true. Returns false and
		/// leaves value untouched when obj is null or has no such property.
		/// </summary>
		private static bool getPropertyValue(object obj, string propertyName, ref object value)
		{
			PropertyInfo pi = obj != null ? obj.GetType().GetProperty(propertyName) : null;
			if (pi != null)
			{
				value = pi.GetValue(obj, null);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Reads the named property from the first attribute of the given type placed on the type;
		/// returns false when no such attribute is applied.
		/// </summary>
		private static bool checkPropertyAttribute(Type type, Type attributeType, string propertyName, bool inherit, ref object value)
		{
			var attrs = type.GetCustomAttributes(attributeType, inherit);
			if (attrs.Length > 0)
			{
				return getPropertyValue(attrs[0], propertyName, ref value);
			}
			else
				return false;
		}

		private static bool checkPropertyAttribute(PropertyInfo pi, Type attributeType, string propertyName, bool inherit, ref object value)
		{
			// GetCustomAttribute gives null when the attribute is absent, and getPropertyValue
			// turns that into false.
			return getPropertyValue(Attribute.GetCustomAttribute(pi, attributeType, inherit), propertyName, ref value);
		}

		/// <summary>
		/// Types written as plain text: primitives, the listed structs, string, and any enum. Every
		/// other type is handled as a nested object or a collection.
		/// </summary>
		private static bool isOutOfTheBoxType(Type type)
		{
			if (type.IsPrimitive
				|| type == typeof(DateTime)
				|| type == typeof(DateTimeOffset)
				|| type == typeof(decimal)
				|| type == typeof(Guid)
				|| type == typeof(TimeSpan)
				|| type == typeof(string))
			{
				return true;
			}

			return type.IsEnum;
		}

		/// <summary>
		/// Tells whether obj would produce any output, so WriteObject can drop elements that would
		/// be empty.
		/// </summary>
		private static bool hasContent(object obj)
		{
			if (obj is IXmlSerializable)
			{
				// For IXmlSerializable, renders into a throwaway stream and counts it as having
				// content if any bytes came out.
				using (var stream = new MemoryStream())
				using (var xmlWriter = new XmlTextWriter(stream, new UTF8Encoding()))
				{
					((IXmlSerializable)obj).WriteXml(xmlWriter);
					xmlWriter.Flush();
					return stream.Length > 0;
				}
			}

			var ps = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
			for (int i = 0; i < ps.Length; i++)
			{
				var p = ps[i];

				// Ignored properties and indexers never count. Indexers could not be read with the
				// null index list used below.
				if (p.IsDefined(typeof(XmlIgnoreAttribute), false) || p.GetIndexParameters().Length > 0)
				{
					continue;
				}

				object value = p.GetValue(obj, null);
				// A value equal to its default is never written, so it contributes nothing.
				if (object.Equals(value, GetDefaultValue(p)))
				{
					continue;
				}

				if (isOutOfTheBoxType(p.PropertyType))
				{
					return true;
				}

				// A non-default nested value counts only if it has content of its own, checked
				// recursively.
				if (hasContent(value))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// XML attribute name: the property name, unless its XmlAttributeAttribute yields a
		/// non-empty string through the looked-up property.
		/// </summary>
		public static string GetElementName(PropertyInfo pi)
		{
			object value = null;
			string nodeName = pi.Name;
			if (checkPropertyAttribute(pi, typeof(XmlAttributeAttribute), EmbeddedStringReader.ReadString(123119), false, ref value) && !string.IsNullOrEmpty(value as string))
			{
				nodeName = value.ToString();
			}
			return nodeName;
		}

		/// <summary>
		/// Element name used to match children on read. It is taken first from the property's
		/// XmlElementAttribute, then from the XmlRootAttribute on the property's type, and
		/// otherwise is the property name. Unlike GetElementName, an empty attribute value is
		/// accepted here.
		/// </summary>
		public static string GetItemName(PropertyInfo pi)
		{
			object value = null;
			string tagName = pi.Name;
			if (checkPropertyAttribute(pi, typeof(XmlElementAttribute), EmbeddedStringReader.ReadString(123146), false, ref value))
			{
				tagName = value.ToString();
			}
			else if (checkPropertyAttribute(pi.PropertyType, typeof(XmlRootAttribute), EmbeddedStringReader.ReadString(123146), false, ref value))
			{
				tagName = value.ToString();
			}
			return tagName;
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Formats a simple value as XML text. Flags enums are written as their underlying number,
		/// so a combination of flags 1 and 4 becomes "5". Other enums are written by member name.
		/// </summary>
		private static string getXmlValue(object value, Type type)
		{
			string s = null;

			if (type.IsEnum)
			{
				if (type.IsDefined(typeof(FlagsAttribute), false))
				{
					s = Convert.ChangeType(value, Enum.GetUnderlyingType(type)).ToString();
				}
				else
				{
					s = value.ToString();
				}
			}
			else
			{
				// Picks an XmlConvert overload by comparing the full type name with strings from
				// EmbeddedStringReader. A type that matches none of them falls back to ToString,
				// and null becomes the empty string.
				string typeName = type.FullName;

				if (typeName == EmbeddedStringReader.ReadString(123225))
				{
					s = XmlConvert.ToString((bool)value);
				}
				else if (typeName == EmbeddedStringReader.ReadString(123254))
				{
					s = XmlConvert.ToString((byte)value);
				}
				else if (typeName == EmbeddedStringReader.ReadString(123277))
				{
					s = XmlConvert.ToString((char)value);
				}
				else if (typeName == EmbeddedStringReader.ReadString(123300))
				{
					// Unspecified mode writes the date and time without adding or converting a
					// time-zone offset.
					s = XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Unspecified);
				}
				else if (typeName == EmbeddedStringReader.ReadString(123331))
				{
					s = XmlConvert.ToString((DateTimeOffset)value);
				}
				else if (typeName == EmbeddedStringReader.ReadString(123374))
				{
					s = XmlConvert.ToString(((decimal)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123403))
				{
					s = XmlConvert.ToString(((double)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123430))
				{
					s = XmlConvert.ToString(((float)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123457))
				{
					s = XmlConvert.ToString(((Guid)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123480))
				{
					s = XmlConvert.ToString(((short)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123505))
				{
					s = XmlConvert.ToString(((int)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123530))
				{
					s = XmlConvert.ToString(((long)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123555))
				{
					s = XmlConvert.ToString(((sbyte)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123580))
				{
					s = XmlConvert.ToString(((TimeSpan)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123611))
				{
					s = XmlConvert.ToString(((ushort)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123638))
				{
					s = XmlConvert.ToString(((uint)value));
				}
				else if (typeName == EmbeddedStringReader.ReadString(123665))
				{
					s = XmlConvert.ToString(((ulong)value));
				}
				else
				{
					s = value == null
						? string.Empty
						: value.ToString();
				}
			}

			return s;
		}

		/// <summary>
		/// Writes every public instance property marked XmlAttributeAttribute as an attribute of
		/// the current element. It has to run right after WriteStartElement, because XmlWriter
		/// rejects attributes once child content has begun.
		/// </summary>
		public static void WriteAttributes(XmlWriter writer, object obj, PropertyFilter filter = null)
		{
			var ps = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
			for (int i = 0; i < ps.Length; i++)
			{
				var p = ps[i];

				if (p.IsDefined(typeof(XmlAttributeAttribute), false))
				{
					WriteProperty(writer, p, obj, filter);
				}
			}
		}

		public static void WriteProperty(XmlWriter writer, PropertyInfo pi, object obj, PropertyFilter filter = null)
		{
			var propValue = pi.GetValue(obj, null);
			var defValue = GetDefaultValue(pi);

			// Two nulls count as equal, so a null property with a null default is skipped just
			// like a value equal to its default.
			if ((propValue == null && defValue == null) || ((propValue != null) && propValue.Equals(defValue)))
				return;

			var source = pi.PropertyType;
			// The filter may swap the value. If it returns true, formatting follows the new
			// value's runtime type rather than the declared one.
			if (filter != null && filter(pi, obj, ref propValue))
			{
				source = propValue.GetType();
			}

			writer.WriteAttributeString(GetElementName(pi), getXmlValue(propValue, source));
		}

		/// <summary>
		/// Passes every public instance property, in reflection order, to WriteElement without
		/// pre-filtering. The result WriteElement returns is not used here.
		/// </summary>
		public static void WriteElements(XmlWriter writer, object obj, PropertyFilter filter = null)
		{
			var ps = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
			int i = 0;
			while (i < ps.Length)
			{
				var p = ps[i];
				bool written = WriteElement(writer, p, obj, filter);
				i += 1;
			}
		}

		/// <summary>
		/// Writes obj as a single element named elementName, or GetRootName when that is null. A
		/// null object, or one that hasContent rejects, produces no output at all, not even an
		/// empty element.
		/// </summary>
		public static void WriteObject(XmlWriter writer, object obj, PropertyFilter filter = null, bool writeNamespace = false, string elementName = null)
		{
			if (obj == null)
				return;

			var name = elementName ?? GetRootName(obj);
			if (!hasContent(obj))
				return;

			// The namespace comes from XmlRootAttribute. GetNamespace returns null when the type
			// has none.
			if (writeNamespace)
				writer.WriteStartElement(name, GetNamespace(obj));
			else
				writer.WriteStartElement(name);

			// An IXmlSerializable writes only its inner content; the start and end tags around it
			// are still written here.
			if (obj is IXmlSerializable)
			{
				((IXmlSerializable)obj).WriteXml(writer);
			}
			else
			{
				// Attributes must precede child elements, so this order is required.
				WriteAttributes(writer, obj, filter);
				WriteElements(writer, obj, filter);
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Element name for obj: the string read from its type's XmlRootAttribute, else the short
		/// type name.
		/// </summary>
		public static string GetRootName(object obj)
		{
			object value = null;
			if (!checkPropertyAttribute(obj.GetType(), typeof(XmlRootAttribute), EmbeddedStringReader.ReadString(123146), false, ref value))
			{
				return obj.GetType().Name;
			}

			return value.ToString();
		}

		/// <summary>
		/// Namespace read from the type's XmlRootAttribute, or null when the attribute is absent.
		/// </summary>
		public static string GetNamespace(object obj)
		{
			object value = null;
			if (!checkPropertyAttribute(obj.GetType(), typeof(XmlRootAttribute), EmbeddedStringReader.ReadString(123692), false, ref value))
			{
				return null;
			}

			return value.ToString();
		}

		#endregion

		#region Deserialization

		/// <summary>
		/// Reads sibling child elements into obj until the reader stops on an element, usually at
		/// the parent's end tag. The caller must already be positioned inside the parent;
		/// ReadObjectContent does this.
		/// </summary>
		public static void ReadObject(XmlReader reader, object obj, PropertyFilter filter = null)
		{
			PropertyInfo pi;
			PropertyInfo[] ps = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
			// Maps element names to every non-ignored property that is not mapped to an attribute.
			// Add throws if two properties resolve to the same name.
			Dictionary<string, PropertyInfo> childDict = new Dictionary<string, PropertyInfo>(ps.Length);

			foreach (PropertyInfo p in ps)
			{
				if (p.IsDefined(typeof(XmlIgnoreAttribute), false))
				{
					continue;
				}

				if (!p.IsDefined(typeof(XmlAttributeAttribute), false))
				{
					childDict.Add(GetItemName(p), p);
				}
			}

			while (reader.MoveToContent() == XmlNodeType.Element)
			{
				// An unknown element is skipped together with its whole subtree.
				if (!childDict.TryGetValue(reader.Name, out pi))
				{
					reader.Skip();
					reader.MoveToContent();
					continue;
				}

				var subType = pi.PropertyType;

				// Simple values are read as text. Enum.Parse accepts both member names and
				// numbers, so numeric flags written by getXmlValue parse back. Guid goes through
				// GuidConverter, and every other simple type goes through ReadElementContentAs.
				if (isOutOfTheBoxType(subType))
				{
					object val;
					if (subType.IsEnum)
					{
						val = Enum.Parse(subType, reader.ReadElementContentAsString());
					}
					else if (subType == typeof(Guid))
					{
						val = new GuidConverter().ConvertFromString(reader.ReadElementContentAsString());
					}
					else
					{
						val = reader.ReadElementContentAs(subType, null);
					}

					if (filter != null)
					{
						filter(pi, obj, ref val);
					}

					pi.SetValue(obj, val, null);
				}
				else if (subType == typeof(Version))
				{
					Version version = new Version(reader.ReadElementContentAsString());
					pi.SetValue(obj, version, null);
				}
				else
				{
					object arrayName = null;
					// Collection branch: taken when the property type passes two interface checks,
					// with the names resolved through EmbeddedStringReader, and the property
					// carries XmlArrayAttribute.
					if (subType.GetInterface(EmbeddedStringReader.ReadString(123202)) != null
						&& subType.GetInterface(EmbeddedStringReader.ReadString(123169)) == null
						&& checkPropertyAttribute(pi, typeof(XmlArrayAttribute), EmbeddedStringReader.ReadString(123146), false, ref arrayName))
					{
						// The wrapper element is named by XmlArrayAttribute, or by the property
						// name when that name is empty.
						string elementName = string.IsNullOrEmpty(arrayName != null ? arrayName.ToString() : null)
							? pi.Name
							: arrayName.ToString();
						reader.ReadStartElement(elementName);

						// Only element names declared by XmlArrayItemAttribute are read as items,
						// each mapped to its declared type. A duplicate ElementName makes Add
						// throw.
						Dictionary<string, Type> itemTypes = new Dictionary<string, Type>();
						Attribute[] itemAttrs = Attribute.GetCustomAttributes(pi, typeof(XmlArrayItemAttribute), false);
						for (int i = 0; i < itemAttrs.Length; i++)
						{
							XmlArrayItemAttribute itemAttr = (XmlArrayItemAttribute)itemAttrs[i];
							itemTypes.Add(itemAttr.ElementName, itemAttr.Type);
						}

						List<object> items = new List<object>();
						while (reader.MoveToContent() == XmlNodeType.Element)
						{
							Type itemType;
							if (itemTypes.TryGetValue(reader.Name, out itemType))
							{
								object item;
								if (isOutOfTheBoxType(itemType))
								{
									item = reader.ReadElementContentAs(itemType, null);
								}
								else
								{
									// A complex item needs a parameterless constructor.
									// ReadObjectContent then requires the item element's name to
									// equal the item type's root name.
									item = Activator.CreateInstance(itemType);
									ReadObjectContent(reader, item, filter);
								}

								if (item != null)
								{
									items.Add(item);
								}
							}
							else
							{
								reader.Skip();
							}
						}
						reader.ReadEndElement();

						// An empty list leaves the property as it was.
						if (items.Count <= 0)
						{
							continue;
						}

						IEnumerable values = items;
						Type elementType = typeof(object);
						// With exactly one declared item type, that type becomes the element type;
						// otherwise the element type stays object.
						if (itemTypes.Count == 1)
						{
							foreach (Type t in itemTypes.Values)
							{
								elementType = t;
								break;
							}
						}

						bool assigned = false;
						// Direct assignment is tried when the property type is exactly
						// List<object>, or an array of object or of the element type. Array items
						// are copied into a new array of the right element type. Any exception
						// falls through to the next strategy.
						if (subType == values.GetType()
							|| subType.IsArray && (subType.GetElementType() == typeof(object) || subType.GetElementType() == elementType))
						{
							try
							{
								object assignedValue = values;
								if (subType.IsArray)
								{
									Array array = Array.CreateInstance(subType.GetElementType(), items.Count);
									for (int k = 0; k < items.Count; k++)
									{
										array.SetValue(items[k], k);
									}
									assignedValue = array;
								}
								pi.SetValue(obj, assignedValue, null);
								assigned = true;
							}
							catch
							{
							}
						}

						if (!assigned)
						{
							// Next, on the instance returned by the getter, calls a method looked
							// up by name through EmbeddedStringReader that takes IEnumerable,
							// passing the whole list.
							MethodInfo addRange = subType.GetMethod(EmbeddedStringReader.ReadString(123711), new Type[] { typeof(IEnumerable) });
							if (addRange != null)
							{
								try
								{
									addRange.Invoke(pi.GetValue(obj, null), new object[] { values });
									assigned = true;
								}
								catch
								{
								}
							}
						}

						if (!assigned)
						{
							// Then calls a method taking object once per item.
							MethodInfo add = subType.GetMethod(EmbeddedStringReader.ReadString(27507), new Type[] { typeof(object) });
							if (add != null)
							{
								try
								{
									foreach (object item in values)
									{
										add.Invoke(pi.GetValue(obj, null), new object[] { item });
									}
									assigned = true;
								}
								catch
								{
								}
							}
						}

						if (assigned || elementType == typeof(object))
						{
							continue;
						}

						// Last resort, only when a single element type is known: a method with the
						// same name taking that type, called once per item.
						MethodInfo typedAdd = subType.GetMethod(EmbeddedStringReader.ReadString(27507), new Type[] { elementType });
						if (typedAdd == null)
						{
							continue;
						}

						try
						{
							foreach (object item in values)
							{
								typedAdd.Invoke(pi.GetValue(obj, null), new object[] { item });
							}
							assigned = true;
						}
						catch
						{
						}
						continue;
					}

					// A nested object reuses the instance already in the property. Otherwise one
					// is created with the parameterless constructor and assigned, if the property
					// is writable.
					object child = pi.GetValue(obj, null);
					if (child == null)
					{
						child = Activator.CreateInstance(subType);
						if (child != null && pi.CanWrite)
						{
							pi.SetValue(obj, child, null);
						}
					}

					if (child == null)
					{
						throw new Exception(EmbeddedStringReader.ReadString(123728) + subType.Name + EmbeddedStringReader.ReadString(1299));
					}

					// The child element's name must equal the child type's root name, because
					// ReadObjectContent checks it.
					ReadObjectContent(reader, child, filter);
				}
			}
		}

		/// <summary>
		/// Fills properties marked XmlAttributeAttribute, and not ignored, from the current
		/// element's attributes. Attributes with unknown names, and properties of non-simple types,
		/// are passed over.
		/// </summary>
		private static void readAttributes(XmlReader reader, object obj, PropertyFilter filter)
		{
			PropertyInfo pi;
			Dictionary<string, PropertyInfo> attributeDict = new Dictionary<string, PropertyInfo>();
			foreach (PropertyInfo p in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!p.IsDefined(typeof(XmlIgnoreAttribute), false) && p.IsDefined(typeof(XmlAttributeAttribute), false))
				{
					attributeDict.Add(GetElementName(p), p);
				}
			}

			if (reader.HasAttributes)
			{
				for (int i = 0; i < reader.AttributeCount; i++)
				{
					// XmlConvert parses Guid, TimeSpan, double and float in the same format
					// getXmlValue writes, such as "PT1H" or "INF". Other types use
					// Convert.ChangeType with the invariant culture.
					reader.MoveToAttribute(i);
					if (attributeDict.TryGetValue(reader.Name, out pi) && isOutOfTheBoxType(pi.PropertyType))
					{
						object v;
						if (pi.PropertyType.IsEnum)
						{
							v = Enum.Parse(pi.PropertyType, reader.Value);
						}
						else if (pi.PropertyType == typeof(Guid))
						{
							v = XmlConvert.ToGuid(reader.Value);
						}
						else if (pi.PropertyType == typeof(TimeSpan))
						{
							v = XmlConvert.ToTimeSpan(reader.Value);
						}
						else if (pi.PropertyType == typeof(double))
						{
							v = XmlConvert.ToDouble(reader.Value);
						}
						else if (pi.PropertyType == typeof(float))
						{
							v = XmlConvert.ToSingle(reader.Value);
						}
						else
						{
							v = Convert.ChangeType(reader.Value, pi.PropertyType, CultureInfo.InvariantCulture);
						}

						if (filter != null)
						{
							filter(pi, obj, ref v);
						}

						pi.SetValue(obj, v, null);
					}
				}
				// Moves back from the last attribute to the element node, so the caller can test
				// IsEmptyElement and read the start tag.
				reader.MoveToElement();
			}
		}

		/// <summary>
		/// Reads one element into obj and leaves the reader past its end. The element name must
		/// equal the type's root name or type name, otherwise an exception is thrown. A
		/// self-closing element only has its attributes read.
		/// </summary>
		public static void ReadObjectContent(XmlReader reader, object obj, PropertyFilter filter = null)
		{
			if (obj == null)
			{
				throw new ArgumentNullException(EmbeddedStringReader.ReadString(123773));
			}

			reader.MoveToContent();

			// An IXmlSerializable reads the element itself, starting at the element node with its
			// tags included.
			if (obj is IXmlSerializable)
			{
				((IXmlSerializable)obj).ReadXml(reader);
				return;
			}

			object value = null;
			string name = checkPropertyAttribute(obj.GetType(), typeof(XmlRootAttribute), EmbeddedStringReader.ReadString(123146), false, ref value)
				? value.ToString()
				: obj.GetType().Name;

			if (reader.Name != name)
			{
				throw new Exception(EmbeddedStringReader.ReadString(123780));
			}

			readAttributes(reader, obj, filter);

			if (!reader.IsEmptyElement)
			{
				reader.ReadStartElement();
				reader.MoveToContent();
				ReadObject(reader, obj, filter);
				reader.ReadEndElement();
				return;
			}

			reader.Skip();
		}

		/// <summary>
		/// Parses the string with default reader settings and fills obj from its root element.
		/// </summary>
		public static void ReadObjectFromString(string xml, object obj, PropertyFilter filter = null)
		{
			using (StringReader r = new StringReader(xml))
			using (XmlReader reader = XmlReader.Create(r))
			{
				reader.MoveToContent();
				ReadObjectContent(reader, obj, filter);
			}
		}

		/// <summary>
		/// Serializes obj to indented XML with no namespace. Disposing the writer flushes it into
		/// the builder before ToString is called.
		/// </summary>
		public static string WriteObjectToString(object obj, PropertyFilter filter = null)
		{
			StringBuilder sb = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(sb, settings))
			{
				WriteObject(writer, obj, filter);
			}
			return sb.ToString();
		}

		#endregion
	}
}
