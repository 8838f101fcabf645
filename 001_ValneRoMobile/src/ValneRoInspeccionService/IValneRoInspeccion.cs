namespace ValneRo.Mobile.ValneRoInspeccionService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ValneRoInspeccionService.IValneRoInspeccion")]
    public interface IValneRoInspeccion {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IValneRoInspeccion/AuthenticateUser", ReplyAction="http://tempuri.org/IValneRoInspeccion/AuthenticateUserResponse")]
        System.IAsyncResult BeginAuthenticateUser(string username, string password, System.AsyncCallback callback, object asyncState);
        
        UsuarioMovil EndAuthenticateUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IValneRoInspeccion/ChangeUserPassword", ReplyAction="http://tempuri.org/IValneRoInspeccion/ChangeUserPasswordResponse")]
        System.IAsyncResult BeginChangeUserPassword(UsuarioMovil user, string newPassword, System.AsyncCallback callback, object asyncState);
        
        bool EndChangeUserPassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IValneRoInspeccion/DownloadWorkPlan", ReplyAction="http://tempuri.org/IValneRoInspeccion/DownloadWorkPlanResponse")]
        System.IAsyncResult BeginDownloadWorkPlan(UsuarioMovil user, System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.List<OrdenTrabajoMovil> EndDownloadWorkPlan(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IValneRoInspeccion/UpdateWorkOrder", ReplyAction="http://tempuri.org/IValneRoInspeccion/UpdateWorkOrderResponse")]
        System.IAsyncResult BeginUpdateWorkOrder(UsuarioMovil user, OrdenTrabajoMovil workOrder, System.AsyncCallback callback, object asyncState);
        
        bool EndUpdateWorkOrder(System.IAsyncResult result);
    }
}
