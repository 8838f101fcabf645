/*
 * Maps one row of the OrdenesTrabajo table to a LINQ to SQL entity that is also a data contract,
 * linking it to one Servicio and one Usuario through Guid foreign keys. Each scalar setter follows
 * one order: return early if the value is unchanged, call the partial Changing hook, raise
 * PropertyChanging, store, raise PropertyChanged, then call the partial Changed hook. The Servicio
 * and Usuario setters keep both ends in step by removing this order from the old parent's
 * OrdenTrabajo set, adding it to the new one and copying the parent's key into the foreign-key
 * field. Initialize resets the references and runs OnCreated, from both the constructor and
 * OnDeserializing, because DataContractSerializer does not run constructors.
 */
#pragma warning disable 1591

namespace ValneRo.Services
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="OrdenesTrabajo")]
	[DataContract]
	public partial class OrdenTrabajo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is reused for every PropertyChanging notification; its empty
		/// property name tells listeners that something is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _OrdenTrabajoId;
		
		private System.Guid _UsuarioId;
		
		private System.Guid _ServicioId;
		
		private System.DateTime _Fecha;
		
		private System.Nullable<System.DateTime> _FechaLectura;
		
		private System.Nullable<decimal> _Cantidad;
		
		private string _Comentarios;
		
		/// <summary>
		/// While this reference holds a loaded or assigned value, the ServicioId setter refuses
		/// changes.
		/// </summary>
		private EntityRef<Servicio> _Servicios;
		
		private EntityRef<Usuario> _Usuarios;

        #region Extensibility Method Definitions
        /// <summary>
        /// Partial hooks that another part of this class may implement; under C# partial method
        /// rules, calls to a hook left without a body do nothing.
        /// </summary>
        partial void OnCreated();
        partial void OnOrdenTrabajoIdChanging(System.Guid value);
        partial void OnOrdenTrabajoIdChanged();
        partial void OnUsuarioIdChanging(System.Guid value);
        partial void OnUsuarioIdChanged();
        partial void OnServicioIdChanging(System.Guid value);
        partial void OnServicioIdChanged();
        partial void OnFechaChanging(System.DateTime value);
        partial void OnFechaChanged();
        partial void OnFechaLecturaChanging(System.Nullable<System.DateTime> value);
        partial void OnFechaLecturaChanged();
        partial void OnCantidadChanging(System.Nullable<decimal> value);
        partial void OnCantidadChanged();
        partial void OnComentariosChanging(string value);
        partial void OnComentariosChanged();
        #endregion
		
		public OrdenTrabajo()
		{
			this.Initialize();
		}
		
		/// <summary>
		/// Primary key mapped to column IdOrdenTrabajo; each DataMember Order fixes the member's
		/// position in the serialized contract.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="IdOrdenTrabajo", Storage="_OrdenTrabajoId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		[DataMember(Order=1)]
		public System.Guid OrdenTrabajoId
		{
			get
			{
				return this._OrdenTrabajoId;
			}
			set
			{
				// Equal values return at once, so assigning the current value fires no hooks and
				// no events.
				if ((this._OrdenTrabajoId != value))
				{
					this.OnOrdenTrabajoIdChanging(value);
					this.SendPropertyChanging();
					this._OrdenTrabajoId = value;
					this.SendPropertyChanged("OrdenTrabajoId");
					this.OnOrdenTrabajoIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="IdUsuario", Storage="_UsuarioId", DbType="UniqueIdentifier NOT NULL")]
		[DataMember(Order=2)]
		public System.Guid UsuarioId
		{
			get
			{
				return this._UsuarioId;
			}
			set
			{
				if ((this._UsuarioId != value))
				{
					// Once the Usuario object is loaded or assigned, the key must change through
					// the Usuario property; throwing here keeps the key from disagreeing with the
					// referenced object.
					if (this._Usuarios.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUsuarioIdChanging(value);
					this.SendPropertyChanging();
					this._UsuarioId = value;
					this.SendPropertyChanged("UsuarioId");
					this.OnUsuarioIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="IdServicio", Storage="_ServicioId", DbType="UniqueIdentifier NOT NULL")]
		[DataMember(Order=3)]
		public System.Guid ServicioId
		{
			get
			{
				return this._ServicioId;
			}
			set
			{
				if ((this._ServicioId != value))
				{
					// Same guard as UsuarioId: after the Servicio reference is set, only the
					// Servicio property may change this key.
					if (this._Servicios.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnServicioIdChanging(value);
					this.SendPropertyChanging();
					this._ServicioId = value;
					this.SendPropertyChanged("ServicioId");
					this.OnServicioIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fecha", DbType="DateTime NOT NULL")]
		[DataMember(Order=4)]
		public System.DateTime Fecha
		{
			get
			{
				return this._Fecha;
			}
			set
			{
				if ((this._Fecha != value))
				{
					this.OnFechaChanging(value);
					this.SendPropertyChanging();
					this._Fecha = value;
					this.SendPropertyChanged("Fecha");
					this.OnFechaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FechaLectura", DbType="DateTime")]
		[DataMember(Order=5)]
		public System.Nullable<System.DateTime> FechaLectura
		{
			get
			{
				return this._FechaLectura;
			}
			set
			{
				if ((this._FechaLectura != value))
				{
					this.OnFechaLecturaChanging(value);
					this.SendPropertyChanging();
					this._FechaLectura = value;
					this.SendPropertyChanged("FechaLectura");
					this.OnFechaLecturaChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(10,4) allows 10 digits, 4 after the point, so the largest value is 999999.9999;
		/// the setter does no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cantidad", DbType="Decimal(10,4)")]
		[DataMember(Order=6)]
		public System.Nullable<decimal> Cantidad
		{
			get
			{
				return this._Cantidad;
			}
			set
			{
				if ((this._Cantidad != value))
				{
					this.OnCantidadChanging(value);
					this.SendPropertyChanging();
					this._Cantidad = value;
					this.SendPropertyChanged("Cantidad");
					this.OnCantidadChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of the optimistic concurrency comparison
		/// on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comentarios", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		[DataMember(Order=7)]
		public string Comentarios
		{
			get
			{
				return this._Comentarios;
			}
			set
			{
				if ((this._Comentarios != value))
				{
					this.OnComentariosChanging(value);
					this.SendPropertyChanging();
					this._Comentarios = value;
					this.SendPropertyChanged("Comentarios");
					this.OnComentariosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Servicio_OrdenTrabajo", Storage="_Servicios", ThisKey="ServicioId", OtherKey="ServicioId", IsForeignKey=true)]
		public Servicio Servicio
		{
			get
			{
				return this._Servicios.Entity;
			}
			set
			{
				Servicio previousValue = this._Servicios.Entity;
				// The block also runs when the value matches but the reference has never been
				// loaded or assigned, so that first assignment is still recorded.
				if (((previousValue != value) 
							|| (this._Servicios.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove matters: if the parent's set calls
						// back into this setter with null, it sees null already assigned and does
						// nothing, which stops the recursion.
						this._Servicios.Entity = null;
						previousValue.OrdenTrabajo.Remove(this);
					}
					this._Servicios.Entity = value;
					if ((value != null))
					{
						// The reference is already set, so a callback from Add that assigns this
						// same parent finds no change and returns.
						value.OrdenTrabajo.Add(this);
						// Writes the backing field directly, because the ServicioId setter would
						// throw now that the reference is assigned.
						this._ServicioId = value.ServicioId;
					}
					else
					{
						// With no parent, the key falls back to Guid.Empty.
						this._ServicioId = default(System.Guid);
					}
					this.SendPropertyChanged("Servicio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_OrdenTrabajo", Storage="_Usuarios", ThisKey="UsuarioId", OtherKey="UsuarioId", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuarios.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuarios.Entity;
				// Same two-sided protocol as Servicio, against the Usuario's OrdenTrabajo set and
				// the UsuarioId key.
				if (((previousValue != value) 
							|| (this._Usuarios.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Usuarios.Entity = null;
						previousValue.OrdenTrabajo.Remove(this);
					}
					this._Usuarios.Entity = value;
					if ((value != null))
					{
						value.OrdenTrabajo.Add(this);
						this._UsuarioId = value.UsuarioId;
					}
					else
					{
						this._UsuarioId = default(System.Guid);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every change; LINQ to SQL change tracking can use it to keep the entity's
		/// original values before the first edit.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this allocates new args for each call so the property name
		/// is carried.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Both references go back to empty EntityRef values that report no loaded or assigned
		/// value; OnCreated runs last.
		/// </summary>
		private void Initialize()
		{
			this._Servicios = default(EntityRef<Servicio>);
			this._Usuarios = default(EntityRef<Usuario>);
			OnCreated();
		}
		
		/// <summary>
		/// Runs before members are read in, giving the deserialized object the same starting state
		/// the constructor would.
		/// </summary>
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}
	}
}
#pragma warning restore 1591
