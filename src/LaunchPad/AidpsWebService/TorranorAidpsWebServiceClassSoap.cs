#pragma warning disable 1591

namespace LaunchPad.AidpsWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Torranor.Aidps.WebServices.DCB", ConfigurationName="AidpsWebService.TorranorAidpsWebServiceClassSoap")]
    public interface TorranorAidpsWebServiceClassSoap {
        
        // CODEGEN: Generating message contract since the operation ProcessMessage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/ProcessMessage", ReplyAction="*")]
        ProcessMessageResponse ProcessMessage(ProcessMessageRequest request);
        
        // CODEGEN: Generating message contract since the operation ProcessMessage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/ProcessMessage", ReplyAction="*")]
        System.Threading.Tasks.Task<ProcessMessageResponse> ProcessMessageAsync(ProcessMessageRequest request);
        
        // CODEGEN: Generating message contract since the operation StartRun is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/StartRun", ReplyAction="*")]
        StartRunResponse StartRun(StartRunRequest request);
        
        // CODEGEN: Generating message contract since the operation StartRun is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/StartRun", ReplyAction="*")]
        System.Threading.Tasks.Task<StartRunResponse> StartRunAsync(StartRunRequest request);
        
        // CODEGEN: Generating message contract since the operation EndRun is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/EndRun", ReplyAction="*")]
        EndRunResponse EndRun(EndRunRequest request);
        
        // CODEGEN: Generating message contract since the operation EndRun is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/EndRun", ReplyAction="*")]
        System.Threading.Tasks.Task<EndRunResponse> EndRunAsync(EndRunRequest request);
        
        // CODEGEN: Generating message contract since the operation AddItem is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/AddItem", ReplyAction="*")]
        AddItemResponse AddItem(AddItemRequest request);
        
        // CODEGEN: Generating message contract since the operation AddItem is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/AddItem", ReplyAction="*")]
        System.Threading.Tasks.Task<AddItemResponse> AddItemAsync(AddItemRequest request);
        
        // CODEGEN: Generating message contract since the operation GetScanlineFields is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetScanlineFields", ReplyAction="*")]
        GetScanlineFieldsResponse GetScanlineFields(GetScanlineFieldsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetScanlineFields is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetScanlineFields", ReplyAction="*")]
        System.Threading.Tasks.Task<GetScanlineFieldsResponse> GetScanlineFieldsAsync(GetScanlineFieldsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetEndorseData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetEndorseData", ReplyAction="*")]
        GetEndorseDataResponse GetEndorseData(GetEndorseDataRequest request);
        
        // CODEGEN: Generating message contract since the operation GetEndorseData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetEndorseData", ReplyAction="*")]
        System.Threading.Tasks.Task<GetEndorseDataResponse> GetEndorseDataAsync(GetEndorseDataRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDeviceData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetDeviceData", ReplyAction="*")]
        GetDeviceDataResponse GetDeviceData(GetDeviceDataRequest request);
        
        // CODEGEN: Generating message contract since the operation GetDeviceData is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetDeviceData", ReplyAction="*")]
        System.Threading.Tasks.Task<GetDeviceDataResponse> GetDeviceDataAsync(GetDeviceDataRequest request);
        
        // CODEGEN: Generating message contract since the operation GetTransport is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetTransport", ReplyAction="*")]
        GetTransportResponse GetTransport(GetTransportRequest request);
        
        // CODEGEN: Generating message contract since the operation GetTransport is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetTransport", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTransportResponse> GetTransportAsync(GetTransportRequest request);
        
        // CODEGEN: Generating message contract since the operation AllocateTransport is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/AllocateTransport", ReplyAction="*")]
        AllocateTransportResponse AllocateTransport(AllocateTransportRequest request);
        
        // CODEGEN: Generating message contract since the operation AllocateTransport is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/AllocateTransport", ReplyAction="*")]
        System.Threading.Tasks.Task<AllocateTransportResponse> AllocateTransportAsync(AllocateTransportRequest request);
        
        // CODEGEN: Generating message contract since the operation GetKeyValue is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetKeyValue", ReplyAction="*")]
        GetKeyValueResponse GetKeyValue(GetKeyValueRequest request);
        
        // CODEGEN: Generating message contract since the operation GetKeyValue is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetKeyValue", ReplyAction="*")]
        System.Threading.Tasks.Task<GetKeyValueResponse> GetKeyValueAsync(GetKeyValueRequest request);
        
        // CODEGEN: Generating message contract since the operation SetKeyValue is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/SetKeyValue", ReplyAction="*")]
        SetKeyValueResponse SetKeyValue(SetKeyValueRequest request);
        
        // CODEGEN: Generating message contract since the operation SetKeyValue is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/SetKeyValue", ReplyAction="*")]
        System.Threading.Tasks.Task<SetKeyValueResponse> SetKeyValueAsync(SetKeyValueRequest request);
        
        // CODEGEN: Generating message contract since the operation DeleteKeyValue is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/DeleteKeyValue", ReplyAction="*")]
        DeleteKeyValueResponse DeleteKeyValue(DeleteKeyValueRequest request);
        
        // CODEGEN: Generating message contract since the operation DeleteKeyValue is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/DeleteKeyValue", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteKeyValueResponse> DeleteKeyValueAsync(DeleteKeyValueRequest request);
        
        // CODEGEN: Generating message contract since the operation GetUserTiles is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetUserTiles", ReplyAction="*")]
        GetUserTilesResponse GetUserTiles(GetUserTilesRequest request);
        
        // CODEGEN: Generating message contract since the operation GetUserTiles is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetUserTiles", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUserTilesResponse> GetUserTilesAsync(GetUserTilesRequest request);
        
        // CODEGEN: Generating message contract since the operation GetItemImage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetItemImage", ReplyAction="*")]
        GetItemImageResponse GetItemImage(GetItemImageRequest request);
        
        // CODEGEN: Generating message contract since the operation GetItemImage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetItemImage", ReplyAction="*")]
        System.Threading.Tasks.Task<GetItemImageResponse> GetItemImageAsync(GetItemImageRequest request);
        
        // CODEGEN: Generating message contract since the operation GetSuspenseItemImage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetSuspenseItemImage", ReplyAction="*")]
        GetSuspenseItemImageResponse GetSuspenseItemImage(GetSuspenseItemImageRequest request);
        
        // CODEGEN: Generating message contract since the operation GetSuspenseItemImage is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/GetSuspenseItemImage", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSuspenseItemImageResponse> GetSuspenseItemImageAsync(GetSuspenseItemImageRequest request);
        
        // CODEGEN: Generating message contract since the operation AddItemImages is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/AddItemImages", ReplyAction="*")]
        AddItemImagesResponse AddItemImages(AddItemImagesRequest request);
        
        // CODEGEN: Generating message contract since the operation AddItemImages is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/AddItemImages", ReplyAction="*")]
        System.Threading.Tasks.Task<AddItemImagesResponse> AddItemImagesAsync(AddItemImagesRequest request);
        
        // CODEGEN: Generating message contract since the operation DoICR is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/DoICR", ReplyAction="*")]
        DoICRResponse DoICR(DoICRRequest request);
        
        // CODEGEN: Generating message contract since the operation DoICR is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="Torranor.Aidps.WebServices.DCB/DoICR", ReplyAction="*")]
        System.Threading.Tasks.Task<DoICRResponse> DoICRAsync(DoICRRequest request);
    }
}

#pragma warning restore 1591
