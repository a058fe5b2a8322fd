/*
 * Holds the values of one SOAP header: a username, password, device serial number, token, echo
 * message and data content, each a plain string. Because the class derives from SoapHeader, an
 * ASMX client proxy can write it into the envelope's Header. XmlSerializer then writes each public
 * property as an element named after that property, in the namespace given by the XmlType
 * attribute. A property left null is omitted from the XML rather than sent as an empty element.
 */
#pragma warning disable 1591

namespace ValleDex.PKIService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class SecuredWebServiceHeader : global::System.Web.Services.Protocols.SoapHeader {
        
        /// <summary>
        /// These are the backing fields for the properties below, and each one stays null until its
        /// setter runs.
        /// </summary>
        private string usernameField;
        
        private string passwordField;
        
        private string deviceSerialNumberField;
        
        private string authenticatedTokenField;
        
        private string echoMsgField;
        
        private string dataContentField;
        
        /// <remarks/>
        public string Username {
            get {
                return this.usernameField;
            }
            // Each setter stores the value as given, including null or an empty string, with no
            // length or format check.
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
        public string DeviceSerialNumber {
            get {
                return this.deviceSerialNumberField;
            }
            set {
                this.deviceSerialNumberField = value;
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
        public string EchoMsg {
            get {
                return this.echoMsgField;
            }
            set {
                this.echoMsgField = value;
            }
        }
        
        /// <remarks/>
        public string DataContent {
            get {
                return this.dataContentField;
            }
            set {
                this.dataContentField = value;
            }
        }
    }
}

#pragma warning restore 1591
