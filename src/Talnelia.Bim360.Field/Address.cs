/*
 * Holds one postal address read through a data-contract serializer and turns it into multi-line
 * text. Each member is a private backing field behind a public property marked DataMember with no
 * name, so the property name, underscores included, is the serialized name, and the serializer
 * fills the object through the setters. ToDelimitedRow builds one line for each street part, one
 * combined line for city, state and postal code, and optionally a country line, then drops blank
 * lines.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field
{
    [DataContract]
    internal sealed class Address
    {
        string _address1;
        [DataMember]
        public string address1
        {
            get
            {
                return _address1;
            }
            set
            {
                _address1 = value;
            }
        }
        string _address2;
        [DataMember]
        public string address2
        {
            get
            {
                return _address2;
            }
            set
            {
                _address2 = value;
            }
        }
        string _address3;
        [DataMember]
        public string address3
        {
            get
            {
                return _address3;
            }
            set
            {
                _address3 = value;
            }
        }
        string _city;
        [DataMember]
        public string city
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
            }
        }
        /// <summary>
        /// Typed as object, so the serializer decides its runtime type; ToDelimitedRow never reads
        /// it.
        /// </summary>
        object _county;
        [DataMember]
        public object county
        {
            get
            {
                return _county;
            }
            set
            {
                _county = value;
            }
        }
        string _state;
        [DataMember]
        public string state
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }
        string _country;
        [DataMember]
        public string country
        {
            get
            {
                return _country;
            }
            set
            {
                _country = value;
            }
        }
        string _postalCode;
        [DataMember]
        public string postal_code
        {
            get
            {
                return _postalCode;
            }
            set
            {
                _postalCode = value;
            }
        }
        public string ToDelimitedRow(bool includeCountry = false)
        {
            // Street parts are only null-coalesced here; they are trimmed later, in the final
            // filter.
            var strings = new[] { this.address1 ?? "", this.address2 ?? "", this.address3 ?? "" }.ToList();

            var addressParts = new[] { city ?? "", state ?? "", postal_code ?? "" }
                                          .Select(i => i.Trim()).ToArray();

            // The embedded format string receives four values: city, then a separator read from
            // the reader only when both city and state are non-empty after trimming, then state
            // and postal code. With city "Springfield", an empty state and postal code "12345",
            // the separator value is "".
            strings.Add(string.Format(App.EmbeddedStringReader.ReadString(269914),
                addressParts[0],
                addressParts[0] != "" && addressParts[1] != "" ? App.EmbeddedStringReader.ReadString(16485) : "",
                addressParts[1],
                addressParts[2]));

            if (includeCountry)
                strings.Add(country ?? "");

            // Trims every line and drops the empty ones, so null or blank street parts, a blank
            // country and a locality line that formats to whitespace leave no empty rows in the
            // joined result.
            strings = strings.Select(i => i.Trim()).Where(i => i != "").ToList();
            return string.Join(Environment.NewLine, strings.ToArray());
        }
    }
}
