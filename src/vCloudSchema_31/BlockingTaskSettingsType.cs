using System.Xml.Serialization;

namespace vCloudSchema_31
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("BlockingTaskSettings", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class BlockingTaskSettingsType : ResourceType1 {
        
        private string timeoutActionField;
        
        private TaskOperationListType blockingTaskOperationsField;
        
        private long timeoutInMillisecondsField;
        
        /// <remarks/>
        public string TimeoutAction {
            get {
                return this.timeoutActionField;
            }
            set {
                this.timeoutActionField = value;
            }
        }
        
        /// <remarks/>
        public TaskOperationListType BlockingTaskOperations {
            get {
                return this.blockingTaskOperationsField;
            }
            set {
                this.blockingTaskOperationsField = value;
            }
        }
        
        /// <remarks/>
        public long TimeoutInMilliseconds {
            get {
                return this.timeoutInMillisecondsField;
            }
            set {
                this.timeoutInMillisecondsField = value;
            }
        }
    }
}
