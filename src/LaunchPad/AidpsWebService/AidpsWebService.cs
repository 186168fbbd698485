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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddItemRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddItem", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.AddItemRequestBody Body;
        
        public AddItemRequest() {
        }
        
        public AddItemRequest(LaunchPad.AidpsWebService.AddItemRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddItemResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddItemResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.AddItemResponseBody Body;
        
        public AddItemResponse() {
        }
        
        public AddItemResponse(LaunchPad.AidpsWebService.AddItemResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetScanlineFieldsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetScanlineFields", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetScanlineFieldsRequestBody Body;
        
        public GetScanlineFieldsRequest() {
        }
        
        public GetScanlineFieldsRequest(LaunchPad.AidpsWebService.GetScanlineFieldsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetScanlineFieldsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetScanlineFieldsResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetScanlineFieldsResponseBody Body;
        
        public GetScanlineFieldsResponse() {
        }
        
        public GetScanlineFieldsResponse(LaunchPad.AidpsWebService.GetScanlineFieldsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEndorseDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetEndorseData", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetEndorseDataRequestBody Body;
        
        public GetEndorseDataRequest() {
        }
        
        public GetEndorseDataRequest(LaunchPad.AidpsWebService.GetEndorseDataRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEndorseDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetEndorseDataResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetEndorseDataResponseBody Body;
        
        public GetEndorseDataResponse() {
        }
        
        public GetEndorseDataResponse(LaunchPad.AidpsWebService.GetEndorseDataResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDeviceDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDeviceData", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetDeviceDataRequestBody Body;
        
        public GetDeviceDataRequest() {
        }
        
        public GetDeviceDataRequest(LaunchPad.AidpsWebService.GetDeviceDataRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDeviceDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDeviceDataResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetDeviceDataResponseBody Body;
        
        public GetDeviceDataResponse() {
        }
        
        public GetDeviceDataResponse(LaunchPad.AidpsWebService.GetDeviceDataResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransportRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransport", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetTransportRequestBody Body;
        
        public GetTransportRequest() {
        }
        
        public GetTransportRequest(LaunchPad.AidpsWebService.GetTransportRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransportResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetTransportResponseBody Body;
        
        public GetTransportResponse() {
        }
        
        public GetTransportResponse(LaunchPad.AidpsWebService.GetTransportResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AllocateTransportRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AllocateTransport", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.AllocateTransportRequestBody Body;
        
        public AllocateTransportRequest() {
        }
        
        public AllocateTransportRequest(LaunchPad.AidpsWebService.AllocateTransportRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AllocateTransportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AllocateTransportResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.AllocateTransportResponseBody Body;
        
        public AllocateTransportResponse() {
        }
        
        public AllocateTransportResponse(LaunchPad.AidpsWebService.AllocateTransportResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetKeyValueRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetKeyValue", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetKeyValueRequestBody Body;
        
        public GetKeyValueRequest() {
        }
        
        public GetKeyValueRequest(LaunchPad.AidpsWebService.GetKeyValueRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetKeyValueResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetKeyValueResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetKeyValueResponseBody Body;
        
        public GetKeyValueResponse() {
        }
        
        public GetKeyValueResponse(LaunchPad.AidpsWebService.GetKeyValueResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetKeyValueRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetKeyValue", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.SetKeyValueRequestBody Body;
        
        public SetKeyValueRequest() {
        }
        
        public SetKeyValueRequest(LaunchPad.AidpsWebService.SetKeyValueRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetKeyValueResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetKeyValueResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.SetKeyValueResponseBody Body;
        
        public SetKeyValueResponse() {
        }
        
        public SetKeyValueResponse(LaunchPad.AidpsWebService.SetKeyValueResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteKeyValueRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteKeyValue", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.DeleteKeyValueRequestBody Body;
        
        public DeleteKeyValueRequest() {
        }
        
        public DeleteKeyValueRequest(LaunchPad.AidpsWebService.DeleteKeyValueRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteKeyValueResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteKeyValueResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.DeleteKeyValueResponseBody Body;
        
        public DeleteKeyValueResponse() {
        }
        
        public DeleteKeyValueResponse(LaunchPad.AidpsWebService.DeleteKeyValueResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserTilesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserTiles", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetUserTilesRequestBody Body;
        
        public GetUserTilesRequest() {
        }
        
        public GetUserTilesRequest(LaunchPad.AidpsWebService.GetUserTilesRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserTilesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserTilesResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetUserTilesResponseBody Body;
        
        public GetUserTilesResponse() {
        }
        
        public GetUserTilesResponse(LaunchPad.AidpsWebService.GetUserTilesResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetItemImageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetItemImage", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetItemImageRequestBody Body;
        
        public GetItemImageRequest() {
        }
        
        public GetItemImageRequest(LaunchPad.AidpsWebService.GetItemImageRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetItemImageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetItemImageResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetItemImageResponseBody Body;
        
        public GetItemImageResponse() {
        }
        
        public GetItemImageResponse(LaunchPad.AidpsWebService.GetItemImageResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSuspenseItemImageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSuspenseItemImage", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetSuspenseItemImageRequestBody Body;
        
        public GetSuspenseItemImageRequest() {
        }
        
        public GetSuspenseItemImageRequest(LaunchPad.AidpsWebService.GetSuspenseItemImageRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSuspenseItemImageResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSuspenseItemImageResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.GetSuspenseItemImageResponseBody Body;
        
        public GetSuspenseItemImageResponse() {
        }
        
        public GetSuspenseItemImageResponse(LaunchPad.AidpsWebService.GetSuspenseItemImageResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddItemImagesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddItemImages", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.AddItemImagesRequestBody Body;
        
        public AddItemImagesRequest() {
        }
        
        public AddItemImagesRequest(LaunchPad.AidpsWebService.AddItemImagesRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddItemImagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddItemImagesResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.AddItemImagesResponseBody Body;
        
        public AddItemImagesResponse() {
        }
        
        public AddItemImagesResponse(LaunchPad.AidpsWebService.AddItemImagesResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoICRRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoICR", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.DoICRRequestBody Body;
        
        public DoICRRequest() {
        }
        
        public DoICRRequest(LaunchPad.AidpsWebService.DoICRRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoICRResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoICRResponse", Namespace="Torranor.Aidps.WebServices.DCB", Order=0)]
        public LaunchPad.AidpsWebService.DoICRResponseBody Body;
        
        public DoICRResponse() {
        }
        
        public DoICRResponse(LaunchPad.AidpsWebService.DoICRResponseBody Body) {
            this.Body = Body;
        }
    }
}
#pragma warning restore 1591
