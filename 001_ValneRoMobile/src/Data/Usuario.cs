/*
 * Maps users to the Usuarios table and forms the owning side of the link to work orders. Scalar
 * setters follow the same compare, PropertyChanging, write, PropertyChanged pattern as the orders.
 * The OrdenesTrabajo EntitySet is built with attach and detach callbacks that set each order's
 * Usuario, so adding or removing an order updates that order's reference and key. The
 * serialization hooks flag the serialization window so that an unloaded order set is exposed as
 * null instead of being loaded. The implicit operators convert to and from the service type
 * UsuarioMovil by copying the six scalar fields; orders are never copied.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace ValneRo.Mobile.Data
{
    [Table(Name = "Usuarios")]
    public class Usuario : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all users and reused for every PropertyChanging notification.
        /// </summary>
        private static PropertyChangingEventArgs m_EmptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private Guid m_UsuarioId;
        private string m_Codigo;
        private string m_Nombre;
        private string m_Apellidos;
        private string m_NombreUsuario;
        private string m_Contraseña;
        /// <summary>
        /// Created in Initialize. The property setter changes its contents through Assign rather
        /// than replacing the set.
        /// </summary>
        private EntitySet<OrdenTrabajo> m_OrdenesTrabajo;
        /// <summary>
        /// True only between OnSerializing and OnSerialized.
        /// </summary>
        private bool m_Serializing;

        public Usuario()
        {
            this.Initialize();
        }

        /// <summary>
        /// Primary key. Orders copy this value into their own UsuarioId when attached.
        /// </summary>
        [Column(Name = "IdUsuario", Storage = "m_UsuarioId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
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
                    this.SendPropertyChanging();
                    this.m_UsuarioId = value;
                    this.SendPropertyChanged("UsuarioId");
                }
            }
        }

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

        [Column(Storage = "m_Nombre", DbType = "NVarChar(25) NOT NULL", CanBeNull = false)]
        public string Nombre
        {
            get
            {
                return m_Nombre;
            }
            set
            {
                if (m_Nombre != value)
                {
                    this.SendPropertyChanging();
                    this.m_Nombre = value;
                    this.SendPropertyChanged("Nombre");
                }
            }
        }

        [Column(Storage = "m_Apellidos", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Apellidos
        {
            get
            {
                return m_Apellidos;
            }
            set
            {
                if (m_Apellidos != value)
                {
                    this.SendPropertyChanging();
                    this.m_Apellidos = value;
                    this.SendPropertyChanged("Apellidos");
                }
            }
        }

        [Column(Storage = "m_NombreUsuario", DbType = "NVarChar(25) NOT NULL", CanBeNull = false)]
        public string NombreUsuario
        {
            get
            {
                return m_NombreUsuario;
            }
            set
            {
                if (m_NombreUsuario != value)
                {
                    this.SendPropertyChanging();
                    this.m_NombreUsuario = value;
                    this.SendPropertyChanged("NombreUsuario");
                }
            }
        }

        [Column(Storage = "m_Contraseña", DbType = "NVarChar(25) NOT NULL", CanBeNull = false)]
        public string Contraseña
        {
            get
            {
                return m_Contraseña;
            }
            set
            {
                if (m_Contraseña != value)
                {
                    this.SendPropertyChanging();
                    this.m_Contraseña = value;
                    this.SendPropertyChanged("Contraseña");
                }
            }
        }

        /// <summary>
        /// Owning side of Usuario_OrdenTrabajo (no IsForeignKey here). Matches each order by
        /// UsuarioId.
        /// </summary>
        [Association(Name = "Usuario_OrdenTrabajo", Storage = "m_OrdenesTrabajo", ThisKey = "UsuarioId", OtherKey = "UsuarioId")]
        public EntitySet<OrdenTrabajo> OrdenesTrabajo
        {
            get
            {
                // While serializing, a set that was never loaded or assigned is returned as null,
                // so the serializer does not enumerate it and trigger a load. Outside
                // serialization the set is always returned, even when it is empty.
                if ((this.m_Serializing && (this.m_OrdenesTrabajo.HasLoadedOrAssignedValues == false)))
                {
                    return null;
                }
                return this.m_OrdenesTrabajo;
            }
            set
            {
                // Assign replaces the contents. Orders that leave go through DetachOrdenTrabajo,
                // and orders that arrive go through AttachOrdenTrabajo.
                this.m_OrdenesTrabajo.Assign(value);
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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the EntitySet when an order is added. Assigning entity.Usuario copies this
        /// user's key into the order. When the add was started by the order's own Usuario setter,
        /// the reference already matches, so that assignment does nothing.
        /// </summary>
        private void AttachOrdenTrabajo(OrdenTrabajo entity)
        {
            this.SendPropertyChanging();
            entity.Usuario = this;
        }
        
        /// <summary>
        /// Called on removal. Clearing the reference leaves the order's key as Guid.Empty.
        /// </summary>
        private void DetachOrdenTrabajo(OrdenTrabajo entity)
        {
            this.SendPropertyChanging();
            entity.Usuario = null;
        }

        private void Initialize()
        {
            // Binds the callbacks that keep each order's Usuario in step with membership of this
            // set.
            m_OrdenesTrabajo = new EntitySet<OrdenTrabajo>(new Action<OrdenTrabajo>(this.AttachOrdenTrabajo), new Action<OrdenTrabajo>(this.DetachOrdenTrabajo));
        }

        /// <summary>
        /// The constructor is skipped during deserialization, so the set and its callbacks are
        /// rebuilt here. m_Serializing keeps its default of false.
        /// </summary>
        [OnDeserializing()]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        [OnSerializing()]
        public void OnSerializing(StreamingContext context)
        {
            this.m_Serializing = true;
        }

        [OnSerialized()]
        public void OnSerialized(StreamingContext context)
        {
            this.m_Serializing = false;
        }

        /// <summary>
        /// Null maps to null. The resulting user starts with an empty, unloaded order set.
        /// </summary>
        public static implicit operator Usuario(ValneRoInspeccionService.UsuarioMovil user)
        {
            if (user == null)
            {
                return null;
            }

            // Setters run here with no subscribers attached.
            var pocketUser = new Usuario()
            {
                UsuarioId = user.UsuarioId,
                Codigo = user.Codigo,
                Nombre = user.Nombre,
                Apellidos = user.Apellidos,
                NombreUsuario = user.NombreUsuario,
                Contraseña = user.Contraseña
            };

            return pocketUser;
        }

        /// <summary>
        /// Orders are left out; only the scalar fields cross to the service type.
        /// </summary>
        public static implicit operator ValneRoInspeccionService.UsuarioMovil(Usuario user)
        {
            if (user == null)
            {
                return null;
            }

            var movilUser = new ValneRoInspeccionService.UsuarioMovil()
            {
                UsuarioId = user.UsuarioId,
                Codigo = user.Codigo,
                Nombre = user.Nombre,
                Apellidos = user.Apellidos,
                NombreUsuario = user.NombreUsuario,
                Contraseña = user.Contraseña
            };

            return movilUser;
        }
    }
}
