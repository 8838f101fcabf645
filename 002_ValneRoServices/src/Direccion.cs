/*
 * Maps rows of the Direcciones table to objects for LINQ to SQL and for data-contract
 * serialization. Each scalar setter ignores an equal value; otherwise it raises PropertyChanging
 * before storing and PropertyChanged after, which lets a change tracker see edits. The Cliente
 * property and the Servicio collection keep both ends of their links in step through the reference
 * setter and the attach/detach callbacks. Initialize must run before the associations are used, so
 * the constructor and the deserialization hook both call it. The serializing flag is set and
 * cleared around serialization and stops the Servicio getter from returning an unloaded
 * collection.
 */
namespace ValneRo.Services {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;
	
	
	[Table(Name="Direcciones")]
	[DataContract]
	public class Direccion : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// Shared by every SendPropertyChanging call; its empty property name reports that a change
		/// is coming without naming the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _DireccionId;
		
		private System.Guid _ClienteId;
		
		private string _Codigo;
		
		private string _Direccion;
		
		private string _CodigoPostal;
		
		private string _Poblacion;
		
		private string _Provincia;
		
		private System.DateTime _FechaAlta;
		
		private System.Nullable<System.DateTime> _FechaBaja;
		
		private string _Comentarios;
		
		/// <summary>
		/// Created in Initialize with attach_Servicios and detach_Servicios as callbacks, so adding
		/// or removing a Servicio here also updates that Servicio's Direccion.
		/// </summary>
		private EntitySet<Servicio> _Servicios;
		
		/// <summary>
		/// Holds the Cliente end of the foreign key; once it has a loaded or assigned value,
		/// ClienteId can only change through the Cliente property.
		/// </summary>
		private EntityRef<Cliente> _Clientes;
		
    #region Fields of container serialization
    /// <summary>
    /// True only between OnSerializing and OnSerialized; read by the Servicio getter.
    /// </summary>
    private bool serializing;
    #endregion

    public Direccion() {
			this.Initialize();
		}
		[DataMember(Order=1)]
		[Column(Name="IdDireccion", Storage="_DireccionId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid DireccionId {
			get {
				return this._DireccionId;
			}
			set {
				if ((this._DireccionId != value)) {
					this.SendPropertyChanging();
					this._DireccionId = value;
					this.SendPropertyChanged("DireccionId");
				}
			}
		}
		[DataMember(Order=2)]
		[Column(Name="IdCliente", Storage="_ClienteId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid ClienteId {
			get {
				return this._ClienteId;
			}
			set {
				if ((this._ClienteId != value)) {
					// Once the Cliente reference is loaded or assigned, a new raw key would
					// disagree with the referenced entity, so the setter throws instead; assign
					// Cliente to move the address to another client.
					if (this._Clientes.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ClienteId = value;
					this.SendPropertyChanged("ClienteId");
				}
			}
		}
		
		[Column(Storage="_Codigo", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
		[DataMember(Order=3)]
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
		[DataMember(Order=4)]
		[Column(Name="Direccion", Storage="_Direccion", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string Nombre {
			get {
				return this._Direccion;
			}
			set {
				if ((this._Direccion != value)) {
					this.SendPropertyChanging();
					this._Direccion = value;
					this.SendPropertyChanged("Nombre");
				}
			}
		}
		/// <summary>
		/// NChar(5) is fixed width, so a shorter value read back from the database may be padded
		/// with spaces to five characters.
		/// </summary>
		[DataMember(Order=5)]
		[Column(Storage="_CodigoPostal", DbType="NChar(5) NOT NULL", CanBeNull=false)]
        public string CodigoPostal {
			get {
				return this._CodigoPostal;
			}
			set {
				if ((this._CodigoPostal != value)) {
					this.SendPropertyChanging();
					this._CodigoPostal = value;
					this.SendPropertyChanged("CodigoPostal");
				}
			}
		}
		[DataMember(Order=6)]
		[Column(Storage="_Poblacion", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string Poblacion {
			get {
				return this._Poblacion;
			}
			set {
				if ((this._Poblacion != value)) {
					this.SendPropertyChanging();
					this._Poblacion = value;
					this.SendPropertyChanged("Poblacion");
				}
			}
		}
		[DataMember(Order=7)]
		[Column(Storage="_Provincia", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
        public string Provincia {
			get {
				return this._Provincia;
			}
			set {
				if ((this._Provincia != value)) {
					this.SendPropertyChanging();
					this._Provincia = value;
					this.SendPropertyChanged("Provincia");
				}
			}
		}
		[DataMember(Order=8)]
		[Column(Storage="_FechaAlta", DbType="DateTime NOT NULL")]
        public System.DateTime FechaAlta {
			get {
				return this._FechaAlta;
			}
			set {
				if ((this._FechaAlta != value)) {
					this.SendPropertyChanging();
					this._FechaAlta = value;
					this.SendPropertyChanged("FechaAlta");
				}
			}
		}
		[DataMember(Order=9)]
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
		/// UpdateCheck.Never leaves this NText column out of the optimistic-concurrency comparison
		/// that LINQ to SQL adds to updates and deletes.
		/// </summary>
		[DataMember(Order=10)]
		[Column(Storage="_Comentarios", DbType="NText", UpdateCheck=UpdateCheck.Never)]
        public string Comentarios {
			get {
				return this._Comentarios;
			}
			set {
				if ((this._Comentarios != value)) {
					this.SendPropertyChanging();
					this._Comentarios = value;
					this.SendPropertyChanged("Comentarios");
				}
			}
		}
		
		[Association(Name="Direccion_Servicio", Storage="_Servicios", ThisKey="DireccionId", OtherKey="DireccionId")]
		[DataMember(Order=11,EmitDefaultValue=false)]
        public EntitySet<Servicio> Servicio {
			get {
                // Enumerating an unloaded set during serialization would fetch it; returning null
                // instead, with EmitDefaultValue=false, omits the member, so only Servicios
                // already loaded or assigned are written.
                if (serializing && !_Servicios.HasLoadedOrAssignedValues) {
                    return null;
                }
                return this._Servicios;
			}
			set {
				// Assign replaces the set's contents, so attach_Servicios runs for each added
				// entry and detach_Servicios for each removed one.
				this._Servicios.Assign(value);
			}
		}
		
		/// <summary>
		/// Has no DataMember, so serialization writes only ClienteId and not the related Cliente.
		/// </summary>
		[Association(Name="Cliente_Direccion", Storage="_Clientes", ThisKey="ClienteId", OtherKey="ClienteId", IsForeignKey=true)]
        public Cliente Cliente {
			get {
				return this._Clientes.Entity;
			}
			set {
				Cliente previousValue = this._Clientes.Entity;
				// The second test lets a first assignment through even when it equals the current
				// value, such as null, so the reference is recorded as assigned.
				if (((previousValue != value) 
							|| (this._Clientes.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// The reference is cleared before leaving the old Cliente's collection, so
						// if that removal calls back into this setter, it finds no previous owner
						// and does not repeat the removal.
						this._Clientes.Entity = null;
						previousValue.Direccion.Remove(this);
					}
					this._Clientes.Entity = value;
					if ((value != null)) {
						value.Direccion.Add(this);
						// Writes the field directly, bypassing the ClienteId setter, which would
						// throw now that the reference is assigned.
						this._ClienteId = value.ClienteId;
					}
					else {
						// Clearing the reference resets the key to default(Guid) rather than
						// keeping the old client's id.
						this._ClienteId = default(System.Guid);
					}
					this.SendPropertyChanged("Cliente");
				}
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
		/// Raises PropertyChanging on this address, then points the added Servicio back at it
		/// through its Direccion property.
		/// </summary>
		private void attach_Servicios(Servicio entity) {
			this.SendPropertyChanging();
			entity.Direccion = this;
		}
		
		private void detach_Servicios(Servicio entity) {
			this.SendPropertyChanging();
			entity.Direccion = null;
		}
		
		/// <summary>
		/// Gives the associations a fresh empty EntitySet wired to the callbacks and an unassigned
		/// EntityRef.
		/// </summary>
		private void Initialize() {
			this._Servicios = new EntitySet<Servicio>(new Action<Servicio>(this.attach_Servicios), new Action<Servicio>(this.detach_Servicios));
			this._Clientes = default(EntityRef<Cliente>);
		}

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnDeserializing]
	    public void OnDeserializing(StreamingContext context) {
	        // Data-contract deserialization does not run the constructor, so without this call the
	        // association fields would still be uninitialized when members are read back.
	        this.Initialize();
	    }

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnSerializing]
	    public void OnSerializing(StreamingContext context) {
	        this.serializing = true;
	    }

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnSerialized]
	    public void OnSerialized(StreamingContext context) {
	        this.serializing = false;
	    }
	}
}
