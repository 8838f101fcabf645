/*
 * Carries one work order between the inspection service and the mobile client as a flat data
 * contract. DownloadWorkPlan fills it from the order and its related service, measure, company,
 * customer and address rows. UpdateWorkOrder reads back only OrdenTrabajoId and Cantidad from it.
 */
using System;
using System.Runtime.Serialization;

namespace ValneRo.Services
{
    [DataContract]
    public class OrdenTrabajoMovil
    {
        private Guid _OrdenTrabajoId;
        private Guid _UsuarioId;
        private string _Codigo;
        /// <summary>
        /// Null means no reading has been taken yet. DownloadWorkPlan only sends orders whose
        /// stored amount is null, and UpdateWorkOrder returns false if this is still null.
        /// </summary>
        private decimal? _Cantidad;
        private DateTime _Fecha;
        private string _Compañia;
        private string _Medida;
        private string _Cliente;
        private string _Direccion;

        // This correspond to the Guid of the corresponding workOrder for this workPlan.
        [DataMember]
        public Guid OrdenTrabajoId { get { return _OrdenTrabajoId; } set { _OrdenTrabajoId = value; } }
        [DataMember]
        public Guid UsuarioId { get { return _UsuarioId; } set { _UsuarioId = value; } }
        [DataMember]
        public string Codigo { get { return _Codigo; } set { _Codigo = value; } }
        [DataMember]
        public DateTime Fecha { get { return _Fecha; } set { _Fecha = value; } }
        [DataMember]
        public decimal? Cantidad { get { return _Cantidad; } set { _Cantidad = value; } }
        [DataMember]
        public string Compañia { get { return _Compañia; } set { _Compañia = value; } }
        [DataMember]
        public string Medida { get { return _Medida; } set { _Medida = value; } }
        /// <summary>
        /// First name and surnames of the address's customer, joined by a single space.
        /// </summary>
        [DataMember]
        public string Cliente { get { return _Cliente; } set { _Cliente = value; } }
        /// <summary>
        /// Street line, a newline, then postal code, town and province, in the form "{0}\n{1} - {2}
        /// ({3})".
        /// </summary>
        [DataMember]
        public string Direccion { get { return _Direccion; } set { _Direccion = value; } }
    }
}
