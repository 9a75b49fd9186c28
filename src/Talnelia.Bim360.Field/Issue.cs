/*
 * Holds one issue record as a data contract whose snake_case property names are the wire names,
 * since no DataMember sets a Name. The serializer fills each property through its setter, and the
 * private fields only back those properties.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field;

[DataContract]
internal sealed class Issue
{
	private Attachment[] attachmentsField;

	private Comment[] commentsField;

	private string created_atField;

	private string created_byField;

	private DataField[] fieldsField;

	private string idField;

	private string updated_atField;

	[DataMember]
	public Attachment[] attachments
	{
		get
		{
			return attachmentsField;
		}
		set
		{
			attachmentsField = value;
		}
	}

	[DataMember]
	public Comment[] comments
	{
		get
		{
			return commentsField;
		}
		set
		{
			commentsField = value;
		}
	}

	/// <summary>
	/// Both timestamps stay raw strings. Nothing here parses them, so callers must parse and
	/// compare them themselves.
	/// </summary>
	[DataMember]
	public string created_at
	{
		get
		{
			return created_atField;
		}
		set
		{
			created_atField = value;
		}
	}

	[DataMember]
	public string created_by
	{
		get
		{
			return created_byField;
		}
		set
		{
			created_byField = value;
		}
	}

	[DataMember]
	public DataField[] fields
	{
		get
		{
			return fieldsField;
		}
		set
		{
			fieldsField = value;
		}
	}

	[DataMember]
	public string id
	{
		get
		{
			return idField;
		}
		set
		{
			idField = value;
		}
	}

	[DataMember]
	public string updated_at
	{
		get
		{
			return updated_atField;
		}
		set
		{
			updated_atField = value;
		}
	}
}
