#pragma warning disable 1591

namespace LaunchPad.AidpsWebService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ProcessMessageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ProcessMessage", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.ProcessMessageRequestBody Body;
        
        public ProcessMessageRequest() {
        }
        
        public ProcessMessageRequest(LaunchPad.AidpsWebService.ProcessMessageRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Torranor.Aidps.WebServices.DCB")]
    public partial class ProcessMessageRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Str;
        
        public ProcessMessageRequestBody() {
        }
        
        public ProcessMessageRequestBody(string Str) {
            this.Str = Str;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ProcessMessageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ProcessMessageResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.ProcessMessageResponseBody Body;
        
        public ProcessMessageResponse() {
        }
        
        public ProcessMessageResponse(LaunchPad.AidpsWebService.ProcessMessageResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Torranor.Aidps.WebServices.DCB")]
    public partial class ProcessMessageResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.Linq.XElement ProcessMessageResult;
        
        public ProcessMessageResponseBody() {
        }
        
        public ProcessMessageResponseBody(System.Xml.Linq.XElement ProcessMessageResult) {
            this.ProcessMessageResult = ProcessMessageResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StartRunRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StartRun", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.StartRunRequestBody Body;
        
        public StartRunRequest() {
        }
        
        public StartRunRequest(LaunchPad.AidpsWebService.StartRunRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Torranor.Aidps.WebServices.DCB")]
    public partial class StartRunRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Str;
        
        public StartRunRequestBody() {
        }
        
        public StartRunRequestBody(string Str) {
            this.Str = Str;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class StartRunResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="StartRunResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.StartRunResponseBody Body;
        
        public StartRunResponse() {
        }
        
        public StartRunResponse(LaunchPad.AidpsWebService.StartRunResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Torranor.Aidps.WebServices.DCB")]
    public partial class StartRunResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.Linq.XElement StartRunResult;
        
        public StartRunResponseBody() {
        }
        
        public StartRunResponseBody(System.Xml.Linq.XElement StartRunResult) {
            this.StartRunResult = StartRunResult;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EndRunRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EndRun", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.EndRunRequestBody Body;
        
        public EndRunRequest() {
        }
        
        public EndRunRequest(LaunchPad.AidpsWebService.EndRunRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="Torranor.Aidps.WebServices.DCB")]
    public partial class EndRunRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Str;
        
        public EndRunRequestBody() {
        }
        
        public EndRunRequestBody(string Str) {
            this.Str = Str;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EndRunResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EndRunResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.EndRunResponseBody Body;
        
        public EndRunResponse() {
        }
        
        public EndRunResponse(LaunchPad.AidpsWebService.EndRunResponseBody Body) {
            this.Body = Body;
        }
    }
}
#pragma warning restore 1591
