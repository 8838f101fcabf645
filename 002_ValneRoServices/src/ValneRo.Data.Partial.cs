/*
 * Maps the ValneRo database for LINQ to SQL through attributes and exposes its tables through a
 * DataContext. It also defines the Cliente entity. Cliente raises change notifications so the
 * context can track edits. Its addresses form a one-to-many association that stays in sync through
 * attach and detach callbacks. It is left out of serialized output while unloaded.
 */
namespace ValneRo.Services
{
    using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Configuration;
    using System.Runtime.Serialization;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="ValneRo")]
	public class ValneRoDataContext : System.Data.Linq.DataContext
	{		
        /// <summary>
        /// Shared by every context built through the constructors that take no MappingSource
        /// argument.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Reads the ValneRoConnectionString entry. If that entry is absent, the indexer yields
        /// null and reading ConnectionString throws before the base constructor runs.
        /// </summary>
        public ValneRoDataContext() : base(ConfigurationManager.ConnectionStrings["ValneRoConnectionString"].ConnectionString, mappingSource)
        {}

        public ValneRoDataContext(string connection) : base(connection, mappingSource)
        {}

        public ValneRoDataContext(IDbConnection connection) : base(connection, mappingSource)
        {}

        /// <summary>
        /// Here the mappingSource parameter hides the static field, so the caller's mapping is the
        /// one used.
        /// </summary>
        public ValneRoDataContext(string connection, MappingSource mappingSource) : base(connection, mappingSource)
        {}

        public ValneRoDataContext(IDbConnection connection, MappingSource mappingSource) : base(connection, mappingSource)
        {}

        /// <summary>
        /// Each table property calls GetTable on every access. A query built on it runs only when
        /// it is enumerated or when SubmitChanges is called.
        /// </summary>
        public System.Data.Linq.Table<Cliente> Cliente
        {
            get
            {
                return this.GetTable<Cliente>();
            }
        }

        public System.Data.Linq.Table<Direccion> Direccion
        {
            get
            {
                return this.GetTable<Direccion>();
            }
        }

        public System.Data.Linq.Table<Medida> Medida
        {
            get
            {
                return this.GetTable<Medida>();
            }
        }

        public System.Data.Linq.Table<OrdenTrabajo> OrdenTrabajo
        {
            get
            {
                return this.GetTable<OrdenTrabajo>();
            }
        }

        public System.Data.Linq.Table<Servicio> Servicio
        {
            get
            {
                return this.GetTable<Servicio>();
            }
        }

        public System.Data.Linq.Table<Usuario> Usuario
        {
            get
            {
                return this.GetTable<Usuario>();
            }
        }
        
        public System.Data.Linq.Table<Compañia> Compañia
        {
            get
            {
                return this.GetTable<Compañia>();
            }
        }
	}

    #region Clientes
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Clientes")]
    [DataContract]
    public class Cliente : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with an empty property name serves every PropertyChanging notification, so
		/// listeners learn only that some property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		
		private System.Guid _ClienteId;

		private string _Codigo;

		private string _Nombre;

		private string _Apellidos;

		private System.DateTime _FechaAlta;

		private System.Nullable<System.DateTime> _FechaBaja;

		private EntitySet<Direccion> _Direcciones;

        /// <summary>
        /// True only between OnSerializing and OnSerialized. Read by the Direccion getter.
        /// </summary>
        private bool serializing;

        public Cliente()
		{
			this.Initialize();
		}

		/// <summary>
		/// The database column is IdCliente while the property is ClienteId. It is the primary key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClienteId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, Name="IdCliente")]
        [DataMember(Order=1)]
        public System.Guid ClienteId
		{
			get
			{
				return this._ClienteId;
			}
			set
			{
				// Unchanged values raise no events. Changing fires before the store so the
				// context's change tracker can keep the original value before it is overwritten.
				if ((this._ClienteId != value))
				{
					this.SendPropertyChanging();
					this._ClienteId = value;
					this.SendPropertyChanged("ClienteId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Codigo", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
        [DataMember(Order=2)]
        public string Codigo
		{
			get
			{
				return this._Codigo;
			}
			set
			{
				if ((this._Codigo != value))
				{
					this.SendPropertyChanging();
					this._Codigo = value;
					this.SendPropertyChanged("Codigo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nombre", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
        [DataMember(Order=3)]
        public string Nombre
		{
			get
			{
				return this._Nombre;
			}
			set
			{
				if ((this._Nombre != value))
				{
					this.SendPropertyChanging();
					this._Nombre = value;
					this.SendPropertyChanged("Nombre");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Apellidos", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        [DataMember(Order=4)]
        public string Apellidos
		{
			get
			{
				return this._Apellidos;
			}
			set
			{
				if ((this._Apellidos != value))
				{
					this.SendPropertyChanging();
					this._Apellidos = value;
					this.SendPropertyChanged("Apellidos");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FechaAlta", DbType="DateTime NOT NULL")]
        [DataMember(Order=5)]
        public System.DateTime FechaAlta
		{
			get
			{
				return this._FechaAlta;
			}
			set
			{
				if ((this._FechaAlta != value))
				{
					this.SendPropertyChanging();
					this._FechaAlta = value;
					this.SendPropertyChanged("FechaAlta");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FechaBaja", DbType="DateTime")]
        [DataMember(Order=6)]
        public System.Nullable<System.DateTime> FechaBaja
		{
			get
			{
				return this._FechaBaja;
			}
			set
			{
				if ((this._FechaBaja != value))
				{
					this.SendPropertyChanging();
					this._FechaBaja = value;
					this.SendPropertyChanged("FechaBaja");
				}
			}
		}

		/// <summary>
		/// Joins on ClienteId on both sides. With EmitDefaultValue false, a null from the getter
		/// drops the member from serialized output.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cliente_Direccion", Storage="_Direcciones", ThisKey="ClienteId", OtherKey="ClienteId")]
        [DataMember(Order = 7, EmitDefaultValue = false)]
        public EntitySet<Direccion> Direccion
		{
			get
			{
                // While serializing, an unloaded set returns null instead of being enumerated.
                // This keeps serialization from loading every address of the customer.
                if (this.serializing && !this._Direcciones.HasLoadedOrAssignedValues)
                {
                    return null;
                }

                return this._Direcciones;
			}
			set
			{
				// Assign replaces the set's contents, running attach_Direcciones for each added
				// address and detach_Direcciones for each removed one.
				this._Direcciones.Assign(value);
			}
		}

        #region Notification Events

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Keeps the address's back-reference pointing at this customer whenever it is added to the
		/// set, so both sides of the association agree.
		/// </summary>
		private void attach_Direcciones(Direccion entity)
		{
			this.SendPropertyChanging();
			entity.Cliente = this;
		}

		/// <summary>
		/// Clears the back-reference when the address leaves the set.
		/// </summary>
		private void detach_Direcciones(Direccion entity)
		{
			this.SendPropertyChanging();
			entity.Cliente = null;
		}

        /// <summary>
        /// Runs from both the constructor and OnDeserializing. Without it, _Direcciones would stay
        /// null on deserialized objects and the Direccion setter would throw.
        /// </summary>
        private void Initialize()
        {
            this._Direcciones = new EntitySet<Direccion>(new Action<Direccion>(this.attach_Direcciones), new Action<Direccion>(this.detach_Direcciones));
        }

        #region Serialization Events

        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // DataContract deserialization does not run the constructor, so the EntitySet must be
            // created here before members are assigned.
            this.Initialize();
        }

        [OnSerializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            this.serializing = true;
        }

        [OnSerialized]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            this.serializing = false;
        }

        #endregion

	}
    #endregion
}
