/*
 * Defines a SOAP header that the XmlSerializer reads and writes as a root element in the namespace
 * named by its XmlType and XmlRoot attributes. It carries a username, password, serial number,
 * product name, model number and an authenticated token alongside a web service call. Each
 * property only gets or sets its private backing field, so the class has no logic and needs no
 * order of calls. Warning 1591, for public members without XML doc comments, is turned off here
 * and restored after the namespace.
 */
#pragma warning disable 1591

namespace ValleDex.RKIService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class SecuredWebServiceHeader : global::System.Web.Services.Protocols.SoapHeader {
        
        /// <summary>
        /// Each backing field stays null until set. The XmlSerializer writes each set property as a
        /// child element named after the property and leaves null ones out.
        /// </summary>
        private string usernameField;
        
        private string passwordField;
        
        private string serialNumberField;
        
        private string productNameField;
        
        private string modelNumField;
        
        private string authenticatedTokenField;
        
        /// <summary>
        /// On deserialization, this collects any attributes on the header element that no declared
        /// member maps to, and writes them back on serialization. Null means there are none.
        /// </summary>
        private global::System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <remarks/>
        public string ModelNum {
            get {
                return this.modelNumField;
            }
            set {
                this.modelNumField = value;
            }
        }
        
        /// <remarks/>
        public string AuthenticatedToken {
            get {
                return this.authenticatedTokenField;
            }
            set {
                this.authenticatedTokenField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public global::System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
}

#pragma warning restore 1591
