/*
 * Lets the user record the consumption for one work order in the local database. On load it looks
 * up the order from the Id query parameter and binds the page to it. Save parses the text, writes
 * it to Cantidad, submits it, and navigates back. A non-null Cantidad is what MainPage's
 * synchronisation picks up and sends.
 */
using System;
using System.Linq;
using System.Windows;
using ValneRo.Mobile.Data;
using ValneRo.Mobile.ValneRoInspeccionService;

namespace ValneRo.Mobile
{
    public partial class WorkOrderPage : Microsoft.Phone.Controls.PhoneApplicationPage
    {
        private ValneRoDataContext m_DataContext = new ValneRoDataContext();
        private Usuario m_Usuario;
        private OrdenTrabajo m_OrdenTrabajo;

        public WorkOrderPage()
        {
            this.Loaded += this.OnLoaded;

            InitializeComponent();
        }

        public void OnLoaded(object sender, RoutedEventArgs e)
        {
            this.m_Usuario = m_DataContext.Usuarios.First<Usuario>();
            // Guid.Parse throws if Id is not a valid Guid, and Single throws unless exactly one
            // order has that id.
            this.m_OrdenTrabajo = m_DataContext.OrdenesTrabajo.Single<OrdenTrabajo>(entity => entity.OrdenTrabajoId == Guid.Parse(NavigationContext.QueryString["Id"]));
            base.DataContext = m_OrdenTrabajo;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            decimal cantidad;
            
            // Parsed with the current culture; text that does not parse leaves the order unchanged
            // and the page open.
            if (!decimal.TryParse(this.tbxConsumo.Text, out cantidad))
            {
                MessageBox.Show("El consumo proporcionado no es válido.", "Error", MessageBoxButton.OK);
            }
            else
            {
                try
                {
                    this.m_OrdenTrabajo.Cantidad = (decimal?)cantidad;
                    this.m_DataContext.SubmitChanges();
                }
                catch
                {
                    MessageBox.Show("La cantidad especificada supera la precisión.", "Error", MessageBoxButton.OK);
                    // If the submit fails, Cantidad is set back to null so the order still counts
                    // as pending; the page goes back in both cases.
                    this.m_OrdenTrabajo.Cantidad = (decimal?)null;
                }

                base.NavigationService.GoBack();
            }
        }
    }
}
