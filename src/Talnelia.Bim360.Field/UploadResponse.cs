/*
 * Holds metadata for one stored document (identifiers, file name, path, content type, dates and a
 * thumbnail name) as a data contract. Each snake_case property name is its serialized name, and
 * each property simply wraps a private field.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field;

[DataContract]
internal sealed class UploadResponse
{
	private string content_typeField;

	private string document_idField;

	/// <summary>
	/// Both file dates are kept as strings; nothing here parses them, and a missing value leaves
	/// null.
	/// </summary>
	private string fcreate_dateField;

	private string filenameField;

	private string fmod_dateField;

	/// <summary>
	/// None of the members is marked IsRequired, so an absent member such as parent_id deserializes
	/// to null.
	/// </summary>
	private string parent_idField;

	private string pathField;

	private string thumb_image_nameField;

	[DataMember]
	public string content_type
	{
		get
		{
			return content_typeField;
		}
		set
		{
			content_typeField = value;
		}
	}

	[DataMember]
	public string document_id
	{
		get
		{
			return document_idField;
		}
		set
		{
			document_idField = value;
		}
	}

	[DataMember]
	public string fcreate_date
	{
		get
		{
			return fcreate_dateField;
		}
		set
		{
			fcreate_dateField = value;
		}
	}

	[DataMember]
	public string filename
	{
		get
		{
			return filenameField;
		}
		set
		{
			filenameField = value;
		}
	}

	[DataMember]
	public string fmod_date
	{
		get
		{
			return fmod_dateField;
		}
		set
		{
			fmod_dateField = value;
		}
	}

	[DataMember]
	public string parent_id
	{
		get
		{
			return parent_idField;
		}
		set
		{
			parent_idField = value;
		}
	}

	[DataMember]
	public string path
	{
		get
		{
			return pathField;
		}
		set
		{
			pathField = value;
		}
	}

	[DataMember]
	public string thumb_image_name
	{
		get
		{
			return thumb_image_nameField;
		}
		set
		{
			thumb_image_nameField = value;
		}
	}
}
