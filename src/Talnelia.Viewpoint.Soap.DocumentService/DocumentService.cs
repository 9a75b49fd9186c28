namespace Talnelia.Viewpoint.Soap.DocumentService {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Information about an operation result.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResult", Namespace="http://api.4projects.com/2009/03")]
    [System.SerializableAttribute()]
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
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        public OperationResult() {
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler a = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler b;
				do
				{
				    b = a;
				    System.ComponentModel.PropertyChangedEventHandler c = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(b, value)));
				    a = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedField, c, b);
				}
				while (((object)a != (object)b));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler a = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler b;
				do
				{
				    b = a;
				    System.ComponentModel.PropertyChangedEventHandler c = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(b, value)));
				    a = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref this.propertyChangedField, c, b);
				}
				while (((object)a != (object)b));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler a = this.propertyChangedField;
            if ((a != null)) {
                a(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
