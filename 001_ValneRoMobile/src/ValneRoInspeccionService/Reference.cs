// Client of the inspection service (IValneRoInspeccion.cs holds its contract), in the form that a
// Silverlight "Add Service Reference" gives: the data contracts, ValneRoInspeccionClient with an
// XxxAsync call and XxxCompleted event for each operation the pages use, and their event
// arguments. The endpoint is in ServiceReferences.ClientConfig.
namespace ValneRo.Mobile.ValneRoInspeccionService {
    using System.Runtime.Serialization;
    
    [DataContractAttribute(Name="UsuarioMovil", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    public partial class UsuarioMovil {
        /// <summary>
        /// No member sets an Order or a Name. The data contract serializer therefore writes these
        /// under their property names in alphabetical order, which is the order they are declared
        /// in here. Renaming one changes the element name the service must read or send.
        /// </summary>
        [DataMemberAttribute()]
        public string Apellidos { get; set; }

        [DataMemberAttribute()]
        public string Codigo { get; set; }

        [DataMemberAttribute()]
        public string Contraseña { get; set; }

        [DataMemberAttribute()]
        public string Nombre { get; set; }

        [DataMemberAttribute()]
        public string NombreUsuario { get; set; }

        /// <summary>
        /// A Guid cannot be null, so a UsuarioMovil built without an id travels with Guid.Empty
        /// instead of leaving the element out.
        /// </summary>
        [DataMemberAttribute()]
        public System.Guid UsuarioId { get; set; }
    }
    
    [DataContractAttribute(Name="OrdenTrabajoMovil", Namespace="http://schemas.datacontract.org/2004/07/ValneRo.Services")]
    public partial class OrdenTrabajoMovil {
        /// <summary>
        /// Nullable, so an order can arrive without a quantity; a missing Cantidad reaches the page
        /// with HasValue false rather than 0.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<decimal> Cantidad { get; set; }

        [DataMemberAttribute()]
        public string Cliente { get; set; }

        [DataMemberAttribute()]
        public string Codigo { get; set; }

        [DataMemberAttribute()]
        public string Compañia { get; set; }

        [DataMemberAttribute()]
        public string Direccion { get; set; }

        /// <summary>
        /// Unlike Cantidad this is not nullable, so an order whose date was never set carries
        /// DateTime.MinValue.
        /// </summary>
        [DataMemberAttribute()]
        public System.DateTime Fecha { get; set; }

        [DataMemberAttribute()]
        public string Medida { get; set; }

        [DataMemberAttribute()]
        public System.Guid OrdenTrabajoId { get; set; }

        [DataMemberAttribute()]
        public System.Guid UsuarioId { get; set; }
    }
    
    public partial class AuthenticateUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds e.Results from the client's completion step. On success, slot 0 holds whatever
        /// OnEndAuthenticateUser wrapped, and that value may itself be null.
        /// </summary>
        private object[] results;
        
        public AuthenticateUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UsuarioMovil Result {
            get {
                // Throws TargetInvocationException around Error when the call failed, and
                // InvalidOperationException when it was cancelled. Handlers should test e.Error
                // before reading Result, and the array is only indexed after this check.
                base.RaiseExceptionIfNecessary();
                // A null here comes from the service's reply, not from a fault, because faults
                // throw on the line above.
                return ((UsuarioMovil)(this.results[0]));
            }
        }
    }
    
    public partial class ChangeUserPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ChangeUserPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The boolean the service returned. Read it only after checking e.Error, since this getter
        /// throws on failure or cancellation.
        /// </summary>
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class DownloadWorkPlanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public DownloadWorkPlanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// The work plan list exactly as deserialized; it may be empty or null, and callers have to
        /// handle both.
        /// </summary>
        public System.Collections.Generic.List<OrdenTrabajoMovil> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Collections.Generic.List<OrdenTrabajoMovil>)(this.results[0]));
            }
        }
    }
    
    public partial class UpdateWorkOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public UpdateWorkOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// e.UserState gives back the object passed to UpdateWorkOrderAsync, which tells which work
        /// order this answer belongs to.
        /// </summary>
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    public partial class ValneRoInspeccionClient : System.ServiceModel.ClientBase<IValneRoInspeccion>, IValneRoInspeccion {
        
        /// <summary>
        /// Each operation keeps three delegates, created on its first XxxAsync call and reused
        /// after that. They are the begin step, the end step that packs the return value into an
        /// object[], and the completion step that raises the event.
        /// </summary>
        private BeginOperationDelegate onBeginAuthenticateUserDelegate;
        
        private EndOperationDelegate onEndAuthenticateUserDelegate;
        
        /// <summary>
        /// Posted through the SynchronizationContext captured when InvokeAsync starts, so when a
        /// call is made from the UI thread its Completed event also runs there.
        /// </summary>
        private System.Threading.SendOrPostCallback onAuthenticateUserCompletedDelegate;
        
        private BeginOperationDelegate onBeginChangeUserPasswordDelegate;
        
        private EndOperationDelegate onEndChangeUserPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangeUserPasswordCompletedDelegate;
        
        private BeginOperationDelegate onBeginDownloadWorkPlanDelegate;
        
        private EndOperationDelegate onEndDownloadWorkPlanDelegate;
        
        private System.Threading.SendOrPostCallback onDownloadWorkPlanCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateWorkOrderDelegate;
        
        private EndOperationDelegate onEndUpdateWorkOrderDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateWorkOrderCompletedDelegate;
        
        /// <summary>
        /// The base constructor takes its binding and address from the endpoint configured for the
        /// IValneRoInspeccion contract.
        /// </summary>
        public ValneRoInspeccionClient() {
        }
        
        /// <summary>
        /// Raised once per AuthenticateUserAsync call, to every handler attached at that moment. A
        /// handler added before each call and never removed runs again for every later call.
        /// </summary>
        public event System.EventHandler<AuthenticateUserCompletedEventArgs> AuthenticateUserCompleted;
        
        /// <summary>
        /// Explicit interface members keep the Begin/End pair off the client's public surface.
        /// OnBeginAuthenticateUser reaches it by casting this to IValneRoInspeccion, and
        /// base.Channel is the channel built by CreateChannel.
        /// </summary>
        System.IAsyncResult IValneRoInspeccion.BeginAuthenticateUser(string username, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateUser(username, password, callback, asyncState);
        }
        
        UsuarioMovil IValneRoInspeccion.EndAuthenticateUser(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateUser(result);
        }
        
        /// <summary>
        /// inValues is the array built in AuthenticateUserAsync, so these positions must match that
        /// order: username at 0 and password at 1. Swapping either side sends the values swapped.
        /// </summary>
        private System.IAsyncResult OnBeginAuthenticateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string username = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return ((IValneRoInspeccion)(this)).BeginAuthenticateUser(username, password, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value so InvokeAsync can carry it as e.Results, which
        /// AuthenticateUserCompletedEventArgs.Result reads at index 0.
        /// </summary>
        private object[] OnEndAuthenticateUser(System.IAsyncResult result) {
            UsuarioMovil retVal = ((IValneRoInspeccion)(this)).EndAuthenticateUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuthenticateUserCompleted(object state) {
            // With no subscriber, the result and any error are dropped without notice.
            if ((this.AuthenticateUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticateUserCompleted(this, new AuthenticateUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the call and returns at once. InvokeAsync runs OnBeginAuthenticateUser, runs
        /// OnEndAuthenticateUser when the reply arrives, and then posts
        /// OnAuthenticateUserCompleted, which raises AuthenticateUserCompleted with the outcome.
        /// </summary>
        public void AuthenticateUserAsync(string username, string password) {
            if ((this.onBeginAuthenticateUserDelegate == null)) {
                this.onBeginAuthenticateUserDelegate = new BeginOperationDelegate(this.OnBeginAuthenticateUser);
            }
            if ((this.onEndAuthenticateUserDelegate == null)) {
                this.onEndAuthenticateUserDelegate = new EndOperationDelegate(this.OnEndAuthenticateUser);
            }
            if ((this.onAuthenticateUserCompletedDelegate == null)) {
                this.onAuthenticateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateUserCompleted);
            }
            // userState is null, so handlers cannot tell two overlapping authentications apart.
            base.InvokeAsync(this.onBeginAuthenticateUserDelegate, new object[] {
                        username, password}, this.onEndAuthenticateUserDelegate, this.onAuthenticateUserCompletedDelegate, null);
        }
        
        public event System.EventHandler<ChangeUserPasswordCompletedEventArgs> ChangeUserPasswordCompleted;
        
        System.IAsyncResult IValneRoInspeccion.BeginChangeUserPassword(UsuarioMovil user, string newPassword, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeUserPassword(user, newPassword, callback, asyncState);
        }
        
        bool IValneRoInspeccion.EndChangeUserPassword(System.IAsyncResult result) {
            return base.Channel.EndChangeUserPassword(result);
        }
        
        /// <summary>
        /// Reads user at 0 and newPassword at 1, the order in which ChangeUserPasswordAsync packs
        /// them.
        /// </summary>
        private System.IAsyncResult OnBeginChangeUserPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UsuarioMovil user = ((UsuarioMovil)(inValues[0]));
            string newPassword = ((string)(inValues[1]));
            return ((IValneRoInspeccion)(this)).BeginChangeUserPassword(user, newPassword, callback, asyncState);
        }
        
        private object[] OnEndChangeUserPassword(System.IAsyncResult result) {
            bool retVal = ((IValneRoInspeccion)(this)).EndChangeUserPassword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnChangeUserPasswordCompleted(object state) {
            if ((this.ChangeUserPasswordCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ChangeUserPasswordCompleted(this, new ChangeUserPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangeUserPasswordAsync(UsuarioMovil user, string newPassword) {
            if ((this.onBeginChangeUserPasswordDelegate == null)) {
                this.onBeginChangeUserPasswordDelegate = new BeginOperationDelegate(this.OnBeginChangeUserPassword);
            }
            if ((this.onEndChangeUserPasswordDelegate == null)) {
                this.onEndChangeUserPasswordDelegate = new EndOperationDelegate(this.OnEndChangeUserPassword);
            }
            if ((this.onChangeUserPasswordCompletedDelegate == null)) {
                this.onChangeUserPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeUserPasswordCompleted);
            }
            // No userState is passed, so e.UserState is always null in
            // ChangeUserPasswordCompleted.
            base.InvokeAsync(this.onBeginChangeUserPasswordDelegate, new object[] {
                        user, newPassword}, this.onEndChangeUserPasswordDelegate, this.onChangeUserPasswordCompletedDelegate, null);
        }
        
        public event System.EventHandler<DownloadWorkPlanCompletedEventArgs> DownloadWorkPlanCompleted;
        
        System.IAsyncResult IValneRoInspeccion.BeginDownloadWorkPlan(UsuarioMovil user, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDownloadWorkPlan(user, callback, asyncState);
        }
        
        System.Collections.Generic.List<OrdenTrabajoMovil> IValneRoInspeccion.EndDownloadWorkPlan(System.IAsyncResult result) {
            return base.Channel.EndDownloadWorkPlan(result);
        }
        
        /// <summary>
        /// The single input, the user whose plan is requested, sits at index 0 of the array that
        /// DownloadWorkPlanAsync builds.
        /// </summary>
        private System.IAsyncResult OnBeginDownloadWorkPlan(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UsuarioMovil user = ((UsuarioMovil)(inValues[0]));
            return ((IValneRoInspeccion)(this)).BeginDownloadWorkPlan(user, callback, asyncState);
        }
        
        /// <summary>
        /// The list, null included, becomes e.Results[0] for
        /// DownloadWorkPlanCompletedEventArgs.Result.
        /// </summary>
        private object[] OnEndDownloadWorkPlan(System.IAsyncResult result) {
            System.Collections.Generic.List<OrdenTrabajoMovil> retVal = ((IValneRoInspeccion)(this)).EndDownloadWorkPlan(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDownloadWorkPlanCompleted(object state) {
            if ((this.DownloadWorkPlanCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DownloadWorkPlanCompleted(this, new DownloadWorkPlanCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DownloadWorkPlanAsync(UsuarioMovil user) {
            if ((this.onBeginDownloadWorkPlanDelegate == null)) {
                this.onBeginDownloadWorkPlanDelegate = new BeginOperationDelegate(this.OnBeginDownloadWorkPlan);
            }
            if ((this.onEndDownloadWorkPlanDelegate == null)) {
                this.onEndDownloadWorkPlanDelegate = new EndOperationDelegate(this.OnEndDownloadWorkPlan);
            }
            if ((this.onDownloadWorkPlanCompletedDelegate == null)) {
                this.onDownloadWorkPlanCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDownloadWorkPlanCompleted);
            }
            base.InvokeAsync(this.onBeginDownloadWorkPlanDelegate, new object[] {
                        user}, this.onEndDownloadWorkPlanDelegate, this.onDownloadWorkPlanCompletedDelegate, null);
        }
        
        public event System.EventHandler<UpdateWorkOrderCompletedEventArgs> UpdateWorkOrderCompleted;
        
        System.IAsyncResult IValneRoInspeccion.BeginUpdateWorkOrder(UsuarioMovil user, OrdenTrabajoMovil workOrder, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateWorkOrder(user, workOrder, callback, asyncState);
        }
        
        bool IValneRoInspeccion.EndUpdateWorkOrder(System.IAsyncResult result) {
            return base.Channel.EndUpdateWorkOrder(result);
        }
        
        private System.IAsyncResult OnBeginUpdateWorkOrder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UsuarioMovil user = ((UsuarioMovil)(inValues[0]));
            // Reads user at 0 and workOrder at 1, the order in which UpdateWorkOrderAsync packs
            // them.
            OrdenTrabajoMovil workOrder = ((OrdenTrabajoMovil)(inValues[1]));
            return ((IValneRoInspeccion)(this)).BeginUpdateWorkOrder(user, workOrder, callback, asyncState);
        }
        
        private object[] OnEndUpdateWorkOrder(System.IAsyncResult result) {
            bool retVal = ((IValneRoInspeccion)(this)).EndUpdateWorkOrder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateWorkOrderCompleted(object state) {
            if ((this.UpdateWorkOrderCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateWorkOrderCompleted(this, new UpdateWorkOrderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The only XxxAsync here that takes a userState. It goes to InvokeAsync and comes back as
        /// e.UserState, so several updates in flight can each be matched to their reply.
        /// </summary>
        public void UpdateWorkOrderAsync(UsuarioMovil user, OrdenTrabajoMovil workOrder, object userState) {
            if ((this.onBeginUpdateWorkOrderDelegate == null)) {
                this.onBeginUpdateWorkOrderDelegate = new BeginOperationDelegate(this.OnBeginUpdateWorkOrder);
            }
            if ((this.onEndUpdateWorkOrderDelegate == null)) {
                this.onEndUpdateWorkOrderDelegate = new EndOperationDelegate(this.OnEndUpdateWorkOrder);
            }
            if ((this.onUpdateWorkOrderCompletedDelegate == null)) {
                this.onUpdateWorkOrderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateWorkOrderCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateWorkOrderDelegate, new object[] {
                        user, workOrder}, this.onEndUpdateWorkOrderDelegate, this.onUpdateWorkOrderCompletedDelegate, userState);
        }
        
        /// <summary>
        /// base.Channel obtains its channel from this override, so every Begin/End call in the
        /// explicit interface members goes through ValneRoInspeccionClientChannel.
        /// </summary>
        protected override IValneRoInspeccion CreateChannel() {
            return new ValneRoInspeccionClientChannel(this);
        }
        
        /// <summary>
        /// Without this channel, concurrent calls on one client do not complete.
        /// </summary>
        private class ValneRoInspeccionClientChannel : ChannelBase<IValneRoInspeccion>, IValneRoInspeccion {
            
            public ValneRoInspeccionClientChannel(System.ServiceModel.ClientBase<IValneRoInspeccion> client) : 
                    base(client) {
            }
            
            /// <summary>
            /// Packs the parameters in contract order and starts the operation by name; the string
            /// has to match the operation name in IValneRoInspeccion.
            /// </summary>
            public System.IAsyncResult BeginAuthenticateUser(string username, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = username;
                _args[1] = password;
                System.IAsyncResult _result = base.BeginInvoke("AuthenticateUser", _args, callback, asyncState);
                return _result;
            }
            
            public UsuarioMovil EndAuthenticateUser(System.IAsyncResult result) {
                // An empty array, because the operation has no out or ref parameters for EndInvoke
                // to fill.
                object[] _args = new object[0];
                // EndInvoke returns object, so the reply is cast to the contract's return type; a
                // failure of the call surfaces as an exception from EndInvoke.
                UsuarioMovil _result = ((UsuarioMovil)(base.EndInvoke("AuthenticateUser", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginChangeUserPassword(UsuarioMovil user, string newPassword, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = user;
                _args[1] = newPassword;
                System.IAsyncResult _result = base.BeginInvoke("ChangeUserPassword", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndChangeUserPassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                // Unboxes the reply, so the value has to come back as a bool.
                bool _result = ((bool)(base.EndInvoke("ChangeUserPassword", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDownloadWorkPlan(UsuarioMovil user, System.AsyncCallback callback, object asyncState) {
                // One parameter, so a one-element array.
                object[] _args = new object[1];
                _args[0] = user;
                System.IAsyncResult _result = base.BeginInvoke("DownloadWorkPlan", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.Generic.List<OrdenTrabajoMovil> EndDownloadWorkPlan(System.IAsyncResult result) {
                object[] _args = new object[0];
                // Cast to the list type of the contract, so a reply of another shape fails here
                // with an invalid cast.
                System.Collections.Generic.List<OrdenTrabajoMovil> _result = ((System.Collections.Generic.List<OrdenTrabajoMovil>)(base.EndInvoke("DownloadWorkPlan", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateWorkOrder(UsuarioMovil user, OrdenTrabajoMovil workOrder, System.AsyncCallback callback, object asyncState) {
                // Two parameters, user at 0 and workOrder at 1, in contract order.
                object[] _args = new object[2];
                _args[0] = user;
                _args[1] = workOrder;
                System.IAsyncResult _result = base.BeginInvoke("UpdateWorkOrder", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndUpdateWorkOrder(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("UpdateWorkOrder", _args, result)));
                return _result;
            }
        }
    }
}
