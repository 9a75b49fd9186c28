using System;
using System.Collections;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace App
{
	internal static partial class PropertySerializer
	{
		/// <summary>
		/// Writes one property as a child element the way <see cref="ReadObject"/> reads it back:
		/// a simple value as text, a collection marked [XmlArray] as its [XmlArrayItem] elements,
		/// any other object as a nested element. Returns false when nothing is written.
		/// </summary>
		public static bool WriteElement(XmlWriter writer, PropertyInfo pi, object obj, PropertyFilter filter = null)
		{
			if (pi.IsDefined(typeof(XmlIgnoreAttribute), false) || pi.IsDefined(typeof(XmlAttributeAttribute), false))
				return false;

			var propValue = pi.GetValue(obj, null);
			var defValue = GetDefaultValue(pi);

			if ((propValue == null && defValue == null) || ((propValue != null) && propValue.Equals(defValue)))
				return false;

			var source = pi.PropertyType;
			if (filter != null && filter(pi, obj, ref propValue))
			{
				source = propValue.GetType();
			}

			string name = GetItemName(pi);
			if (isOutOfTheBoxType(source))
			{
				writer.WriteElementString(name, getXmlValue(propValue, source));
				return true;
			}

			if (source == typeof(Version))
			{
				writer.WriteElementString(name, propValue.ToString());
				return true;
			}

			object arrayName = null;
			if (source.GetInterface(EmbeddedStringReader.ReadString(123202)) != null
				&& source.GetInterface(EmbeddedStringReader.ReadString(123169)) == null
				&& checkPropertyAttribute(pi, typeof(XmlArrayAttribute), EmbeddedStringReader.ReadString(123146), false, ref arrayName))
			{
				Attribute[] itemAttrs = Attribute.GetCustomAttributes(pi, typeof(XmlArrayItemAttribute), false);
				writer.WriteStartElement(string.IsNullOrEmpty(arrayName != null ? arrayName.ToString() : null) ? pi.Name : arrayName.ToString());
				foreach (object item in (IEnumerable)propValue)
				{
					XmlArrayItemAttribute itemAttr = null;
					for (int i = 0; item != null && i < itemAttrs.Length && itemAttr == null; i++)
					{
						var attr = (XmlArrayItemAttribute)itemAttrs[i];
						if (attr.Type == null || attr.Type.IsInstanceOfType(item))
						{
							itemAttr = attr;
						}
					}

					if (itemAttr == null)
						continue;

					Type itemType = item.GetType();
					string itemName = string.IsNullOrEmpty(itemAttr.ElementName) ? itemType.Name : itemAttr.ElementName;
					if (isOutOfTheBoxType(itemType))
					{
						writer.WriteElementString(itemName, getXmlValue(item, itemType));
					}
					else
					{
						WriteObject(writer, item, filter, false, itemName);
					}
				}
				writer.WriteEndElement();
				return true;
			}

			WriteObject(writer, propValue, filter, false, name);
			return true;
		}
	}
}
