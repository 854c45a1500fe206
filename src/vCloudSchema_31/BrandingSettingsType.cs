using System.Xml.Serialization;

namespace vCloudSchema_31
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.vmware.com/vcloud/extension/v1.5")]
    [System.Xml.Serialization.XmlRootAttribute("BrandingSettings", Namespace="http://www.vmware.com/vcloud/extension/v1.5", IsNullable=false)]
    public partial class BrandingSettingsType : ResourceType1 {
        
        private string companyNameField;
        
        private byte[] loginPageCustomizationThemeField;
        
        private string themeField;
        
        private byte[] previewCustomThemeField;
        
        private byte[] finalCustomThemeField;
        
        private string aboutCompanyUrlField;
        
        private string supportUrlField;
        
        private string signUpUrlField;
        
        private string forgotUserNameOrPasswordURLField;
        
        /// <remarks/>
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] LoginPageCustomizationTheme {
            get {
                return this.loginPageCustomizationThemeField;
            }
            set {
                this.loginPageCustomizationThemeField = value;
            }
        }
        
        /// <remarks/>
        public string Theme {
            get {
                return this.themeField;
            }
            set {
                this.themeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] PreviewCustomTheme {
            get {
                return this.previewCustomThemeField;
            }
            set {
                this.previewCustomThemeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] FinalCustomTheme {
            get {
                return this.finalCustomThemeField;
            }
            set {
                this.finalCustomThemeField = value;
            }
        }
        
        /// <remarks/>
        public string AboutCompanyUrl {
            get {
                return this.aboutCompanyUrlField;
            }
            set {
                this.aboutCompanyUrlField = value;
            }
        }
        
        /// <remarks/>
        public string SupportUrl {
            get {
                return this.supportUrlField;
            }
            set {
                this.supportUrlField = value;
            }
        }
        
        /// <remarks/>
        public string SignUpUrl {
            get {
                return this.signUpUrlField;
            }
            set {
                this.signUpUrlField = value;
            }
        }
        
        /// <remarks/>
        public string ForgotUserNameOrPasswordURL {
            get {
                return this.forgotUserNameOrPasswordURLField;
            }
            set {
                this.forgotUserNameOrPasswordURLField = value;
            }
        }
    }
}
