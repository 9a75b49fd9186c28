#pragma warning disable 1591

namespace Talnelia.Viewpoint.Soap.DocumentContainerService {
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://api.4projects.com/2009/03", Name="OperationResult")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OperationResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IndexInBatchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ObjectChildIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ObjectIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuccessField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IndexInBatch {
            get {
                return this.IndexInBatchField;
            }
            set {
                if ((this.IndexInBatchField.Equals(value) != true)) {
                    this.IndexInBatchField = value;
                    this.RaisePropertyChanged("IndexInBatch");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ObjectChildID {
            get {
                return this.ObjectChildIDField;
            }
            set {
                if ((this.ObjectChildIDField.Equals(value) != true)) {
                    this.ObjectChildIDField = value;
                    this.RaisePropertyChanged("ObjectChildID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ObjectID {
            get {
                return this.ObjectIDField;
            }
            set {
                if ((this.ObjectIDField.Equals(value) != true)) {
                    this.ObjectIDField = value;
                    this.RaisePropertyChanged("ObjectID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceField, value) != true)) {
                    this.ReferenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
                }
            }
        }
        
        private System.ComponentModel.PropertyChangedEventHandler __PropertyChanged;
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler;
                handler = this.__PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler assumed;
                do {
                    assumed = handler;
                    System.ComponentModel.PropertyChangedEventHandler finalized;
                    finalized = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(assumed, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.__PropertyChanged, finalized, assumed);
                }
                while ((object.ReferenceEquals(handler, assumed) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler;
                handler = this.__PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler assumed;
                do {
                    assumed = handler;
                    System.ComponentModel.PropertyChangedEventHandler finalized;
                    finalized = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(assumed, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.__PropertyChanged, finalized, assumed);
                }
                while ((object.ReferenceEquals(handler, assumed) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged;
            propertyChanged = this.__PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://api.4projects.com/2009/03", Name="DocumentContainerInfo")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DocumentContainerInfo : Talnelia.Viewpoint.Soap.DocumentContainerService.ContainerInfoBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NamingConDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NamingConPatternNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NamingConRegExField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerParentType ParentTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NamingConDescription {
            get {
                return this.NamingConDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.NamingConDescriptionField, value) != true)) {
                    this.NamingConDescriptionField = value;
                    this.RaisePropertyChanged("NamingConDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NamingConPatternName {
            get {
                return this.NamingConPatternNameField;
            }
            set {
                if ((object.ReferenceEquals(this.NamingConPatternNameField, value) != true)) {
                    this.NamingConPatternNameField = value;
                    this.RaisePropertyChanged("NamingConPatternName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NamingConRegEx {
            get {
                return this.NamingConRegExField;
            }
            set {
                if ((object.ReferenceEquals(this.NamingConRegExField, value) != true)) {
                    this.NamingConRegExField = value;
                    this.RaisePropertyChanged("NamingConRegEx");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Talnelia.Viewpoint.Soap.DocumentContainerService.DocumentContainerParentType ParentType {
            get {
                return this.ParentTypeField;
            }
            set {
                if ((this.ParentTypeField.Equals(value) != true)) {
                    this.ParentTypeField = value;
                    this.RaisePropertyChanged("ParentType");
                }
            }
        }
    }
}

#pragma warning restore 1591
