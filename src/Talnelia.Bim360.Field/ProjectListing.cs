/*
 * Holds one project entry as a data contract. Every public property carries DataMember with no
 * Name, so its snake_case name is the serialized name, and each property just reads or writes its
 * private backing field. No member is marked IsRequired, so a value absent from the input keeps
 * its default: null for strings, arrays, objects and the nullable int, and false for every bool.
 */
using System.Runtime.Serialization;

namespace Talnelia.Bim360.Field;

[DataContract]
internal sealed class ProjectListing
{
	private string project_idField;

	private string nameField;

	/// <summary>
	/// Nullable, so a missing or null value stays null instead of becoming 0; callers must check
	/// HasValue before using it as a number.
	/// </summary>
	private int? default_issue_due_dateField;

	private string issue_workflow_ruleField;

	/// <summary>
	/// Like every bool below, a missing value reads as false, so after deserialization an absent
	/// value and an explicit false cannot be told apart.
	/// </summary>
	private bool is_activeField;

	/// <summary>
	/// The element type is object, so the serializer chooses the runtime type of each entry; code
	/// reading these arrays must type-check before casting.
	/// </summary>
	private object[] issue_filtersField;

	/// <summary>
	/// The setter stores the array reference and the getter returns it unchanged, so edits made
	/// through the returned array show up in this object.
	/// </summary>
	private DocumentPath[] document_pathsField;

	private Permission[] permissionsField;

	/// <summary>
	/// Kept as one string, not an array; nothing here splits it.
	/// </summary>
	private string user_rolesField;

	private string user_company_idField;

	private bool lock_closed_checklistsField;

	private bool lock_closed_tasksField;

	private bool task_edit_by_assignee_onlyField;

	private bool always_allow_attachmentsField;

	private object[] filtersField;

	private bool is_subField;

	private bool needs_dunsField;

	private bool is_trialField;

	/// <summary>
	/// Declared as object, like brand_color and business_unit, so any value, including null, is
	/// accepted without a fixed shape; readers must check its runtime type.
	/// </summary>
	private object brandField;

	private object brand_colorField;

	private bool allow_photo_timestampField;

	private object business_unitField;

	private bool include_in_reportsField;

	[DataMember]
	public string project_id
	{
		get
		{
			return project_idField;
		}
		set
		{
			project_idField = value;
		}
	}

	[DataMember]
	public string name
	{
		get
		{
			return nameField;
		}
		set
		{
			nameField = value;
		}
	}

	[DataMember]
	public int? default_issue_due_date
	{
		get
		{
			return default_issue_due_dateField;
		}
		set
		{
			default_issue_due_dateField = value;
		}
	}

	[DataMember]
	public string issue_workflow_rule
	{
		get
		{
			return issue_workflow_ruleField;
		}
		set
		{
			issue_workflow_ruleField = value;
		}
	}

	[DataMember]
	public bool is_active
	{
		get
		{
			return is_activeField;
		}
		set
		{
			is_activeField = value;
		}
	}

	[DataMember]
	public object[] issue_filters
	{
		get
		{
			return issue_filtersField;
		}
		set
		{
			issue_filtersField = value;
		}
	}

	[DataMember]
	public DocumentPath[] document_paths
	{
		get
		{
			return document_pathsField;
		}
		set
		{
			document_pathsField = value;
		}
	}

	[DataMember]
	public Permission[] permissions
	{
		get
		{
			return permissionsField;
		}
		set
		{
			permissionsField = value;
		}
	}

	[DataMember]
	public string user_roles
	{
		get
		{
			return user_rolesField;
		}
		set
		{
			user_rolesField = value;
		}
	}

	[DataMember]
	public string user_company_id
	{
		get
		{
			return user_company_idField;
		}
		set
		{
			user_company_idField = value;
		}
	}

	[DataMember]
	public bool lock_closed_checklists
	{
		get
		{
			return lock_closed_checklistsField;
		}
		set
		{
			lock_closed_checklistsField = value;
		}
	}

	[DataMember]
	public bool lock_closed_tasks
	{
		get
		{
			return lock_closed_tasksField;
		}
		set
		{
			lock_closed_tasksField = value;
		}
	}

	[DataMember]
	public bool task_edit_by_assignee_only
	{
		get
		{
			return task_edit_by_assignee_onlyField;
		}
		set
		{
			task_edit_by_assignee_onlyField = value;
		}
	}

	[DataMember]
	public bool always_allow_attachments
	{
		get
		{
			return always_allow_attachmentsField;
		}
		set
		{
			always_allow_attachmentsField = value;
		}
	}

	[DataMember]
	public object[] filters
	{
		get
		{
			return filtersField;
		}
		set
		{
			filtersField = value;
		}
	}

	[DataMember]
	public bool is_sub
	{
		get
		{
			return is_subField;
		}
		set
		{
			is_subField = value;
		}
	}

	[DataMember]
	public bool needs_duns
	{
		get
		{
			return needs_dunsField;
		}
		set
		{
			needs_dunsField = value;
		}
	}

	[DataMember]
	public bool is_trial
	{
		get
		{
			return is_trialField;
		}
		set
		{
			is_trialField = value;
		}
	}

	[DataMember]
	public object brand
	{
		get
		{
			return brandField;
		}
		set
		{
			brandField = value;
		}
	}

	[DataMember]
	public object brand_color
	{
		get
		{
			return brand_colorField;
		}
		set
		{
			brand_colorField = value;
		}
	}

	[DataMember]
	public bool allow_photo_timestamp
	{
		get
		{
			return allow_photo_timestampField;
		}
		set
		{
			allow_photo_timestampField = value;
		}
	}

	[DataMember]
	public object business_unit
	{
		get
		{
			return business_unitField;
		}
		set
		{
			business_unitField = value;
		}
	}

	[DataMember]
	public bool include_in_reports
	{
		get
		{
			return include_in_reportsField;
		}
		set
		{
			include_in_reportsField = value;
		}
	}
}
