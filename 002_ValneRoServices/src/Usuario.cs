/*
 * Maps a user row to an abstract LINQ to SQL entity that WCF can also serialize, and the Tipo
 * column picks the concrete subclass when rows are read. Scalar setters raise PropertyChanging
 * before a real change and PropertyChanged after it, so the DataContext can track edits.
 * Initialize builds the OrdenTrabajo set and runs from the constructor and again before
 * deserialization. Its callbacks point each added or removed order back at this user. During
 * serialization the serializing flag makes an unloaded set read as null, so sending a user does
 * not pull its orders from the database.
 */
namespace ValneRo.Services {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// User of the system, mapped to Usuarios; Tipo tells an Inspector ("INS") from an
	/// Administrativo ("ADM"). Both are named as known types so lists of users go over WCF.
	/// </summary>
	[Table(Name="Usuarios")]
	[InheritanceMapping(Code="INS", Type=typeof(Inspector), IsDefault=true)]
	[InheritanceMapping(Code="ADM", Type=typeof(Administrativo))]
	[DataContract]
	[KnownType(typeof(Inspector))]
	[KnownType(typeof(Administrativo))]
	public abstract class Usuario : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One shared instance with an empty property name, which tells listeners that the entity
		/// is about to change without naming a property; every setter and both association
		/// callbacks reuse it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _UsuarioId;
		
		private string _Codigo;
		
		private string _Nombre;
		
		private string _Apellidos;
		
		private string _NombreUsuario;
		
		private string _Contraseña;
		
		private System.Nullable<System.DateTime> _FechaBaja;
		
		private string _Tipo;
		
		/// <summary>
		/// Orders linked to this user; LINQ to SQL fills it lazily, or the OrdenTrabajo setter
		/// assigns it.
		/// </summary>
		private EntitySet<OrdenTrabajo> _OrdenesTrabajo;
		
    #region Fields of container serialization
    /// <summary>
    /// True only between OnSerializing and OnSerialized; the OrdenTrabajo getter reads it.
    /// </summary>
    private bool serializing;
    #endregion

    public Usuario() {
			this.Initialize();
		}
		/// <summary>
		/// Order 1 to 9 fixes the element order on the wire. In the table the column is named
		/// IdUsuario, while the property and the contract use UsuarioId.
		/// </summary>
		[DataMember(Order=1)]
		[Column(Name="IdUsuario", Storage="_UsuarioId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid UsuarioId {
			get {
				return this._UsuarioId;
			}
			set {
				// Equal values raise no events, so assigning the current value leaves the entity
				// unmodified for the DataContext.
				if ((this._UsuarioId != value)) {
					this.SendPropertyChanging();
					this._UsuarioId = value;
					this.SendPropertyChanged("UsuarioId");
				}
			}
		}
		[DataMember(Order=2)]
		[Column(Storage="_Codigo", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
        public string Codigo {
			get {
				return this._Codigo;
			}
			set {
				if ((this._Codigo != value)) {
					this.SendPropertyChanging();
					this._Codigo = value;
					this.SendPropertyChanged("Codigo");
				}
			}
		}
		/// <summary>
		/// NVarChar(25) is not enforced by this setter; a longer name is only rejected by the
		/// database when the change is submitted.
		/// </summary>
		[DataMember(Order=3)]
		[Column(Storage="_Nombre", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
        public string Nombre {
			get {
				return this._Nombre;
			}
			set {
				if ((this._Nombre != value)) {
					this.SendPropertyChanging();
					this._Nombre = value;
					this.SendPropertyChanged("Nombre");
				}
			}
		}
		[DataMember(Order=4)]
		[Column(Storage="_Apellidos", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Apellidos {
			get {
				return this._Apellidos;
			}
			set {
				if ((this._Apellidos != value)) {
					this.SendPropertyChanging();
					this._Apellidos = value;
					this.SendPropertyChanged("Apellidos");
				}
			}
		}
		[DataMember(Order=5)]
		[Column(Storage="_NombreUsuario", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
        public string NombreUsuario {
			get {
				return this._NombreUsuario;
			}
			set {
				if ((this._NombreUsuario != value)) {
					this.SendPropertyChanging();
					this._NombreUsuario = value;
					this.SendPropertyChanged("NombreUsuario");
				}
			}
		}
		[DataMember(Order=6)]
		[Column(Storage="_Contraseña", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
        public string Contraseña {
			get {
				return this._Contraseña;
			}
			set {
				if ((this._Contraseña != value)) {
					this.SendPropertyChanging();
					this._Contraseña = value;
					this.SendPropertyChanged("Contraseña");
				}
			}
		}
		[DataMember(Order=7)]
		[Column(Storage="_FechaBaja", DbType="DateTime")]
        public System.Nullable<System.DateTime> FechaBaja {
			get {
				return this._FechaBaja;
			}
			set {
				if ((this._FechaBaja != value)) {
					this.SendPropertyChanging();
					this._FechaBaja = value;
					this.SendPropertyChanged("FechaBaja");
				}
			}
		}
		/// <summary>
		/// This is the discriminator. A row with 'ADM' is built as Administrativo, and a row with
		/// 'INS' is built as Inspector. Any code with no mapping, such as 'XYZ', also becomes
		/// Inspector, because that mapping is marked IsDefault.
		/// </summary>
		[DataMember(Order=8)]
		[Column(Storage="_Tipo", DbType="NChar(3) NOT NULL", CanBeNull=false, IsDiscriminator=true)]
        public string Tipo {
			get {
				return this._Tipo;
			}
			set {
				if ((this._Tipo != value)) {
					this.SendPropertyChanging();
					this._Tipo = value;
					this.SendPropertyChanged("Tipo");
				}
			}
		}
		
		/// <summary>
		/// Links each OrdenTrabajo whose UsuarioId equals this user's UsuarioId.
		/// </summary>
		[Association(Name="Usuario_OrdenTrabajo", Storage="_OrdenesTrabajo", ThisKey="UsuarioId", OtherKey="UsuarioId")]
		[DataMember(Order=9,EmitDefaultValue=false)]
        public EntitySet<OrdenTrabajo> OrdenTrabajo {
			get {
                // An unloaded set is sent as null, and left out by EmitDefaultValue=false.
                if (serializing && !_OrdenesTrabajo.HasLoadedOrAssignedValues) {
                    return null;
                }
                return this._OrdenesTrabajo;
			}
			set {
				// Assign replaces the set's contents, so the attach and detach callbacks run for
				// the orders added and removed.
				this._OrdenesTrabajo.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Marks this user as changing, then sets the order's back-reference so both sides of the
		/// link agree.
		/// </summary>
		private void attach_OrdenesTrabajo(OrdenTrabajo entity) {
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_OrdenesTrabajo(OrdenTrabajo entity) {
			this.SendPropertyChanging();
			entity.Usuario = null;
		}

		/// <summary>
		/// Called by the constructor and again from OnDeserializing, because the data contract
		/// serializer does not run constructors; without it _OrdenesTrabajo would be null after a
		/// user arrives over WCF.
		/// </summary>
		private void Initialize() {
			this._OrdenesTrabajo = new EntitySet<OrdenTrabajo>(new Action<OrdenTrabajo>(this.attach_OrdenesTrabajo), new Action<OrdenTrabajo>(this.detach_OrdenesTrabajo));
		}

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnDeserializing]
	    public void OnDeserializing(StreamingContext context) {
	        this.Initialize();
	    }

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnSerializing]
	    public void OnSerializing(StreamingContext context) {
	        // Set before the serializer reads any member, so the OrdenTrabajo getter can tell
	        // serialization apart from normal access.
	        this.serializing = true;
	    }

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnSerialized]
	    public void OnSerialized(StreamingContext context) {
	        this.serializing = false;
	    }
	}

	/// <summary>
	/// Usuario that reads meters with the phone app (Tipo "INS").
	/// </summary>
	[DataContract]
	public class Inspector : Usuario {
	}

	/// <summary>
	/// Usuario that administers the system through the web site (Tipo "ADM").
	/// </summary>
	[DataContract]
	public class Administrativo : Usuario {
	}
}
