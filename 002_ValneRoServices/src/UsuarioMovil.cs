/*
 * Carries an inspector's identity and credentials between the mobile client and ValneRoInspeccion.
 * AuthenticateUser returns it on a successful login, and each other operation authenticates again
 * with its NombreUsuario and Contraseña.
 */
using System;
using System.Runtime.Serialization;

namespace ValneRo.Services
{
    [DataContract]
    public class UsuarioMovil
    {
        private Guid _UsuarioId;
        private string _Codigo;
        private string _Nombre;
        private string _Apellidos;
        private string _NombreUsuario;
        private string _Contraseña;

        [DataMember]
        public Guid UsuarioId { get { return _UsuarioId; } set { _UsuarioId = value; } }
        [DataMember]
        public string Codigo { get { return _Codigo; } set { _Codigo = value; } }
        [DataMember]
        public string Nombre { get { return _Nombre; } set { _Nombre = value; } }
        [DataMember]
        public string Apellidos { get { return _Apellidos; } set { _Apellidos = value; } }
        [DataMember]
        public string NombreUsuario { get { return _NombreUsuario; } set { _NombreUsuario = value; } }
        /// <summary>
        /// AuthenticateUser echoes back the password the caller gave. After ChangeUserPassword the
        /// client must send the new value, because later calls compare this field with the stored
        /// one.
        /// </summary>
        [DataMember]
        public string Contraseña { get { return _Contraseña; } set { _Contraseña = value; } }
    }
}
