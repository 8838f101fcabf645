namespace ValneRo.Web.ValneRoAdministracionService {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ValneRoAdministracionService.IValneRoAdministracion")]
    public interface IValneRoAdministracion {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/DeleteService", ReplyAction="http://tempuri.org/IValneRoAdministracion/DeleteServiceResponse")]
        bool DeleteService(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid serviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/ListWorkOrders", ReplyAction="http://tempuri.org/IValneRoAdministracion/ListWorkOrdersResponse")]
        System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.OrdenTrabajo> ListWorkOrders(ValneRo.Web.ValneRoAdministracionService.Administrativo user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/GetWorkOrder", ReplyAction="http://tempuri.org/IValneRoAdministracion/GetWorkOrderResponse")]
        ValneRo.Web.ValneRoAdministracionService.OrdenTrabajo GetWorkOrder(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid workOrderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/UpdateWorkOrder", ReplyAction="http://tempuri.org/IValneRoAdministracion/UpdateWorkOrderResponse")]
        bool UpdateWorkOrder(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.OrdenTrabajo workOrder);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/AddWorkOrder", ReplyAction="http://tempuri.org/IValneRoAdministracion/AddWorkOrderResponse")]
        bool AddWorkOrder(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid inspectorId, System.Guid serviceId, ValneRo.Web.ValneRoAdministracionService.OrdenTrabajo workOrder);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/DeleteWorkOrder", ReplyAction="http://tempuri.org/IValneRoAdministracion/DeleteWorkOrderResponse")]
        bool DeleteWorkOrder(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid workOrderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/ListUsers", ReplyAction="http://tempuri.org/IValneRoAdministracion/ListUsersResponse")]
        System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Usuario> ListUsers(ValneRo.Web.ValneRoAdministracionService.Administrativo user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/GetUser", ReplyAction="http://tempuri.org/IValneRoAdministracion/GetUserResponse")]
        ValneRo.Web.ValneRoAdministracionService.Usuario GetUser(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/AuthenticateUser", ReplyAction="http://tempuri.org/IValneRoAdministracion/AuthenticateUserResponse")]
        ValneRo.Web.ValneRoAdministracionService.Administrativo AuthenticateUser(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/ChangeUserPassword", ReplyAction="http://tempuri.org/IValneRoAdministracion/ChangeUserPasswordResponse")]
        bool ChangeUserPassword(ValneRo.Web.ValneRoAdministracionService.Administrativo user, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/ListCompanies", ReplyAction="http://tempuri.org/IValneRoAdministracion/ListCompaniesResponse")]
        System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Compañia> ListCompanies(ValneRo.Web.ValneRoAdministracionService.Administrativo user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/GetCompany", ReplyAction="http://tempuri.org/IValneRoAdministracion/GetCompanyResponse")]
        ValneRo.Web.ValneRoAdministracionService.Compañia GetCompany(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/UpdateCompany", ReplyAction="http://tempuri.org/IValneRoAdministracion/UpdateCompanyResponse")]
        bool UpdateCompany(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Compañia company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/AddCompany", ReplyAction="http://tempuri.org/IValneRoAdministracion/AddCompanyResponse")]
        bool AddCompany(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Compañia company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/DeleteCompany", ReplyAction="http://tempuri.org/IValneRoAdministracion/DeleteCompanyResponse")]
        bool DeleteCompany(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/ListMeasures", ReplyAction="http://tempuri.org/IValneRoAdministracion/ListMeasuresResponse")]
        System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Medida> ListMeasures(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/GetMeasure", ReplyAction="http://tempuri.org/IValneRoAdministracion/GetMeasureResponse")]
        ValneRo.Web.ValneRoAdministracionService.Medida GetMeasure(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid measureId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/UpdateMeasure", ReplyAction="http://tempuri.org/IValneRoAdministracion/UpdateMeasureResponse")]
        bool UpdateMeasure(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Medida measure);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/AddMeasure", ReplyAction="http://tempuri.org/IValneRoAdministracion/AddMeasureResponse")]
        bool AddMeasure(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid companyId, ValneRo.Web.ValneRoAdministracionService.Medida measure);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/DeleteMeasure", ReplyAction="http://tempuri.org/IValneRoAdministracion/DeleteMeasureResponse")]
        bool DeleteMeasure(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid measureId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/ListClients", ReplyAction="http://tempuri.org/IValneRoAdministracion/ListClientsResponse")]
        System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Cliente> ListClients(ValneRo.Web.ValneRoAdministracionService.Administrativo user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/GetClient", ReplyAction="http://tempuri.org/IValneRoAdministracion/GetClientResponse")]
        ValneRo.Web.ValneRoAdministracionService.Cliente GetClient(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/UpdateClient", ReplyAction="http://tempuri.org/IValneRoAdministracion/UpdateClientResponse")]
        bool UpdateClient(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Cliente client);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/AddClient", ReplyAction="http://tempuri.org/IValneRoAdministracion/AddClientResponse")]
        bool AddClient(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Cliente client);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/DeleteClient", ReplyAction="http://tempuri.org/IValneRoAdministracion/DeleteClientResponse")]
        bool DeleteClient(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/ListAddresses", ReplyAction="http://tempuri.org/IValneRoAdministracion/ListAddressesResponse")]
        System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Direccion> ListAddresses(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid clientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/GetAddress", ReplyAction="http://tempuri.org/IValneRoAdministracion/GetAddressResponse")]
        ValneRo.Web.ValneRoAdministracionService.Direccion GetAddress(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid addressId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/UpdateAddress", ReplyAction="http://tempuri.org/IValneRoAdministracion/UpdateAddressResponse")]
        bool UpdateAddress(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Direccion address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/AddAddress", ReplyAction="http://tempuri.org/IValneRoAdministracion/AddAddressResponse")]
        bool AddAddress(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid clientId, ValneRo.Web.ValneRoAdministracionService.Direccion address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/DeleteAddress", ReplyAction="http://tempuri.org/IValneRoAdministracion/DeleteAddressResponse")]
        bool DeleteAddress(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid addressId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/ListServices", ReplyAction="http://tempuri.org/IValneRoAdministracion/ListServicesResponse")]
        System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Servicio> ListServices(ValneRo.Web.ValneRoAdministracionService.Administrativo user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/GetService", ReplyAction="http://tempuri.org/IValneRoAdministracion/GetServiceResponse")]
        ValneRo.Web.ValneRoAdministracionService.Servicio GetService(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid serviceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/UpdateService", ReplyAction="http://tempuri.org/IValneRoAdministracion/UpdateServiceResponse")]
        bool UpdateService(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Servicio service);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IValneRoAdministracion/AddService", ReplyAction="http://tempuri.org/IValneRoAdministracion/AddServiceResponse")]
        bool AddService(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid measureId, System.Guid addressId, ValneRo.Web.ValneRoAdministracionService.Servicio service);
    }
}
