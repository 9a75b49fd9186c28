/*
 * Turns an XML string into an object of type T with XmlSerializer, optionally overriding the
 * expected root element name. TryDeserialize first checks the root element against the serializer,
 * then rewinds the buffered bytes and deserializes; Deserialize wraps it and throws
 * ArgumentException when that check fails.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace App
{
  internal static class XmlDeserializer
  {
    internal static bool TryDeserialize<T>(string xml, out T result, string rootAttributeName = null)
    {
      XmlSerializer xmlSerializer;
      // Without an override, the expected root comes from T's own XML mapping; with one such as
      // "My Root", the fallback check below matches the encoded name My_x0020_Root.
      if (string.IsNullOrEmpty(rootAttributeName))
      {
        xmlSerializer = new XmlSerializer(typeof (T));
      }
      else
      {
        XmlRootAttribute root = new XmlRootAttribute();
        root.ElementName = rootAttributeName;
        xmlSerializer = new XmlSerializer(typeof (T), root);
      }
      XmlSerializer serializer = xmlSerializer;
      MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(xml));
      try
      {
        XmlReader xmlReader = XmlReader.Create((Stream) memoryStream);
        try
        {
          // Mono's CanDeserialize compares a root name with spaces unencoded, while the serializer itself writes and reads it encoded.
          if (serializer.CanDeserialize(xmlReader) || (rootAttributeName != null && xmlReader.IsStartElement(XmlConvert.EncodeLocalName(rootAttributeName))))
          {
            // The reader has already pulled bytes from the stream, so the stream is rewound before
            // Deserialize reads it again from the start.
            memoryStream.Seek(0L, SeekOrigin.Begin);
            result = (T) serializer.Deserialize((Stream) memoryStream);
            return true;
          }
          result = default (T);
          return false;
        }
        finally
        {
          if (xmlReader != null)
            ((IDisposable) xmlReader).Dispose();
        }
      }
      finally
      {
        if (memoryStream != null)
          ((IDisposable) memoryStream).Dispose();
      }
    }

    internal static T Deserialize<T>(string xml, string rootAttributeName = null)
    {
      T result;
      if (!XmlDeserializer.TryDeserialize<T>(xml, out result, rootAttributeName))
        throw new ArgumentException("Cannot Deserialize " + typeof (T).Name + " object from XML string \"" + xml);
      return result;
    }
  }
}
