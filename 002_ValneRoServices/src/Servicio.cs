/*
 * Maps a row of the Servicios table to a LINQ to SQL entity and data contract that belongs to one
 * Direccion and one Medida and owns a set of OrdenTrabajo rows. Scalar setters follow the same
 * compare, hook, notify, store, notify, hook order as OrdenTrabajo, and the MedidaId and
 * DireccionId setters refuse changes once the matching reference is loaded or assigned. Initialize
 * creates the OrdenTrabajo set with attach and detach callbacks that set each order's Servicio, so
 * adding to or removing from the set also updates the child's foreign key. A serializing flag,
 * raised by OnSerializing and cleared by OnSerialized, makes the OrdenTrabajo getter return null
 * for an unloaded set so serialization leaves it out.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="Servicios")]
	[DataContract]
	public partial class Servicio : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _ServicioId;
		
		private System.Guid _MedidaId;
		
		private System.Guid _DireccionId;
		
		private string _Codigo;
		
		private System.DateTime _FechaAlta;
		
		private System.Nullable<System.DateTime> _FechaBaja;
		
		private string _Comentarios;
		
		/// <summary>
		/// Child orders whose ServicioId matches this key; it is built in Initialize and is null
		/// until that runs.
		/// </summary>
		private EntitySet<OrdenTrabajo> _OrdenesTrabajo;
		
		private EntityRef<Direccion> _Direcciones;
		
		private EntityRef<Medida> _Medidas;

        /// <summary>
        /// True only between OnSerializing and OnSerialized; the OrdenTrabajo getter is its only
        /// reader.
        /// </summary>
        private bool serializing;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void OnServicioIdChanging(System.Guid value);
        partial void OnServicioIdChanged();
        partial void OnMedidaIdChanging(System.Guid value);
        partial void OnMedidaIdChanged();
        partial void OnDireccionIdChanging(System.Guid value);
        partial void OnDireccionIdChanged();
        partial void OnCodigoChanging(string value);
        partial void OnCodigoChanged();
        partial void OnFechaAltaChanging(System.DateTime value);
        partial void OnFechaAltaChanged();
        partial void OnFechaBajaChanging(System.Nullable<System.DateTime> value);
        partial void OnFechaBajaChanged();
        partial void OnComentariosChanging(string value);
        partial void OnComentariosChanged();
        #endregion
		
		public Servicio()
		{
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="IdServicio", Storage="_ServicioId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		[DataMember(Order=1)]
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
					this.OnServicioIdChanging(value);
					this.SendPropertyChanging();
					this._ServicioId = value;
					this.SendPropertyChanged("ServicioId");
					this.OnServicioIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="IdMedida", Storage="_MedidaId", DbType="UniqueIdentifier NOT NULL")]
		[DataMember(Order=2)]
		public System.Guid MedidaId
		{
			get
			{
				return this._MedidaId;
			}
			set
			{
				if ((this._MedidaId != value))
				{
					// After the Medida object is loaded or assigned, this key may change only
					// through the Medida property, so key and object cannot disagree.
					if (this._Medidas.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMedidaIdChanging(value);
					this.SendPropertyChanging();
					this._MedidaId = value;
					this.SendPropertyChanged("MedidaId");
					this.OnMedidaIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="IdDireccion", Storage="_DireccionId", DbType="UniqueIdentifier NOT NULL")]
		[DataMember(Order=3)]
		public System.Guid DireccionId
		{
			get
			{
				return this._DireccionId;
			}
			set
			{
				if ((this._DireccionId != value))
				{
					// Same guard as MedidaId, for the Direccion reference.
					if (this._Direcciones.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnDireccionIdChanging(value);
					this.SendPropertyChanging();
					this._DireccionId = value;
					this.SendPropertyChanged("DireccionId");
					this.OnDireccionIdChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL and holds up to 25 characters, but the setter itself checks
		/// neither null nor length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Codigo", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
		[DataMember(Order=4)]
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
					this.OnCodigoChanging(value);
					this.SendPropertyChanging();
					this._Codigo = value;
					this.SendPropertyChanged("Codigo");
					this.OnCodigoChanged();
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
					this.OnFechaAltaChanging(value);
					this.SendPropertyChanging();
					this._FechaAlta = value;
					this.SendPropertyChanged("FechaAlta");
					this.OnFechaAltaChanged();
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
					this.OnFechaBajaChanging(value);
					this.SendPropertyChanging();
					this._FechaBaja = value;
					this.SendPropertyChanged("FechaBaja");
					this.OnFechaBajaChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this NText column out of the optimistic concurrency comparison.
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

		/// <summary>
		/// EmitDefaultValue=false works with the getter: a null result is left out of the
		/// serialized output.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Servicio_OrdenTrabajo", Storage="_OrdenesTrabajo", ThisKey="ServicioId", OtherKey="ServicioId")]
		[DataMember(Order=8, EmitDefaultValue=false)]
		public EntitySet<OrdenTrabajo> OrdenTrabajo
		{
			get
			{
                // During serialization an unloaded set is reported as null, so it is omitted
                // rather than enumerated, which would load it.
                if (serializing && !_OrdenesTrabajo.HasLoadedOrAssignedValues)
                    return null;
				return this._OrdenesTrabajo;
			}
			set
			{
				// Assign replaces the set's contents instead of the EntitySet instance, so the
				// callbacks wired in Initialize stay in place.
				this._OrdenesTrabajo.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Direccion_Servicio", Storage="_Direcciones", ThisKey="DireccionId", OtherKey="DireccionId", IsForeignKey=true)]
		public Direccion Direccion
		{
			get
			{
				return this._Direcciones.Entity;
			}
			set
			{
				Direccion previousValue = this._Direcciones.Entity;
				// Same two-sided update as OrdenTrabajo.Servicio, using the Direccion's Servicio
				// set; the reference is cleared before Remove and set before Add, so a callback
				// into this setter sees no change.
				if (((previousValue != value) 
							|| (this._Direcciones.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Direcciones.Entity = null;
						previousValue.Servicio.Remove(this);
					}
					this._Direcciones.Entity = value;
					if ((value != null))
					{
						value.Servicio.Add(this);
						// Writes the key field directly, because the DireccionId setter would
						// throw once the reference is assigned.
						this._DireccionId = value.DireccionId;
					}
					else
					{
						this._DireccionId = default(System.Guid);
					}
					this.SendPropertyChanged("Direccion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Medida_Servicio", Storage="_Medidas", ThisKey="MedidaId", OtherKey="MedidaId", IsForeignKey=true)]
		public Medida Medida
		{
			get
			{
				return this._Medidas.Entity;
			}
			set
			{
				Medida previousValue = this._Medidas.Entity;
				// Same protocol as Direccion, against the Medida's Servicio set and the MedidaId
				// key.
				if (((previousValue != value) 
							|| (this._Medidas.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Medidas.Entity = null;
						previousValue.Servicio.Remove(this);
					}
					this._Medidas.Entity = value;
					if ((value != null))
					{
						value.Servicio.Add(this);
						// Bypasses the MedidaId setter for the same reason as the Direccion key.
						this._MedidaId = value.MedidaId;
					}
					else
					{
						this._MedidaId = default(System.Guid);
					}
					this.SendPropertyChanged("Medida");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
		/// Called by the set when an order is added. If the order's own Servicio setter started the
		/// add, it already points here, so this assignment is a no-op; otherwise it links the order
		/// and copies ServicioId into it.
		/// </summary>
		private void attach_OrdenesTrabajo(OrdenTrabajo entity)
		{
			this.SendPropertyChanging();
			entity.Servicio = this;
		}
		
		/// <summary>
		/// Called when an order is removed; unless the order's own setter has already cleared the
		/// reference, this resets its ServicioId to Guid.Empty.
		/// </summary>
		private void detach_OrdenesTrabajo(OrdenTrabajo entity)
		{
			this.SendPropertyChanging();
			entity.Servicio = null;
		}
		
		/// <summary>
		/// Shared by the constructor and OnDeserializing; without it the order set would stay null
		/// after deserialization and callbacks would never be wired.
		/// </summary>
		private void Initialize()
		{
			this._OrdenesTrabajo = new EntitySet<OrdenTrabajo>(new Action<OrdenTrabajo>(this.attach_OrdenesTrabajo), new Action<OrdenTrabajo>(this.detach_OrdenesTrabajo));
			this._Direcciones = default(EntityRef<Direccion>);
			this._Medidas = default(EntityRef<Medida>);
			OnCreated();
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
        
        [global::System.Runtime.Serialization.OnSerializingAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context)
        {
            // Set before the serializer reads members, so the OrdenTrabajo getter can hide an
            // unloaded set.
            serializing = true;
        }

        [global::System.Runtime.Serialization.OnSerializedAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context)
        {
            // Cleared afterward so that later code sees the real set again.
            serializing = false;
        }
    }
}
#pragma warning restore 1591
