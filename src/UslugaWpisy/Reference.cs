namespace KsięgaGości.UslugaWpisy {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Wpis", Namespace="http://schemas.datacontract.org/2004/07/Ksi%C4%99gaGo%C5%9Bci.BibliotekaUslug")]
    [System.SerializableAttribute()]
    public struct Wpis : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdresIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NazwaUżytkownikaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TreśćField;
        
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
        public string AdresIP {
            get {
                return this.AdresIPField;
            }
            set {
                if ((object.ReferenceEquals(this.AdresIPField, value) != true)) {
                    this.AdresIPField = value;
                    this.RaisePropertyChanged("AdresIP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Data {
            get {
                return this.DataField;
            }
            set {
                if ((this.DataField.Equals(value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NazwaUżytkownika {
            get {
                return this.NazwaUżytkownikaField;
            }
            set {
                if ((object.ReferenceEquals(this.NazwaUżytkownikaField, value) != true)) {
                    this.NazwaUżytkownikaField = value;
                    this.RaisePropertyChanged("NazwaUżytkownika");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Treść {
            get {
                return this.TreśćField;
            }
            set {
                if ((object.ReferenceEquals(this.TreśćField, value) != true)) {
                    this.TreśćField = value;
                    this.RaisePropertyChanged("Treść");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        private void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UslugaWpisyClient : System.ServiceModel.ClientBase<IUslugaWpisy>, IUslugaWpisy {
        
        public UslugaWpisyClient() {
        }
        
        public UslugaWpisyClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UslugaWpisyClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UslugaWpisyClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UslugaWpisyClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int PobierzLiczbęWpisów() {
            return base.Channel.PobierzLiczbęWpisów();
        }
        
        public System.Threading.Tasks.Task<int> PobierzLiczbęWpisówAsync() {
            return base.Channel.PobierzLiczbęWpisówAsync();
        }
        
        public void DodajWpis(KsięgaGości.UslugaWpisy.Wpis nowyWpis) {
            base.Channel.DodajWpis(nowyWpis);
        }
        
        public System.Threading.Tasks.Task DodajWpisAsync(KsięgaGości.UslugaWpisy.Wpis nowyWpis) {
            return base.Channel.DodajWpisAsync(nowyWpis);
        }
        
        public KsięgaGości.UslugaWpisy.Wpis[] PobierzWszystkieWpisy() {
            return base.Channel.PobierzWszystkieWpisy();
        }
        
        public System.Threading.Tasks.Task<KsięgaGości.UslugaWpisy.Wpis[]> PobierzWszystkieWpisyAsync() {
            return base.Channel.PobierzWszystkieWpisyAsync();
        }
    }
}
namespace KsięgaGości.UslugaWpisy {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UslugaWpisy.IUslugaWpisy")]
    public interface IUslugaWpisy {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUslugaWpisy/PobierzLiczbęWpisów", ReplyAction="http://tempuri.org/IUslugaWpisy/PobierzLiczbęWpisówResponse")]
        int PobierzLiczbęWpisów();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUslugaWpisy/PobierzLiczbęWpisów", ReplyAction="http://tempuri.org/IUslugaWpisy/PobierzLiczbęWpisówResponse")]
        System.Threading.Tasks.Task<int> PobierzLiczbęWpisówAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUslugaWpisy/DodajWpis", ReplyAction="http://tempuri.org/IUslugaWpisy/DodajWpisResponse")]
        void DodajWpis(KsięgaGości.UslugaWpisy.Wpis nowyWpis);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUslugaWpisy/DodajWpis", ReplyAction="http://tempuri.org/IUslugaWpisy/DodajWpisResponse")]
        System.Threading.Tasks.Task DodajWpisAsync(KsięgaGości.UslugaWpisy.Wpis nowyWpis);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUslugaWpisy/PobierzWszystkieWpisy", ReplyAction="http://tempuri.org/IUslugaWpisy/PobierzWszystkieWpisyResponse")]
        KsięgaGości.UslugaWpisy.Wpis[] PobierzWszystkieWpisy();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUslugaWpisy/PobierzWszystkieWpisy", ReplyAction="http://tempuri.org/IUslugaWpisy/PobierzWszystkieWpisyResponse")]
        System.Threading.Tasks.Task<KsięgaGości.UslugaWpisy.Wpis[]> PobierzWszystkieWpisyAsync();
    }
}
