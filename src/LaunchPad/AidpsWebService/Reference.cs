namespace LaunchPad.AidpsWebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class EndRunResponseBody {
        
        private System.Xml.Linq.XElement endRunResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement EndRunResult {
            get {
                return this.endRunResultField;
            }
            set {
                this.endRunResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class AddItemRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class AddItemResponseBody {
        
        private System.Xml.Linq.XElement addItemResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement AddItemResult {
            get {
                return this.addItemResultField;
            }
            set {
                this.addItemResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetScanlineFieldsRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetScanlineFieldsResponseBody {
        
        private System.Xml.Linq.XElement getScanlineFieldsResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement GetScanlineFieldsResult {
            get {
                return this.getScanlineFieldsResultField;
            }
            set {
                this.getScanlineFieldsResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetEndorseDataRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetEndorseDataResponseBody {
        
        private System.Xml.Linq.XElement getEndorseDataResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement GetEndorseDataResult {
            get {
                return this.getEndorseDataResultField;
            }
            set {
                this.getEndorseDataResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetDeviceDataRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetDeviceDataResponseBody {
        
        private System.Xml.Linq.XElement getDeviceDataResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement GetDeviceDataResult {
            get {
                return this.getDeviceDataResultField;
            }
            set {
                this.getDeviceDataResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetTransportRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetTransportResponseBody {
        
        private System.Xml.Linq.XElement getTransportResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement GetTransportResult {
            get {
                return this.getTransportResultField;
            }
            set {
                this.getTransportResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class AllocateTransportRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class AllocateTransportResponseBody {
        
        private System.Xml.Linq.XElement allocateTransportResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement AllocateTransportResult {
            get {
                return this.allocateTransportResultField;
            }
            set {
                this.allocateTransportResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetKeyValueRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetKeyValueResponseBody {
        
        private System.Xml.Linq.XElement getKeyValueResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement GetKeyValueResult {
            get {
                return this.getKeyValueResultField;
            }
            set {
                this.getKeyValueResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class SetKeyValueRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class SetKeyValueResponseBody {
        
        private System.Xml.Linq.XElement setKeyValueResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement SetKeyValueResult {
            get {
                return this.setKeyValueResultField;
            }
            set {
                this.setKeyValueResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class DeleteKeyValueRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class DeleteKeyValueResponseBody {
        
        private System.Xml.Linq.XElement deleteKeyValueResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement DeleteKeyValueResult {
            get {
                return this.deleteKeyValueResultField;
            }
            set {
                this.deleteKeyValueResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetUserTilesRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetUserTilesResponseBody {
        
        private System.Xml.Linq.XElement getUserTilesResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement GetUserTilesResult {
            get {
                return this.getUserTilesResultField;
            }
            set {
                this.getUserTilesResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetItemImageRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetItemImageResponseBody {
        
        private System.Xml.Linq.XElement getItemImageResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement GetItemImageResult {
            get {
                return this.getItemImageResultField;
            }
            set {
                this.getItemImageResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetSuspenseItemImageRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class GetSuspenseItemImageResponseBody {
        
        private System.Xml.Linq.XElement getSuspenseItemImageResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement GetSuspenseItemImageResult {
            get {
                return this.getSuspenseItemImageResultField;
            }
            set {
                this.getSuspenseItemImageResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class AddItemImagesRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class AddItemImagesResponseBody {
        
        private System.Xml.Linq.XElement addItemImagesResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement AddItemImagesResult {
            get {
                return this.addItemImagesResultField;
            }
            set {
                this.addItemImagesResultField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class DoICRRequestBody {
        
        private string strField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Str {
            get {
                return this.strField;
            }
            set {
                this.strField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/TorranorAidpsWebServices/")]
    public partial class DoICRResponseBody {
        
        private System.Xml.Linq.XElement doICRResultField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Xml.Linq.XElement DoICRResult {
            get {
                return this.doICRResultField;
            }
            set {
                this.doICRResultField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TorranorAidpsWebServiceClassSoapClient : System.ServiceModel.ClientBase<TorranorAidpsWebServiceClassSoap>, TorranorAidpsWebServiceClassSoap {
        
        public TorranorAidpsWebServiceClassSoapClient() {
        }
        
        public TorranorAidpsWebServiceClassSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TorranorAidpsWebServiceClassSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TorranorAidpsWebServiceClassSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TorranorAidpsWebServiceClassSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ProcessMessageResponse TorranorAidpsWebServiceClassSoap.ProcessMessage(ProcessMessageRequest request) {
            return base.Channel.ProcessMessage(request);
        }
        
        public System.Xml.Linq.XElement ProcessMessage(string Str) {
            ProcessMessageRequest inValue = new ProcessMessageRequest();
            inValue.Body = new ProcessMessageRequestBody();
            inValue.Body.Str = Str;
            ProcessMessageResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).ProcessMessage(inValue);
            return retVal.Body.ProcessMessageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ProcessMessageResponse> TorranorAidpsWebServiceClassSoap.ProcessMessageAsync(ProcessMessageRequest request) {
            return base.Channel.ProcessMessageAsync(request);
        }
        
        public System.Threading.Tasks.Task<ProcessMessageResponse> ProcessMessageAsync(string Str) {
            ProcessMessageRequest inValue = new ProcessMessageRequest();
            inValue.Body = new ProcessMessageRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).ProcessMessageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StartRunResponse TorranorAidpsWebServiceClassSoap.StartRun(StartRunRequest request) {
            return base.Channel.StartRun(request);
        }
        
        public System.Xml.Linq.XElement StartRun(string Str) {
            StartRunRequest inValue = new StartRunRequest();
            inValue.Body = new StartRunRequestBody();
            inValue.Body.Str = Str;
            StartRunResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).StartRun(inValue);
            return retVal.Body.StartRunResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<StartRunResponse> TorranorAidpsWebServiceClassSoap.StartRunAsync(StartRunRequest request) {
            return base.Channel.StartRunAsync(request);
        }
        
        public System.Threading.Tasks.Task<StartRunResponse> StartRunAsync(string Str) {
            StartRunRequest inValue = new StartRunRequest();
            inValue.Body = new StartRunRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).StartRunAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EndRunResponse TorranorAidpsWebServiceClassSoap.EndRun(EndRunRequest request) {
            return base.Channel.EndRun(request);
        }
        
        public System.Xml.Linq.XElement EndRun(string Str) {
            EndRunRequest inValue = new EndRunRequest();
            inValue.Body = new EndRunRequestBody();
            inValue.Body.Str = Str;
            EndRunResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).EndRun(inValue);
            return retVal.Body.EndRunResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EndRunResponse> TorranorAidpsWebServiceClassSoap.EndRunAsync(EndRunRequest request) {
            return base.Channel.EndRunAsync(request);
        }
        
        public System.Threading.Tasks.Task<EndRunResponse> EndRunAsync(string Str) {
            EndRunRequest inValue = new EndRunRequest();
            inValue.Body = new EndRunRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).EndRunAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddItemResponse TorranorAidpsWebServiceClassSoap.AddItem(AddItemRequest request) {
            return base.Channel.AddItem(request);
        }
        
        public System.Xml.Linq.XElement AddItem(string Str) {
            AddItemRequest inValue = new AddItemRequest();
            inValue.Body = new AddItemRequestBody();
            inValue.Body.Str = Str;
            AddItemResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).AddItem(inValue);
            return retVal.Body.AddItemResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddItemResponse> TorranorAidpsWebServiceClassSoap.AddItemAsync(AddItemRequest request) {
            return base.Channel.AddItemAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddItemResponse> AddItemAsync(string Str) {
            AddItemRequest inValue = new AddItemRequest();
            inValue.Body = new AddItemRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).AddItemAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetScanlineFieldsResponse TorranorAidpsWebServiceClassSoap.GetScanlineFields(GetScanlineFieldsRequest request) {
            return base.Channel.GetScanlineFields(request);
        }
        
        public System.Xml.Linq.XElement GetScanlineFields(string Str) {
            GetScanlineFieldsRequest inValue = new GetScanlineFieldsRequest();
            inValue.Body = new GetScanlineFieldsRequestBody();
            inValue.Body.Str = Str;
            GetScanlineFieldsResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).GetScanlineFields(inValue);
            return retVal.Body.GetScanlineFieldsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetScanlineFieldsResponse> TorranorAidpsWebServiceClassSoap.GetScanlineFieldsAsync(GetScanlineFieldsRequest request) {
            return base.Channel.GetScanlineFieldsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetScanlineFieldsResponse> GetScanlineFieldsAsync(string Str) {
            GetScanlineFieldsRequest inValue = new GetScanlineFieldsRequest();
            inValue.Body = new GetScanlineFieldsRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).GetScanlineFieldsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetEndorseDataResponse TorranorAidpsWebServiceClassSoap.GetEndorseData(GetEndorseDataRequest request) {
            return base.Channel.GetEndorseData(request);
        }
        
        public System.Xml.Linq.XElement GetEndorseData(string Str) {
            GetEndorseDataRequest inValue = new GetEndorseDataRequest();
            inValue.Body = new GetEndorseDataRequestBody();
            inValue.Body.Str = Str;
            GetEndorseDataResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).GetEndorseData(inValue);
            return retVal.Body.GetEndorseDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetEndorseDataResponse> TorranorAidpsWebServiceClassSoap.GetEndorseDataAsync(GetEndorseDataRequest request) {
            return base.Channel.GetEndorseDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetEndorseDataResponse> GetEndorseDataAsync(string Str) {
            GetEndorseDataRequest inValue = new GetEndorseDataRequest();
            inValue.Body = new GetEndorseDataRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).GetEndorseDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDeviceDataResponse TorranorAidpsWebServiceClassSoap.GetDeviceData(GetDeviceDataRequest request) {
            return base.Channel.GetDeviceData(request);
        }
        
        public System.Xml.Linq.XElement GetDeviceData(string Str) {
            GetDeviceDataRequest inValue = new GetDeviceDataRequest();
            inValue.Body = new GetDeviceDataRequestBody();
            inValue.Body.Str = Str;
            GetDeviceDataResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).GetDeviceData(inValue);
            return retVal.Body.GetDeviceDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetDeviceDataResponse> TorranorAidpsWebServiceClassSoap.GetDeviceDataAsync(GetDeviceDataRequest request) {
            return base.Channel.GetDeviceDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetDeviceDataResponse> GetDeviceDataAsync(string Str) {
            GetDeviceDataRequest inValue = new GetDeviceDataRequest();
            inValue.Body = new GetDeviceDataRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).GetDeviceDataAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTransportResponse TorranorAidpsWebServiceClassSoap.GetTransport(GetTransportRequest request) {
            return base.Channel.GetTransport(request);
        }
        
        public System.Xml.Linq.XElement GetTransport(string Str) {
            GetTransportRequest inValue = new GetTransportRequest();
            inValue.Body = new GetTransportRequestBody();
            inValue.Body.Str = Str;
            GetTransportResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).GetTransport(inValue);
            return retVal.Body.GetTransportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetTransportResponse> TorranorAidpsWebServiceClassSoap.GetTransportAsync(GetTransportRequest request) {
            return base.Channel.GetTransportAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetTransportResponse> GetTransportAsync(string Str) {
            GetTransportRequest inValue = new GetTransportRequest();
            inValue.Body = new GetTransportRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).GetTransportAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AllocateTransportResponse TorranorAidpsWebServiceClassSoap.AllocateTransport(AllocateTransportRequest request) {
            return base.Channel.AllocateTransport(request);
        }
        
        public System.Xml.Linq.XElement AllocateTransport(string Str) {
            AllocateTransportRequest inValue = new AllocateTransportRequest();
            inValue.Body = new AllocateTransportRequestBody();
            inValue.Body.Str = Str;
            AllocateTransportResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).AllocateTransport(inValue);
            return retVal.Body.AllocateTransportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AllocateTransportResponse> TorranorAidpsWebServiceClassSoap.AllocateTransportAsync(AllocateTransportRequest request) {
            return base.Channel.AllocateTransportAsync(request);
        }
        
        public System.Threading.Tasks.Task<AllocateTransportResponse> AllocateTransportAsync(string Str) {
            AllocateTransportRequest inValue = new AllocateTransportRequest();
            inValue.Body = new AllocateTransportRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).AllocateTransportAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetKeyValueResponse TorranorAidpsWebServiceClassSoap.GetKeyValue(GetKeyValueRequest request) {
            return base.Channel.GetKeyValue(request);
        }
        
        public System.Xml.Linq.XElement GetKeyValue(string Str) {
            GetKeyValueRequest inValue = new GetKeyValueRequest();
            inValue.Body = new GetKeyValueRequestBody();
            inValue.Body.Str = Str;
            GetKeyValueResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).GetKeyValue(inValue);
            return retVal.Body.GetKeyValueResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetKeyValueResponse> TorranorAidpsWebServiceClassSoap.GetKeyValueAsync(GetKeyValueRequest request) {
            return base.Channel.GetKeyValueAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetKeyValueResponse> GetKeyValueAsync(string Str) {
            GetKeyValueRequest inValue = new GetKeyValueRequest();
            inValue.Body = new GetKeyValueRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).GetKeyValueAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetKeyValueResponse TorranorAidpsWebServiceClassSoap.SetKeyValue(SetKeyValueRequest request) {
            return base.Channel.SetKeyValue(request);
        }
        
        public System.Xml.Linq.XElement SetKeyValue(string Str) {
            SetKeyValueRequest inValue = new SetKeyValueRequest();
            inValue.Body = new SetKeyValueRequestBody();
            inValue.Body.Str = Str;
            SetKeyValueResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).SetKeyValue(inValue);
            return retVal.Body.SetKeyValueResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetKeyValueResponse> TorranorAidpsWebServiceClassSoap.SetKeyValueAsync(SetKeyValueRequest request) {
            return base.Channel.SetKeyValueAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetKeyValueResponse> SetKeyValueAsync(string Str) {
            SetKeyValueRequest inValue = new SetKeyValueRequest();
            inValue.Body = new SetKeyValueRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).SetKeyValueAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteKeyValueResponse TorranorAidpsWebServiceClassSoap.DeleteKeyValue(DeleteKeyValueRequest request) {
            return base.Channel.DeleteKeyValue(request);
        }
        
        public System.Xml.Linq.XElement DeleteKeyValue(string Str) {
            DeleteKeyValueRequest inValue = new DeleteKeyValueRequest();
            inValue.Body = new DeleteKeyValueRequestBody();
            inValue.Body.Str = Str;
            DeleteKeyValueResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).DeleteKeyValue(inValue);
            return retVal.Body.DeleteKeyValueResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DeleteKeyValueResponse> TorranorAidpsWebServiceClassSoap.DeleteKeyValueAsync(DeleteKeyValueRequest request) {
            return base.Channel.DeleteKeyValueAsync(request);
        }
        
        public System.Threading.Tasks.Task<DeleteKeyValueResponse> DeleteKeyValueAsync(string Str) {
            DeleteKeyValueRequest inValue = new DeleteKeyValueRequest();
            inValue.Body = new DeleteKeyValueRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).DeleteKeyValueAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserTilesResponse TorranorAidpsWebServiceClassSoap.GetUserTiles(GetUserTilesRequest request) {
            return base.Channel.GetUserTiles(request);
        }
        
        public System.Xml.Linq.XElement GetUserTiles(string Str) {
            GetUserTilesRequest inValue = new GetUserTilesRequest();
            inValue.Body = new GetUserTilesRequestBody();
            inValue.Body.Str = Str;
            GetUserTilesResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).GetUserTiles(inValue);
            return retVal.Body.GetUserTilesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetUserTilesResponse> TorranorAidpsWebServiceClassSoap.GetUserTilesAsync(GetUserTilesRequest request) {
            return base.Channel.GetUserTilesAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetUserTilesResponse> GetUserTilesAsync(string Str) {
            GetUserTilesRequest inValue = new GetUserTilesRequest();
            inValue.Body = new GetUserTilesRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).GetUserTilesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetItemImageResponse TorranorAidpsWebServiceClassSoap.GetItemImage(GetItemImageRequest request) {
            return base.Channel.GetItemImage(request);
        }
        
        public System.Xml.Linq.XElement GetItemImage(string Str) {
            GetItemImageRequest inValue = new GetItemImageRequest();
            inValue.Body = new GetItemImageRequestBody();
            inValue.Body.Str = Str;
            GetItemImageResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).GetItemImage(inValue);
            return retVal.Body.GetItemImageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetItemImageResponse> TorranorAidpsWebServiceClassSoap.GetItemImageAsync(GetItemImageRequest request) {
            return base.Channel.GetItemImageAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetItemImageResponse> GetItemImageAsync(string Str) {
            GetItemImageRequest inValue = new GetItemImageRequest();
            inValue.Body = new GetItemImageRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).GetItemImageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSuspenseItemImageResponse TorranorAidpsWebServiceClassSoap.GetSuspenseItemImage(GetSuspenseItemImageRequest request) {
            return base.Channel.GetSuspenseItemImage(request);
        }
        
        public System.Xml.Linq.XElement GetSuspenseItemImage(string Str) {
            GetSuspenseItemImageRequest inValue = new GetSuspenseItemImageRequest();
            inValue.Body = new GetSuspenseItemImageRequestBody();
            inValue.Body.Str = Str;
            GetSuspenseItemImageResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).GetSuspenseItemImage(inValue);
            return retVal.Body.GetSuspenseItemImageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetSuspenseItemImageResponse> TorranorAidpsWebServiceClassSoap.GetSuspenseItemImageAsync(GetSuspenseItemImageRequest request) {
            return base.Channel.GetSuspenseItemImageAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetSuspenseItemImageResponse> GetSuspenseItemImageAsync(string Str) {
            GetSuspenseItemImageRequest inValue = new GetSuspenseItemImageRequest();
            inValue.Body = new GetSuspenseItemImageRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).GetSuspenseItemImageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddItemImagesResponse TorranorAidpsWebServiceClassSoap.AddItemImages(AddItemImagesRequest request) {
            return base.Channel.AddItemImages(request);
        }
        
        public System.Xml.Linq.XElement AddItemImages(string Str) {
            AddItemImagesRequest inValue = new AddItemImagesRequest();
            inValue.Body = new AddItemImagesRequestBody();
            inValue.Body.Str = Str;
            AddItemImagesResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).AddItemImages(inValue);
            return retVal.Body.AddItemImagesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddItemImagesResponse> TorranorAidpsWebServiceClassSoap.AddItemImagesAsync(AddItemImagesRequest request) {
            return base.Channel.AddItemImagesAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddItemImagesResponse> AddItemImagesAsync(string Str) {
            AddItemImagesRequest inValue = new AddItemImagesRequest();
            inValue.Body = new AddItemImagesRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).AddItemImagesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DoICRResponse TorranorAidpsWebServiceClassSoap.DoICR(DoICRRequest request) {
            return base.Channel.DoICR(request);
        }
        
        public System.Xml.Linq.XElement DoICR(string Str) {
            DoICRRequest inValue = new DoICRRequest();
            inValue.Body = new DoICRRequestBody();
            inValue.Body.Str = Str;
            DoICRResponse retVal = ((TorranorAidpsWebServiceClassSoap)(this)).DoICR(inValue);
            return retVal.Body.DoICRResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DoICRResponse> TorranorAidpsWebServiceClassSoap.DoICRAsync(DoICRRequest request) {
            return base.Channel.DoICRAsync(request);
        }
        
        public System.Threading.Tasks.Task<DoICRResponse> DoICRAsync(string Str) {
            DoICRRequest inValue = new DoICRRequest();
            inValue.Body = new DoICRRequestBody();
            inValue.Body.Str = Str;
            return ((TorranorAidpsWebServiceClassSoap)(this)).DoICRAsync(inValue);
        }
    }
}
