using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field
{
	/// <summary>The answer of api/login.</summary>
	[DataContract]
	internal sealed class Login
	{
		[DataMember]
		public string ticket { get; set; }
	}

	/// <summary>One area of api/areas.</summary>
	[DataContract]
	internal sealed class Area
	{
	}

	/// <summary>One project of fieldapi/admin/v1/project_names.</summary>
	[DataContract]
	internal sealed class ProjectName
	{
		[DataMember(Name = "project_id")]
		public string Id { get; set; }

		/// <summary>The JSON reader in use ignores DataMember names: it fills <see cref="Id"/> through this.</summary>
		public string project_id { set { Id = value; } }

		[DataMember(Name = "name")]
		public string Name { get; set; }
	}

	/// <summary>The answer of api/project: a project the ticket may use.</summary>
	[DataContract]
	internal sealed class Project
	{
		[DataMember]
		public string project_id { get; set; }

		[DataMember]
		public string name { get; set; }

		public bool IsValid
		{
			get { return !string.IsNullOrEmpty(project_id); }
		}
	}
}

namespace Talnelia.Bim360.Field
{
	/// <summary>An attachment of an issue.</summary>
	[DataContract]
	internal sealed class Attachment
	{
	}
}
