namespace vCloudSchema_31 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("RemoteUriProbeResult", Namespace="http://www.vmware.com/vcloud/v1.5", IsNullable=false)]
    public partial class RemoteUriProbeResultType : VCloudExtensibleType {
        private RemoteUriProbeResultStatus statusField;

        private bool statusFieldSpecified;

        private string errorMessageField;

        private string sslThumbprintField;

        private byte[] sslCertificateEncodedField;

        public RemoteUriProbeResultStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusSpecified {
            get {
                return this.statusFieldSpecified;
            }
            set {
                this.statusFieldSpecified = value;
            }
        }

        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }

        public string SslThumbprint {
            get {
                return this.sslThumbprintField;
            }
            set {
                this.sslThumbprintField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SslCertificateEncoded {
            get {
                return this.sslCertificateEncodedField;
            }
            set {
                this.sslCertificateEncodedField = value;
            }
        }
    }
}
