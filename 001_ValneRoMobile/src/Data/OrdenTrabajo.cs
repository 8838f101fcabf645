/*
 * Maps work orders to the OrdenesTrabajo table of the local LINQ to SQL database. Every setter
 * ignores equal values; otherwise it raises PropertyChanging, writes the field, and then raises
 * PropertyChanged with the property name, which the DataContext uses to track edits. The Usuario
 * association keeps both ends consistent: it moves the order between users' OrdenesTrabajo sets
 * and copies the user's key into UsuarioId. The two implicit operators convert to and from the
 * service type OrdenTrabajoMovil by copying the nine scalar columns; the Usuario reference is not
 * carried over.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace ValneRo.Mobile.Data
{
    [Table(Name = "OrdenesTrabajo")]
    public class OrdenTrabajo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance with an empty property name, shared by every order and reused for each
        /// PropertyChanging. The empty name marks the whole object as changing rather than naming
        /// one property.
        /// </summary>
        private static PropertyChangingEventArgs m_EmptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private Guid m_OrdenTrabajoId;
        private Guid m_UsuarioId;
        private string m_Codigo;
        private DateTime m_Fecha;
        private decimal? m_Cantidad;
        private string m_Compañia;
        private string m_Medida;
        private string m_Cliente;
        private string m_Direccion;
        /// <summary>
        /// Holds the related Usuario. Once it has been loaded or assigned, UsuarioId can no longer
        /// be written directly.
        /// </summary>
        private EntityRef<Usuario> m_Usuario;

        public OrdenTrabajo()
        {
            this.Initialize();
        }

        /// <summary>
        /// The column name differs from the property name. Storage lets LINQ to SQL read and write
        /// m_OrdenTrabajoId directly, so loading rows does not go through this setter.
        /// </summary>
        [Column(Name = "IdOrdenTrabajo", Storage = "m_OrdenTrabajoId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid OrdenTrabajoId
        {
            get
            {
                return m_OrdenTrabajoId;
            }
            set
            {
                // Assigning the current value raises no events, so the entity is not marked as
                // changed.
                if (m_OrdenTrabajoId != value)
                {
                    this.SendPropertyChanging();
                    this.m_OrdenTrabajoId = value;
                    this.SendPropertyChanged("OrdenTrabajoId");
                }
            }
        }

        [Column(Name = "IdUsuario", Storage = "m_UsuarioId", DbType = "UniqueIdentifier NOT NULL")]
        public Guid UsuarioId
        {
            get
            {
                return m_UsuarioId;
            }
            set
            {
                if (m_UsuarioId != value)
                {
                    // Once a Usuario is loaded or assigned, the key can only change through the
                    // Usuario property, which rewrites m_UsuarioId itself. Writing the key here
                    // would let the two disagree, so the setter throws
                    // ForeignKeyReferenceAlreadyHasValueException.
                    if (m_Usuario.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this.m_UsuarioId = value;
                    this.SendPropertyChanged("UsuarioId");
                }
            }
        }

        /// <summary>
        /// Declared non-null in the mapping with up to 25 characters; the setter itself accepts
        /// null without checking.
        /// </summary>
        [Column(Storage = "m_Codigo", DbType = "NVarChar(25) NOT NULL", CanBeNull = false)]
        public string Codigo
        {
            get
            {
                return m_Codigo;
            }
            set
            {
                if (m_Codigo != value)
                {
                    this.SendPropertyChanging();
                    this.m_Codigo = value;
                    this.SendPropertyChanged("Codigo");
                }
            }
        }

        [Column(Storage = "m_Fecha", DbType = "DateTime NOT NULL")]
        public DateTime Fecha
        {
            get
            {
                return m_Fecha;
            }
            set
            {
                if (m_Fecha != value)
                {
                    this.SendPropertyChanging();
                    this.m_Fecha = value;
                    this.SendPropertyChanged("Fecha");
                }
            }
        }

        /// <summary>
        /// The only optional column. Decimal(10,4) allows six integer digits and four decimals, for
        /// example 123456.7891.
        /// </summary>
        [Column(Storage = "m_Cantidad", DbType = "Decimal(10,4)")]
        public decimal? Cantidad
        {
            get
            {
                return m_Cantidad;
            }
            set
            {
                if (m_Cantidad != value)
                {
                    this.SendPropertyChanging();
                    this.m_Cantidad = value;
                    this.SendPropertyChanged("Cantidad");
                }
            }
        }

        [Column(Storage = "m_Compañia", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string Compañia
        {
            get
            {
                return m_Compañia;
            }
            set
            {
                if (m_Compañia != value)
                {
                    this.SendPropertyChanging();
                    this.m_Compañia = value;
                    this.SendPropertyChanged("Compañia");
                }
            }
        }

        [Column(Storage = "m_Medida", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string Medida
        {
            get
            {
                return m_Medida;
            }
            set
            {
                if (m_Medida != value)
                {
                    this.SendPropertyChanging();
                    this.m_Medida = value;
                    this.SendPropertyChanged("Medida");
                }
            }
        }

        [Column(Storage = "m_Cliente", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string Cliente
        {
            get
            {
                return m_Cliente;
            }
            set
            {
                if (m_Cliente != value)
                {
                    this.SendPropertyChanging();
                    this.m_Cliente = value;
                    this.SendPropertyChanged("Cliente");
                }
            }
        }

        /// <summary>
        /// Longest text column, up to 255 characters.
        /// </summary>
        [Column(Storage = "m_Direccion", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string Direccion
        {
            get
            {
                return m_Direccion;
            }
            set
            {
                if (m_Direccion != value)
                {
                    this.SendPropertyChanging();
                    this.m_Direccion = value;
                    this.SendPropertyChanged("Direccion");
                }
            }
        }

        /// <summary>
        /// Foreign-key side of Usuario_OrdenTrabajo. UsuarioId is the key on both ends.
        /// </summary>
        [Association(Name = "Usuario_OrdenTrabajo", Storage = "m_Usuario", ThisKey = "UsuarioId", OtherKey = "UsuarioId", IsForeignKey = true)]
        public Usuario Usuario
        {
            get
            {
                return m_Usuario.Entity;
            }
            set
            {
                Usuario previousValue = m_Usuario.Entity;

                // Also runs when the value equals the current one but nothing has been loaded or
                // assigned yet. For example, on a new order with value null: previousValue is null
                // and HasLoadedOrAssignedValue is false, so the body runs and the key becomes
                // Guid.Empty.
                if (previousValue != value || m_Usuario.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();

                    if (previousValue != null)
                    {
                        // Clearing Entity before Remove matters. Remove calls the old user's
                        // DetachOrdenTrabajo, which sets this Usuario to null. Because Entity is
                        // already null and now counts as assigned, that nested call skips its body
                        // instead of recursing.
                        m_Usuario.Entity = null;
                        previousValue.OrdenesTrabajo.Remove(this);
                    }

                    m_Usuario.Entity = value;

                    if (value != null)
                    {
                        // Add calls the new user's AttachOrdenTrabajo, which assigns this same
                        // user back. Entity already matches and is assigned, so that nested call
                        // does nothing.
                        value.OrdenesTrabajo.Add(this);
                        // Writes the field rather than the UsuarioId setter, because the setter
                        // would throw now that a reference is assigned.
                        m_UsuarioId = value.UsuarioId;
                    }
                    else
                    {
                        // Clearing the user leaves the key as Guid.Empty.
                        m_UsuarioId = default(Guid);
                    }

                    // Only "Usuario" is reported, even though UsuarioId may have changed too.
                    this.SendPropertyChanged("Usuario");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, m_EmptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new argument object is created for each notification, carrying the changed
                // property's name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // Resets to an empty reference with nothing loaded or assigned.
            this.m_Usuario = default(EntityRef<Usuario>);
        }

        /// <summary>
        /// Deserialization does not run the constructor, so the reference is re-initialised here
        /// instead.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        /// <summary>
        /// Null maps to null. Only the user key travels, not the Usuario object.
        /// </summary>
        public static implicit operator ValneRoInspeccionService.OrdenTrabajoMovil(OrdenTrabajo workOrder)
        {
            if (workOrder == null)
            {
                return null;
            }

            var movilWorkOrder = new ValneRoInspeccionService.OrdenTrabajoMovil()
            {
                OrdenTrabajoId = workOrder.OrdenTrabajoId,
                UsuarioId = workOrder.UsuarioId,
                Codigo = workOrder.Codigo,
                Fecha = workOrder.Fecha,
                Cantidad = workOrder.Cantidad,
                Compañia = workOrder.Compañia,
                Medida = workOrder.Medida,
                Cliente = workOrder.Cliente,
                Direccion = workOrder.Direccion
            };

            return movilWorkOrder;
        }

        public static implicit operator OrdenTrabajo(ValneRoInspeccionService.OrdenTrabajoMovil workOrder)
        {
            if (workOrder == null)
            {
                return null;
            }

            // The initializer goes through the setters. No one is subscribed yet, and m_Usuario is
            // unassigned on a new instance, so the UsuarioId setter does not throw.
            var pocketWorkOrder = new OrdenTrabajo()
            {
                OrdenTrabajoId = workOrder.OrdenTrabajoId,
                UsuarioId = workOrder.UsuarioId,
                Codigo = workOrder.Codigo,
                Fecha = workOrder.Fecha,
                Cantidad = workOrder.Cantidad,
                Compañia = workOrder.Compañia,
                Medida = workOrder.Medida,
                Cliente = workOrder.Cliente,
                Direccion = workOrder.Direccion
            };

            return pocketWorkOrder;
        }
    }
}
