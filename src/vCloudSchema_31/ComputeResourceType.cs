namespace vCloudSchema_31 {
    using System.Xml.Serialization;



    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/v1.5")]
    public partial class ComputeResourceType : VCloudExtensibleType {
        
        private long configuredField;
        
        private long reservationField;
        
        private bool reservationFieldSpecified;
        
        private long limitField;
        
        private bool limitFieldSpecified;
        
        private ResourceSharesLevelType sharesLevelField;
        
        private bool sharesLevelFieldSpecified;
        
        private int sharesField;
        
        private bool sharesFieldSpecified;
        
        public long Configured {
            get {
                return this.configuredField;
            }
            set {
                this.configuredField = value;
            }
        }
        
        public long Reservation {
            get {
                return this.reservationField;
            }
            set {
                this.reservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReservationSpecified {
            get {
                return this.reservationFieldSpecified;
            }
            set {
                this.reservationFieldSpecified = value;
            }
        }
        
        public long Limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LimitSpecified {
            get {
                return this.limitFieldSpecified;
            }
            set {
                this.limitFieldSpecified = value;
            }
        }
        
        public ResourceSharesLevelType SharesLevel {
            get {
                return this.sharesLevelField;
            }
            set {
                this.sharesLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharesLevelSpecified {
            get {
                return this.sharesLevelFieldSpecified;
            }
            set {
                this.sharesLevelFieldSpecified = value;
            }
        }
        
        public int Shares {
            get {
                return this.sharesField;
            }
            set {
                this.sharesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharesSpecified {
            get {
                return this.sharesFieldSpecified;
            }
            set {
                this.sharesFieldSpecified = value;
            }
        }
    }
}
