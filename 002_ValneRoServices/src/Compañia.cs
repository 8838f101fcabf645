/*
 * Maps a company row to a LINQ to SQL entity that WCF can also serialize. Each scalar setter
 * raises PropertyChanging before a real change and PropertyChanged after it, which is how the
 * DataContext tracks edits. Initialize creates the Medida set with attach and detach callbacks,
 * and these point each added or removed Medida back at this company. OnSerializing and
 * OnSerialized set and clear the serializing flag around a write. While it is set, the Medida
 * getter returns null for a set that was never loaded, so sending a company does not read its
 * measures from the database.
 */
namespace ValneRo.Services {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// Company (project) whose measures are read, mapped to Compañias, with change events for
	/// LINQ to SQL tracking.
	/// </summary>
	[Table(Name="Compañias")]
	[DataContract]
	public class Compañia : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One shared instance with an empty property name, which tells listeners that the entity
		/// is about to change without naming a property; every setter and both association
		/// callbacks reuse it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _CompañiaId;
		
		private string _Codigo;
		
		private string _Nombre;
		
		private System.DateTime _FechaAlta;
		
		private System.Nullable<System.DateTime> _FechaBaja;
		
		private string _Comentarios;
		
		private EntitySet<Medida> _Medidas;
		
    #region Fields of container serialization
    /// <summary>
    /// True only between OnSerializing and OnSerialized; the Medida getter reads it.
    /// </summary>
    private bool serializing;
    #endregion

    public Compañia() {
			this.Initialize();
		}
		/// <summary>
		/// Order 1 to 7 fixes the element order on the wire. In the table the column is named
		/// IdCompañia, while the property and the contract use CompañiaId.
		/// </summary>
		[DataMember(Order=1)]
		[Column(Name="IdCompañia", Storage="_CompañiaId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid CompañiaId {
			get {
				return this._CompañiaId;
			}
			set {
				// Equal values raise no events, so assigning the current value leaves the entity
				// unmodified as far as the DataContext can tell.
				if ((this._CompañiaId != value)) {
					this.SendPropertyChanging();
					this._CompañiaId = value;
					this.SendPropertyChanged("CompañiaId");
				}
			}
		}
		/// <summary>
		/// NVarChar(25) is not enforced by this setter; a longer code is only rejected by the
		/// database when the change is submitted.
		/// </summary>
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
		[DataMember(Order=3)]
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
		[DataMember(Order=4)]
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
		[DataMember(Order=5)]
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
		/// UpdateCheck.Never keeps this NText column out of the optimistic concurrency check, since
		/// NText values cannot be compared in the WHERE clause of an update.
		/// </summary>
		[DataMember(Order=6)]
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
		
		/// <summary>
		/// Links each Medida whose CompañiaId equals this company's CompañiaId.
		/// </summary>
		[Association(Name="Compañia_Medida", Storage="_Medidas", ThisKey="CompañiaId", OtherKey="CompañiaId")]
		[DataMember(Order=7,EmitDefaultValue=false)]
        public EntitySet<Medida> Medida {
			get {
                // An unloaded set is sent as null, and left out by EmitDefaultValue=false.
                if (serializing && !_Medidas.HasLoadedOrAssignedValues) {
                    return null;
                }
                return this._Medidas;
			}
			set {
				// Assign replaces the set's contents, so the attach and detach callbacks run for
				// the items added and removed.
				this._Medidas.Assign(value);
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
		/// Marks this company as changing, then sets the Medida's back-reference so both sides of
		/// the link agree.
		/// </summary>
		private void attach_Medidas(Medida entity) {
			this.SendPropertyChanging();
			entity.Compañia = this;
		}
		
		private void detach_Medidas(Medida entity) {
			this.SendPropertyChanging();
			entity.Compañia = null;
		}

		/// <summary>
		/// Called by the constructor and again from OnDeserializing, because the data contract
		/// serializer does not run constructors; without it _Medidas would be null after a Compañia
		/// arrives over WCF.
		/// </summary>
		private void Initialize() {
			this._Medidas = new EntitySet<Medida>(new Action<Medida>(this.attach_Medidas), new Action<Medida>(this.detach_Medidas));
		}

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnDeserializing]
	    public void OnDeserializing(StreamingContext context) {
	        this.Initialize();
	    }

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnSerializing]
	    public void OnSerializing(StreamingContext context) {
	        // Set before the serializer reads any member, so the Medida getter can tell
	        // serialization apart from normal access.
	        this.serializing = true;
	    }

	    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	    [OnSerialized]
	    public void OnSerialized(StreamingContext context) {
	        this.serializing = false;
	    }
	}
}
