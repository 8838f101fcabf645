/*
 * Maps rows of the Medidas table for LINQ to SQL and data-contract serialization. Setters ignore
 * equal values and announce changes before and after storing. The Compañia reference controls the
 * foreign key CompañiaId, and the Servicio collection is kept in step with each Servicio's Medida
 * property. Initialize wires up the associations at construction and again before deserialization.
 * The serializing flag, set only while serialization runs, makes the Servicio getter return null
 * in place of an unloaded collection.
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

	[Table(Name="Medidas")]
	[DataContract]
	public class Medida : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One instance serves every PropertyChanging notification; its property name is empty, so
		/// listeners learn only that some change is about to happen.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _MedidaId;
		
		private System.Guid _CompañiaId;
		
		private string _Codigo;
		
		private string _Nombre;
		
		private string _Unidades;
		
		private System.DateTime _FechaAlta;
		
		private System.Nullable<System.DateTime> _FechaBaja;
		
		private string _Comentarios;
		
		/// <summary>
		/// Its callbacks keep each Servicio's Medida property pointing at the Medida whose set
		/// contains it.
		/// </summary>
		private EntitySet<Servicio> _Servicios;
		
		/// <summary>
		/// While this reference is loaded or assigned, the CompañiaId setter refuses new values.
		/// </summary>
		private EntityRef<Compañia> _Compañias;
		
    #region Fields of container serialization
    private bool serializing;
    #endregion

    public Medida() {
			this.Initialize();
		}
		[DataMember(Order=1)]
		[Column(Name="IdMedida", Storage="_MedidaId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid MedidaId {
			get {
				return this._MedidaId;
			}
			set {
				if ((this._MedidaId != value)) {
					this.SendPropertyChanging();
					this._MedidaId = value;
					this.SendPropertyChanged("MedidaId");
				}
			}
		}
		[DataMember(Order=2)]
		[Column(Name="IdCompañia", Storage="_CompañiaId", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid CompañiaId {
			get {
				return this._CompañiaId;
			}
			set {
				if ((this._CompañiaId != value)) {
					// Throws if the Compañia entity is already loaded or assigned, because the raw
					// key and the entity would then disagree; change Compañia instead.
					if (this._Compañias.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CompañiaId = value;
					this.SendPropertyChanged("CompañiaId");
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
		[Column(Storage="_Nombre", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
		[DataMember(Order=5)]
		[Column(Storage="_Unidades", DbType="NVarChar(25) NOT NULL", CanBeNull=false)]
        public string Unidades {
			get {
				return this._Unidades;
			}
			set {
				if ((this._Unidades != value)) {
					this.SendPropertyChanging();
					this._Unidades = value;
					this.SendPropertyChanged("Unidades");
				}
			}
		}
		[DataMember(Order=6)]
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
		/// Excluded from concurrency checks on update and delete, so a concurrent edit of this
		/// NText column does not raise a conflict.
		/// </summary>
		[DataMember(Order=8)]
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
		
		[Association(Name="Medida_Servicio", Storage="_Servicios", ThisKey="MedidaId", OtherKey="MedidaId")]
		[DataMember(Order=9,EmitDefaultValue=false)]
        public EntitySet<Servicio> Servicio {
			get {
                // Returns null for a set that was never loaded or assigned, so serialization
                // neither triggers a load nor writes the member.
                if (serializing && !_Servicios.HasLoadedOrAssignedValues) {
                    return null;
                }
                return this._Servicios;
			}
			set {
				// Replacing the contents fires the attach and detach callbacks for each Servicio
				// that enters or leaves the set.
				this._Servicios.Assign(value);
			}
		}
		
		/// <summary>
		/// Not a DataMember: a serialized Medida carries CompañiaId but not the Compañia entity.
		/// </summary>
		[Association(Name="Compañia_Medida", Storage="_Compañias", ThisKey="CompañiaId", OtherKey="CompañiaId", IsForeignKey=true)]
        public Compañia Compañia {
			get {
				return this._Compañias.Entity;
			}
			set {
				Compañia previousValue = this._Compañias.Entity;
				// A first assignment also passes when the value equals the current one, so even
				// null ends up recorded as assigned.
				if (((previousValue != value) 
							|| (this._Compañias.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						// Nulling the reference before the removal means that a call back into
						// this setter from the old Compañia's collection sees no previous owner.
						this._Compañias.Entity = null;
						previousValue.Medida.Remove(this);
					}
					this._Compañias.Entity = value;
					if ((value != null)) {
						value.Medida.Add(this);
						// Sets the field rather than the CompañiaId property, whose setter would
						// throw because the reference is now assigned.
						this._CompañiaId = value.CompañiaId;
					}
					else {
						// With no Compañia, the key falls back to default(Guid).
						this._CompañiaId = default(System.Guid);
					}
					this.SendPropertyChanged("Compañia");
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
		/// Called when a Servicio joins the set; sets that Servicio's Medida to this instance after
		/// announcing the change.
		/// </summary>
		private void attach_Servicios(Servicio entity) {
			this.SendPropertyChanging();
			entity.Medida = this;
		}
		
		/// <summary>
		/// Called when a Servicio leaves the set; clears that Servicio's Medida.
		/// </summary>
		private void detach_Servicios(Servicio entity) {
			this.SendPropertyChanging();
			entity.Medida = null;
		}

		/// <summary>
		/// Shared by the constructor and OnDeserializing so the associations exist however the
		/// object was created.
		/// </summary>
		private void Initialize() {
			this._Servicios = new EntitySet<Servicio>(new Action<Servicio>(this.attach_Servicios), new Action<Servicio>(this.detach_Servicios));
			this._Compañias = default(EntityRef<Compañia>);
		}

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnDeserializing]
	    public void OnDeserializing(StreamingContext context) {
	        // The deserializer skips the constructor, so the EntitySet and EntityRef are set up
	        // here before member values are assigned.
	        this.Initialize();
	    }

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnSerializing]
	    public void OnSerializing(StreamingContext context) {
	        // Makes the Servicio getter return null for an unloaded set until OnSerialized clears
	        // the flag.
	        this.serializing = true;
	    }

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnSerialized]
	    public void OnSerialized(StreamingContext context) {
	        this.serializing = false;
	    }
	}
}
