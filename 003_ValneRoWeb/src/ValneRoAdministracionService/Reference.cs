// Client of the administration service (IValneRoAdministracion.cs holds its contract), in the
// form that "Add Service Reference" gives: data contracts with the services' names, namespace,
// members and member order, and ValneRoAdministracionClient. The endpoint is in Web.config.
namespace ValneRo.Web.ValneRoAdministracionService {
    using System.Runtime.Serialization;
    [DataContractAttribute(Name="Usuario", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    [KnownTypeAttribute(typeof(ValneRo.Web.ValneRoAdministracionService.Inspector))]
    [KnownTypeAttribute(typeof(ValneRo.Web.ValneRoAdministracionService.Administrativo))]
    public partial class Usuario {
        /// <summary>
        /// The Order values fix the element sequence that DataContractSerializer writes and
        /// expects, so they must match the service's Usuario contract; an element that arrives out
        /// of that sequence is not read into its property. A new Usuario sends Guid.Empty here
        /// until UsuarioId is set.
        /// </summary>
        [DataMemberAttribute(Order=1)]
        public System.Guid UsuarioId { get; set; }

        [DataMemberAttribute(Order=2)]
        public string Codigo { get; set; }

        [DataMemberAttribute(Order=3)]
        public string Nombre { get; set; }

        [DataMemberAttribute(Order=4)]
        public string Apellidos { get; set; }

        [DataMemberAttribute(Order=5)]
        public string NombreUsuario { get; set; }

        /// <summary>
        /// Contraseña is part of every Usuario, so each Administrativo passed to the service as a
        /// call's first argument carries whatever password it holds;
        /// AccountMembershipService.ChangePassword fills it with the old password.
        /// </summary>
        [DataMemberAttribute(Order=6)]
        public string Contraseña { get; set; }

        /// <summary>
        /// Nullable, so an unset date goes over the wire as nil and comes back as null instead of
        /// DateTime.MinValue.
        /// </summary>
        [DataMemberAttribute(Order=7)]
        public System.Nullable<System.DateTime> FechaBaja { get; set; }

        /// <summary>
        /// Tipo is a plain string sent like any other member; the serializer picks Inspector or
        /// Administrativo from the type information that the KnownType attributes allow, not from
        /// this field.
        /// </summary>
        [DataMemberAttribute(Order=8)]
        public string Tipo { get; set; }

        /// <summary>
        /// With EmitDefaultValue=false a null list is left out of the message, and an absent
        /// element deserializes to null, so readers of OrdenTrabajo must handle null rather than
        /// expect an empty list.
        /// </summary>
        [DataMemberAttribute(Order=9, EmitDefaultValue=false)]
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.OrdenTrabajo> OrdenTrabajo { get; set; }
    }
    
    [DataContractAttribute(Name="Inspector", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    public partial class Inspector : ValneRo.Web.ValneRoAdministracionService.Usuario {
    }
    
    [DataContractAttribute(Name="Administrativo", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    public partial class Administrativo : ValneRo.Web.ValneRoAdministracionService.Usuario {
    }
    
    [DataContractAttribute(Name="Compañia", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    public partial class Compañia {
        [DataMemberAttribute(Order=1)]
        public System.Guid CompañiaId { get; set; }

        [DataMemberAttribute(Order=2)]
        public string Codigo { get; set; }

        [DataMemberAttribute(Order=3)]
        public string Nombre { get; set; }

        /// <summary>
        /// FechaAlta is not nullable: a new Compañia whose date is never set is sent as
        /// DateTime.MinValue.
        /// </summary>
        [DataMemberAttribute(Order=4)]
        public System.DateTime FechaAlta { get; set; }

        [DataMemberAttribute(Order=5)]
        public System.Nullable<System.DateTime> FechaBaja { get; set; }

        [DataMemberAttribute(Order=6)]
        public string Comentarios { get; set; }

        /// <summary>
        /// As in Usuario, a null Medida list is left out of the message and arrives as null.
        /// </summary>
        [DataMemberAttribute(Order=7, EmitDefaultValue=false)]
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Medida> Medida { get; set; }
    }
    
    [DataContractAttribute(Name="Medida", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    public partial class Medida {
        [DataMemberAttribute(Order=1)]
        public System.Guid MedidaId { get; set; }

        /// <summary>
        /// CompañiaId links a Medida to its Compañia by key; AddMeasure also takes the company id
        /// as a separate argument.
        /// </summary>
        [DataMemberAttribute(Order=2)]
        public System.Guid CompañiaId { get; set; }

        [DataMemberAttribute(Order=3)]
        public string Codigo { get; set; }

        [DataMemberAttribute(Order=4)]
        public string Nombre { get; set; }

        [DataMemberAttribute(Order=5)]
        public string Unidades { get; set; }

        [DataMemberAttribute(Order=6)]
        public System.DateTime FechaAlta { get; set; }

        [DataMemberAttribute(Order=7)]
        public System.Nullable<System.DateTime> FechaBaja { get; set; }

        [DataMemberAttribute(Order=8)]
        public string Comentarios { get; set; }

        /// <summary>
        /// Servicio lists appear both here and under Direccion, since each Servicio carries both a
        /// MedidaId and a DireccionId.
        /// </summary>
        [DataMemberAttribute(Order=9, EmitDefaultValue=false)]
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Servicio> Servicio { get; set; }
    }
    
    [DataContractAttribute(Name="Cliente", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    public partial class Cliente {
        [DataMemberAttribute(Order=1)]
        public System.Guid ClienteId { get; set; }

        [DataMemberAttribute(Order=2)]
        public string Codigo { get; set; }

        [DataMemberAttribute(Order=3)]
        public string Nombre { get; set; }

        [DataMemberAttribute(Order=4)]
        public string Apellidos { get; set; }

        /// <summary>
        /// Same default as Compañia.FechaAlta: unset, it is sent as DateTime.MinValue.
        /// </summary>
        [DataMemberAttribute(Order=5)]
        public System.DateTime FechaAlta { get; set; }

        [DataMemberAttribute(Order=6)]
        public System.Nullable<System.DateTime> FechaBaja { get; set; }

        /// <summary>
        /// A Cliente read without its addresses has a null Direccion list, not an empty one.
        /// </summary>
        [DataMemberAttribute(Order=7, EmitDefaultValue=false)]
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Direccion> Direccion { get; set; }
    }
    
    [DataContractAttribute(Name="Direccion", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    public partial class Direccion {
        [DataMemberAttribute(Order=1)]
        public System.Guid DireccionId { get; set; }

        /// <summary>
        /// ClienteId links the address to its Cliente; AddAddress takes the client id as a separate
        /// argument as well.
        /// </summary>
        [DataMemberAttribute(Order=2)]
        public System.Guid ClienteId { get; set; }

        [DataMemberAttribute(Order=3)]
        public string Codigo { get; set; }

        [DataMemberAttribute(Order=4)]
        public string Nombre { get; set; }

        [DataMemberAttribute(Order=5)]
        public string CodigoPostal { get; set; }

        [DataMemberAttribute(Order=6)]
        public string Poblacion { get; set; }

        [DataMemberAttribute(Order=7)]
        public string Provincia { get; set; }

        [DataMemberAttribute(Order=8)]
        public System.DateTime FechaAlta { get; set; }

        [DataMemberAttribute(Order=9)]
        public System.Nullable<System.DateTime> FechaBaja { get; set; }

        [DataMemberAttribute(Order=10)]
        public string Comentarios { get; set; }

        [DataMemberAttribute(Order=11, EmitDefaultValue=false)]
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Servicio> Servicio { get; set; }
    }
    
    [DataContractAttribute(Name="Servicio", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    public partial class Servicio {
        [DataMemberAttribute(Order=1)]
        public System.Guid ServicioId { get; set; }

        /// <summary>
        /// A Servicio points to one Medida here and to one Direccion below, both by Guid key;
        /// AddService takes both keys as separate arguments.
        /// </summary>
        [DataMemberAttribute(Order=2)]
        public System.Guid MedidaId { get; set; }

        [DataMemberAttribute(Order=3)]
        public System.Guid DireccionId { get; set; }

        [DataMemberAttribute(Order=4)]
        public string Codigo { get; set; }

        [DataMemberAttribute(Order=5)]
        public System.DateTime FechaAlta { get; set; }

        [DataMemberAttribute(Order=6)]
        public System.Nullable<System.DateTime> FechaBaja { get; set; }

        [DataMemberAttribute(Order=7)]
        public string Comentarios { get; set; }

        [DataMemberAttribute(Order=8, EmitDefaultValue=false)]
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.OrdenTrabajo> OrdenTrabajo { get; set; }
    }
    
    [DataContractAttribute(Name="OrdenTrabajo", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    public partial class OrdenTrabajo {
        [DataMemberAttribute(Order=1)]
        public System.Guid OrdenTrabajoId { get; set; }

        /// <summary>
        /// AddWorkOrder sends an inspectorId and a serviceId beside the entity, which also has its
        /// own UsuarioId and ServicioId fields.
        /// </summary>
        [DataMemberAttribute(Order=2)]
        public System.Guid UsuarioId { get; set; }

        [DataMemberAttribute(Order=3)]
        public System.Guid ServicioId { get; set; }

        [DataMemberAttribute(Order=4)]
        public System.DateTime Fecha { get; set; }

        /// <summary>
        /// FechaLectura and Cantidad are both nullable, so an order can travel with neither set;
        /// Cantidad is a decimal, which keeps quantities exact with no binary rounding.
        /// </summary>
        [DataMemberAttribute(Order=5)]
        public System.Nullable<System.DateTime> FechaLectura { get; set; }

        [DataMemberAttribute(Order=6)]
        public System.Nullable<decimal> Cantidad { get; set; }

        [DataMemberAttribute(Order=7)]
        public string Comentarios { get; set; }
    }
    
    public partial class ValneRoAdministracionClient : System.ServiceModel.ClientBase<ValneRo.Web.ValneRoAdministracionService.IValneRoAdministracion>, ValneRo.Web.ValneRoAdministracionService.IValneRoAdministracion {
        
        /// <summary>
        /// The parameterless constructor makes ClientBase read the endpoint for
        /// IValneRoAdministracion from configuration. One instance holds one channel; once that
        /// channel faults, every later call on the same instance throws, and a new client is
        /// needed. AccountMembershipService keeps a single instance in a field for its own
        /// lifetime.
        /// </summary>
        public ValneRoAdministracionClient() {
        }
        
        /// <summary>
        /// Each method of the client hands its arguments unchanged to base.Channel and returns the
        /// service's reply; nothing is cached or checked here, so a null argument or a service
        /// error surfaces from the channel call. Every method takes an Administrativo first, except
        /// AuthenticateUser, which is how one is obtained.
        /// </summary>
        public bool DeleteService(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid serviceId) {
            return base.Channel.DeleteService(user, serviceId);
        }
        
        /// <summary>
        /// List methods return the service's reply as List&lt;T&gt;; whether an empty result comes
        /// back as an empty list or as null is decided by the service.
        /// </summary>
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.OrdenTrabajo> ListWorkOrders(ValneRo.Web.ValneRoAdministracionService.Administrativo user) {
            return base.Channel.ListWorkOrders(user);
        }
        
        /// <summary>
        /// Get methods look up one entity by its Guid; what an unknown id gives back is decided by
        /// the service.
        /// </summary>
        public ValneRo.Web.ValneRoAdministracionService.OrdenTrabajo GetWorkOrder(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid workOrderId) {
            return base.Channel.GetWorkOrder(user, workOrderId);
        }
        
        /// <summary>
        /// Update methods send the whole entity; null child lists are simply left out of the
        /// message because of EmitDefaultValue=false.
        /// </summary>
        public bool UpdateWorkOrder(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.OrdenTrabajo workOrder) {
            return base.Channel.UpdateWorkOrder(user, workOrder);
        }
        
        /// <summary>
        /// The inspector and service keys go as separate arguments next to the work order, and the
        /// bool reply is passed through as is.
        /// </summary>
        public bool AddWorkOrder(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid inspectorId, System.Guid serviceId, ValneRo.Web.ValneRoAdministracionService.OrdenTrabajo workOrder) {
            return base.Channel.AddWorkOrder(user, inspectorId, serviceId, workOrder);
        }
        
        public bool DeleteWorkOrder(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid workOrderId) {
            return base.Channel.DeleteWorkOrder(user, workOrderId);
        }
        
        /// <summary>
        /// Thanks to the KnownType attributes on Usuario, each item keeps its real type, so callers
        /// can test for Inspector or Administrativo with is or as.
        /// </summary>
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Usuario> ListUsers(ValneRo.Web.ValneRoAdministracionService.Administrativo user) {
            return base.Channel.ListUsers(user);
        }
        
        public ValneRo.Web.ValneRoAdministracionService.Usuario GetUser(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid userId) {
            return base.Channel.GetUser(user, userId);
        }
        
        /// <summary>
        /// The reply is an Administrativo or null; AccountMembershipService.ValidateUser treats
        /// null as a failed sign-in and stores the reply in the session either way.
        /// </summary>
        public ValneRo.Web.ValneRoAdministracionService.Administrativo AuthenticateUser(string username, string password) {
            return base.Channel.AuthenticateUser(username, password);
        }
        
        /// <summary>
        /// The current credentials travel inside the Administrativo, which AccountMembershipService
        /// builds from NombreUsuario and the old Contraseña only, and the new password goes
        /// separately; the bool reply reaches ChangePassword unchanged.
        /// </summary>
        public bool ChangeUserPassword(ValneRo.Web.ValneRoAdministracionService.Administrativo user, string newPassword) {
            return base.Channel.ChangeUserPassword(user, newPassword);
        }
        
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Compañia> ListCompanies(ValneRo.Web.ValneRoAdministracionService.Administrativo user) {
            return base.Channel.ListCompanies(user);
        }
        
        public ValneRo.Web.ValneRoAdministracionService.Compañia GetCompany(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid companyId) {
            return base.Channel.GetCompany(user, companyId);
        }
        
        public bool UpdateCompany(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Compañia company) {
            return base.Channel.UpdateCompany(user, company);
        }
        
        public bool AddCompany(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Compañia company) {
            return base.Channel.AddCompany(user, company);
        }
        
        public bool DeleteCompany(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid companyId) {
            return base.Channel.DeleteCompany(user, companyId);
        }
        
        /// <summary>
        /// ListMeasures is scoped by companyId and ListAddresses by clientId, while ListServices
        /// and ListWorkOrders take only the user.
        /// </summary>
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Medida> ListMeasures(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid companyId) {
            return base.Channel.ListMeasures(user, companyId);
        }
        
        public ValneRo.Web.ValneRoAdministracionService.Medida GetMeasure(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid measureId) {
            return base.Channel.GetMeasure(user, measureId);
        }
        
        public bool UpdateMeasure(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Medida measure) {
            return base.Channel.UpdateMeasure(user, measure);
        }
        
        /// <summary>
        /// Both companyId and the Medida's own CompañiaId field reach the service.
        /// </summary>
        public bool AddMeasure(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid companyId, ValneRo.Web.ValneRoAdministracionService.Medida measure) {
            return base.Channel.AddMeasure(user, companyId, measure);
        }
        
        public bool DeleteMeasure(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid measureId) {
            return base.Channel.DeleteMeasure(user, measureId);
        }
        
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Cliente> ListClients(ValneRo.Web.ValneRoAdministracionService.Administrativo user) {
            return base.Channel.ListClients(user);
        }
        
        public ValneRo.Web.ValneRoAdministracionService.Cliente GetClient(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid clientId) {
            return base.Channel.GetClient(user, clientId);
        }
        
        public bool UpdateClient(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Cliente client) {
            return base.Channel.UpdateClient(user, client);
        }
        
        public bool AddClient(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Cliente client) {
            return base.Channel.AddClient(user, client);
        }
        
        public bool DeleteClient(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid clientId) {
            return base.Channel.DeleteClient(user, clientId);
        }
        
        /// <summary>
        /// Only the addresses for the given clientId are requested; the same id is also the parent
        /// key in AddAddress.
        /// </summary>
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Direccion> ListAddresses(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid clientId) {
            return base.Channel.ListAddresses(user, clientId);
        }
        
        public ValneRo.Web.ValneRoAdministracionService.Direccion GetAddress(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid addressId) {
            return base.Channel.GetAddress(user, addressId);
        }
        
        public bool UpdateAddress(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Direccion address) {
            return base.Channel.UpdateAddress(user, address);
        }
        
        /// <summary>
        /// Both clientId and the Direccion's own ClienteId field reach the service.
        /// </summary>
        public bool AddAddress(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid clientId, ValneRo.Web.ValneRoAdministracionService.Direccion address) {
            return base.Channel.AddAddress(user, clientId, address);
        }
        
        public bool DeleteAddress(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid addressId) {
            return base.Channel.DeleteAddress(user, addressId);
        }
        
        public System.Collections.Generic.List<ValneRo.Web.ValneRoAdministracionService.Servicio> ListServices(ValneRo.Web.ValneRoAdministracionService.Administrativo user) {
            return base.Channel.ListServices(user);
        }
        
        public ValneRo.Web.ValneRoAdministracionService.Servicio GetService(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid serviceId) {
            return base.Channel.GetService(user, serviceId);
        }
        
        public bool UpdateService(ValneRo.Web.ValneRoAdministracionService.Administrativo user, ValneRo.Web.ValneRoAdministracionService.Servicio service) {
            return base.Channel.UpdateService(user, service);
        }
        
        /// <summary>
        /// Both parent keys, measureId and addressId, go beside the Servicio, which carries
        /// MedidaId and DireccionId fields of its own.
        /// </summary>
        public bool AddService(ValneRo.Web.ValneRoAdministracionService.Administrativo user, System.Guid measureId, System.Guid addressId, ValneRo.Web.ValneRoAdministracionService.Servicio service) {
            return base.Channel.AddService(user, measureId, addressId, service);
        }
    }
}
