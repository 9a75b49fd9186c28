/*
 * Wraps the single current_date value as a data contract, kept as an unparsed string.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field;

[DataContract]
internal sealed class ServerTimestamp
{
	private string current_dateField;

	[DataMember]
	public string current_date
	{
		get
		{
			return current_dateField;
		}
		set
		{
			current_dateField = value;
		}
	}
}
