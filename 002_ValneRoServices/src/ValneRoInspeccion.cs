/*
 * Exposes the inspector operations of a WCF service, with a new service object, and so a new data
 * context, for each call. Every operation first checks the caller's username and password against
 * active inspectors. It then changes the password, lists today's unread work orders, or records a
 * reading for one order. Each failure returns null, an empty list or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneRo.Services
{
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.PerCall)]
    public class ValneRoInspeccion : IValneRoInspeccion
    {
        /// <summary>
        /// Created per instance. With PerCall each request gets its own context, so tracked
        /// entities and pending changes never carry over between calls.
        /// </summary>
        private ValneRoDataContext m_DataContext = new ValneRoDataContext();

        #region IValneRoInspeccion Members

        public UsuarioMovil AuthenticateUser(string username, string password)
        {
            // OfType keeps only Usuario rows that are inspectors. SingleOrDefault throws if two
            // inspectors share the username.
            Inspector inspector = m_DataContext.Usuario.OfType<Inspector>().SingleOrDefault(entity => entity.NombreUsuario == username);

            // The match requires an existing inspector, an exact ordinal password match, and no
            // FechaBaja. A deactivated inspector is rejected even with the right password.
            if (inspector != null && inspector.Contraseña == password && !inspector.FechaBaja.HasValue)
            {
                return new UsuarioMovil
                {
                    UsuarioId = inspector.UsuarioId,
                    Codigo = inspector.Codigo,
                    Nombre = inspector.Nombre,
                    Apellidos = inspector.Apellidos,
                    NombreUsuario = username,
                    Contraseña = password
                };
            }

            // Null is the failure signal the other operations test for.
            return null;
        }

        public Boolean ChangeUserPassword(UsuarioMovil user, String newPassword)
        {
            UsuarioMovil inspector = AuthenticateUser(user.NombreUsuario, user.Contraseña);

            if (inspector != null)
            {
                // Single is used because authentication has just found this UsuarioId.
                Usuario usuario = m_DataContext.Usuario.Single(entity => entity.UsuarioId == inspector.UsuarioId);

                usuario.Contraseña = newPassword;
                m_DataContext.SubmitChanges();

                return true;
            }

            return false;
        }

        public IEnumerable<OrdenTrabajoMovil> DownloadWorkPlan(UsuarioMovil user)
        {
            List<OrdenTrabajoMovil> workPlan = new List<OrdenTrabajoMovil>();
            UsuarioMovil inspector = AuthenticateUser(user.NombreUsuario, user.Contraseña);

            if (inspector != null)
            {
                // We use the 'Where' instead of validation in Linq statements.
                foreach (OrdenTrabajo workOrder in m_DataContext.Usuario.Single(entity => entity.UsuarioId == inspector.UsuarioId).OrdenTrabajo.Where(entity => entity.Fecha == DateTime.Today && !entity.Cantidad.HasValue))
                {
                    // Each navigation from the order through Servicio to Medida, Compañia,
                    // Direccion and Cliente is read as it is accessed.
                    workPlan.Add(new OrdenTrabajoMovil
                    {
                        OrdenTrabajoId = workOrder.OrdenTrabajoId,
                        UsuarioId = workOrder.UsuarioId,
                        Codigo = workOrder.Servicio.Codigo,
                        Fecha = workOrder.Fecha,
                        Compañia = workOrder.Servicio.Medida.Compañia.Nombre,
                        Medida = workOrder.Servicio.Medida.Nombre,
                        Cliente = String.Format("{0} {1}", workOrder.Servicio.Direccion.Cliente.Nombre, workOrder.Servicio.Direccion.Cliente.Apellidos),
                        Direccion = String.Format("{0}\n{1} - {2} ({3})", workOrder.Servicio.Direccion.Nombre, workOrder.Servicio.Direccion.CodigoPostal, workOrder.Servicio.Direccion.Poblacion, workOrder.Servicio.Direccion.Provincia)
                    });
                }
            }
            
            // Empty, never null, when authentication fails or nothing matches.
            return workPlan;
        }

        public Boolean UpdateWorkOrder(UsuarioMovil user, OrdenTrabajoMovil workOrder)
        {
            UsuarioMovil inspector = AuthenticateUser(user.NombreUsuario, user.Contraseña);

            if (inspector != null)
            {
                OrdenTrabajo workOrder_db = m_DataContext.OrdenTrabajo.SingleOrDefault(entity => entity.OrdenTrabajoId == workOrder.OrdenTrabajoId);

                // The order must exist, belong to the caller, have no FechaLectura, and arrive
                // with a Cantidad. Example: a second upload for the same order returns false,
                // because the first one set FechaLectura.
                if (workOrder_db != null && workOrder_db.UsuarioId == inspector.UsuarioId && !workOrder_db.FechaLectura.HasValue && workOrder.Cantidad.HasValue)
                {
                    workOrder_db.Cantidad = workOrder.Cantidad;
                    // Server local time stamps the reading. This lets the check above refuse later
                    // overwrites.
                    workOrder_db.FechaLectura = DateTime.Now;
                    m_DataContext.SubmitChanges();
                    
                    return true;
                }
            }
            
            // Covers failed authentication and every rejected condition alike, so the caller
            // cannot tell which one applied.
            return false;
        }

        #endregion
    }
}
