using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Talnelia.Viewpoint.Soap.DocumentService
{
    [Serializable]
    [DataContract(Namespace = "http://api.4projects.com/2009/03", Name = "Markup")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class Markup : InfoBase
    {
        [OptionalField]
        private UserItem CreatedByField;
        [OptionalField]
        private Guid CurrentRevisionIDField;
        [OptionalField]
        private string DescriptionField;
        [OptionalField]
        private string FullPathField;
        [OptionalField]
        private LinkedContainer[] LinkedContainersField;
        [OptionalField]
        private MarkupRevision[] MarkupRevisionsField;
        [OptionalField]
        private UserItem ModifiedByField;
        [OptionalField]
        private string NameField;
        [OptionalField]
        private string NumberField;
        [OptionalField]
        private Guid ParentIDField;
        [OptionalField]
        private string StatusField;

        public Markup()
        {
        }

        [DataMember]
        public UserItem CreatedBy
        {
            get { return CreatedByField; }
            set
            {
                if ((object)CreatedByField != (object)value)
                {
                    CreatedByField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282524));
                }
            }
        }

        [DataMember]
        public Guid CurrentRevisionID
        {
            get { return CurrentRevisionIDField; }
            set
            {
                if (!CurrentRevisionIDField.Equals(value))
                {
                    CurrentRevisionIDField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282768));
                }
            }
        }

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set
            {
                if ((object)DescriptionField != (object)value)
                {
                    DescriptionField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(63666));
                }
            }
        }

        [DataMember]
        public string FullPath
        {
            get { return FullPathField; }
            set
            {
                if ((object)FullPathField != (object)value)
                {
                    FullPathField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(280659));
                }
            }
        }

        [DataMember]
        public LinkedContainer[] LinkedContainers
        {
            get { return LinkedContainersField; }
            set
            {
                if (LinkedContainersField != value)
                {
                    LinkedContainersField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282803));
                }
            }
        }

        [DataMember]
        public MarkupRevision[] MarkupRevisions
        {
            get { return MarkupRevisionsField; }
            set
            {
                if (MarkupRevisionsField != value)
                {
                    MarkupRevisionsField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282836));
                }
            }
        }

        [DataMember]
        public UserItem ModifiedBy
        {
            get { return ModifiedByField; }
            set
            {
                if ((object)ModifiedByField != (object)value)
                {
                    ModifiedByField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282867));
                }
            }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set
            {
                if ((object)NameField != (object)value)
                {
                    NameField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(26210));
                }
            }
        }

        [DataMember]
        public string Number
        {
            get { return NumberField; }
            set
            {
                if ((object)NumberField != (object)value)
                {
                    NumberField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282888));
                }
            }
        }

        [DataMember]
        public Guid ParentID
        {
            get { return ParentIDField; }
            set
            {
                if (!ParentIDField.Equals(value))
                {
                    ParentIDField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(280621));
                }
            }
        }

        [DataMember]
        public string Status
        {
            get { return StatusField; }
            set
            {
                if ((object)StatusField != (object)value)
                {
                    StatusField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282901));
                }
            }
        }
    }

    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [DataContract(Namespace = "http://api.4projects.com/2009/03", Name = "MarkupRevision")]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class MarkupRevision : InfoBase
    {
        [OptionalField]
        private User AuthorField;
        [OptionalField]
        private DateTime DateAuthoredField;
        [OptionalField]
        private DateTime DateCreatedField;
        [OptionalField]
        private DateTime DateModifiedField;
        [OptionalField]
        private ExternalRecipient[] ExternalRecipientsField;
        [OptionalField]
        private FileInfo[] FilesField;
        [OptionalField]
        private User[] InternalRecipientsField;
        [OptionalField]
        private string NotesField;
        [OptionalField]
        private int PercentageCompleteField;
        [OptionalField]
        private string ReferenceField;
        [OptionalField]
        private string StateField;
        [OptionalField]
        private StatusItem StatusField;

        public MarkupRevision()
        {
        }

        [DataMember]
        public User Author
        {
            get { return AuthorField; }
            set
            {
                if ((object)AuthorField != (object)value)
                {
                    AuthorField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(281380));
                }
            }
        }

        [DataMember]
        public DateTime DateAuthored
        {
            get { return DateAuthoredField; }
            set
            {
                if (!DateAuthoredField.Equals(value))
                {
                    DateAuthoredField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(281393));
                }
            }
        }

        [DataMember]
        public DateTime DateCreated
        {
            get { return DateCreatedField; }
            set
            {
                if (!DateCreatedField.Equals(value))
                {
                    DateCreatedField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282616));
                }
            }
        }

        [DataMember]
        public DateTime DateModified
        {
            get { return DateModifiedField; }
            set
            {
                if (!DateModifiedField.Equals(value))
                {
                    DateModifiedField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(281418));
                }
            }
        }

        [DataMember]
        public ExternalRecipient[] ExternalRecipients
        {
            get { return ExternalRecipientsField; }
            set
            {
                if (ExternalRecipientsField != value)
                {
                    ExternalRecipientsField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(281443));
                }
            }
        }

        [DataMember]
        public FileInfo[] Files
        {
            get { return FilesField; }
            set
            {
                if (FilesField != value)
                {
                    FilesField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(281480));
                }
            }
        }

        [DataMember]
        public User[] InternalRecipients
        {
            get { return InternalRecipientsField; }
            set
            {
                if (InternalRecipientsField != value)
                {
                    InternalRecipientsField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282950));
                }
            }
        }

        [DataMember]
        public string Notes
        {
            get { return NotesField; }
            set
            {
                if ((object)NotesField != (object)value)
                {
                    NotesField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282987));
                }
            }
        }

        [DataMember]
        public int PercentageComplete
        {
            get { return PercentageCompleteField; }
            set
            {
                if (!PercentageCompleteField.Equals(value))
                {
                    PercentageCompleteField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282998));
                }
            }
        }

        [DataMember]
        public string Reference
        {
            get { return ReferenceField; }
            set
            {
                if ((object)ReferenceField != (object)value)
                {
                    ReferenceField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(281361));
                }
            }
        }

        [DataMember]
        public string State
        {
            get { return StateField; }
            set
            {
                if ((object)StateField != (object)value)
                {
                    StateField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(266411));
                }
            }
        }

        [DataMember]
        public StatusItem Status
        {
            get { return StatusField; }
            set
            {
                if ((object)StatusField != (object)value)
                {
                    StatusField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282901));
                }
            }
        }
    }

    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [DataContract(Namespace = "http://api.4projects.com/2009/11", Name = "Url")]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class Url : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private UserItem CreatedByField;
        [OptionalField]
        private DateTime DateCreatedField;
        [OptionalField]
        private DateTime DateModifiedField;
        [OptionalField]
        private bool DeletedField;
        [OptionalField]
        private Guid IDField;
        [OptionalField]
        private string LabelTextField;
        [OptionalField]
        private string LabelTooltipTextField;
        [OptionalField]
        private UserItem ModifiedByField;
        [OptionalField]
        private Guid OwnerIDField;
        [OptionalField]
        private ObjectType OwnerTypeField;
        [OptionalField]
        private DateTime TimeStampField;
        [OptionalField]
        private string UrlLinkField;
        [OptionalField]
        private string UrlTextField;
        [OptionalField]
        private string UrlTooltipTextField;

        public Url()
        {
        }

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public UserItem CreatedBy
        {
            get { return CreatedByField; }
            set
            {
                if ((object)CreatedByField != (object)value)
                {
                    CreatedByField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282524));
                }
            }
        }

        [DataMember]
        public DateTime DateCreated
        {
            get { return DateCreatedField; }
            set
            {
                if (!DateCreatedField.Equals(value))
                {
                    DateCreatedField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282616));
                }
            }
        }

        [DataMember]
        public DateTime DateModified
        {
            get { return DateModifiedField; }
            set
            {
                if (!DateModifiedField.Equals(value))
                {
                    DateModifiedField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(281418));
                }
            }
        }

        [DataMember]
        public bool Deleted
        {
            get { return DeletedField; }
            set
            {
                if (!DeletedField.Equals(value))
                {
                    DeletedField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(283590));
                }
            }
        }

        [DataMember]
        public Guid ID
        {
            get { return IDField; }
            set
            {
                if (!IDField.Equals(value))
                {
                    IDField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(280676));
                }
            }
        }

        [DataMember]
        public string LabelText
        {
            get { return LabelTextField; }
            set
            {
                if ((object)LabelTextField != (object)value)
                {
                    LabelTextField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(283605));
                }
            }
        }

        [DataMember]
        public string LabelTooltipText
        {
            get { return LabelTooltipTextField; }
            set
            {
                if ((object)LabelTooltipTextField != (object)value)
                {
                    LabelTooltipTextField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(283624));
                }
            }
        }

        [DataMember]
        public UserItem ModifiedBy
        {
            get { return ModifiedByField; }
            set
            {
                if ((object)ModifiedByField != (object)value)
                {
                    ModifiedByField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(282867));
                }
            }
        }

        [DataMember]
        public Guid OwnerID
        {
            get { return OwnerIDField; }
            set
            {
                if (!OwnerIDField.Equals(value))
                {
                    OwnerIDField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(283657));
                }
            }
        }

        [DataMember]
        public ObjectType OwnerType
        {
            get { return OwnerTypeField; }
            set
            {
                if (!OwnerTypeField.Equals(value))
                {
                    OwnerTypeField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(283672));
                }
            }
        }

        [DataMember]
        public DateTime TimeStamp
        {
            get { return TimeStampField; }
            set
            {
                if (!TimeStampField.Equals(value))
                {
                    TimeStampField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(84768));
                }
            }
        }

        [DataMember]
        public string UrlLink
        {
            get { return UrlLinkField; }
            set
            {
                if ((object)UrlLinkField != (object)value)
                {
                    UrlLinkField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(283691));
                }
            }
        }

        [DataMember]
        public string UrlText
        {
            get { return UrlTextField; }
            set
            {
                if ((object)UrlTextField != (object)value)
                {
                    UrlTextField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(283706));
                }
            }
        }

        [DataMember]
        public string UrlTooltipText
        {
            get { return UrlTooltipTextField; }
            set
            {
                if ((object)UrlTooltipTextField != (object)value)
                {
                    UrlTooltipTextField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(283721));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://api.4projects.com/2009/03", Name = "ExternalRecipient")]
    public class ExternalRecipient : IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private string EMailField;
        [OptionalField]
        private string NameField;

        public ExternalRecipient()
        {
        }

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public string EMail
        {
            get { return EMailField; }
            set
            {
                if ((object)EMailField != (object)value)
                {
                    EMailField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(283750));
                }
            }
        }

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set
            {
                if ((object)NameField != (object)value)
                {
                    NameField = value;
                    RaisePropertyChanged(App.EmbeddedStringReader.ReadString(26210));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/", Name = "User")]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough]
    public class User : ServiceBase
    {
        public User()
        {
        }
    }
}
