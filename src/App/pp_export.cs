/*
 * Callbacks holds five XML-processing steps whose signatures match its five static Func fields:
 * test a node, turn it into an element, keep non-null elements, read a value for "group_id", and
 * format a report line from that value. The Func fields are not assigned here. Instance is one
 * shared object that offers the matching instance methods.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Management;

namespace App
{
    internal static partial class ErrorReporter
    {

        [Serializable]
        internal sealed class Callbacks
        {
            public static Func<XmlNode, bool>     ElementNodeFilter;
            public static Func<XmlNode, XmlElement>    ToElement;
            public static Func<XmlElement, bool> ElementFilter;
            public static Func<XmlElement, string>     ElementNameSelector;
            public static Func<string, string>    StringTrimmer;

            public static readonly ErrorReporter.Callbacks Instance = new Callbacks();

            /// <summary>
            /// Returns what StringMatcher.Equals2 gives when it compares the SingletonHolder0703
            /// result for the node with "add_authorized_object".
            /// </summary>
            internal bool MatchesNodeName(XmlNode node)
            {
                return
                    StringMatcher.Equals2(
                        SingletonHolder0703.c77f3bbcec5ce064711a6842b35803218(node), 
                        "add_authorized_object"
                    );
            }
            internal XmlElement AsElement(XmlNode node)
            {
                return XmlElementTryCaster.TryCast(node);
            }
            internal bool FilterElement(XmlElement element)
            {
                return element != null;
            }
            internal string     GetAttributeValue(XmlElement element)
            {
                return     DefaultHolder1083.c77f3bbcec5ce064711a6842b35803218(element, "group_id");
            }
            internal string FormatMessage(string value)
            {
                // Slot 0 comes from SingletonHolder1176, slot 1 is the value, and slots 2 and 3
                // are ErrorReporter.MapKey and ErrorReporter.Resolve of it. Slots 0 and 1 are
                // joined with no space between them.
                var a = "Запись {0}{1} {2} {3}";
                return string.Format(a, SingletonHolder1176.cc7ed0fe86838f6fc719f5745b1aee501(), value, ErrorReporter.MapKey(value), ErrorReporter.Resolve(value));
            }
            internal void HandleError(Exception exception)
            {
            }
        }

    }
}
