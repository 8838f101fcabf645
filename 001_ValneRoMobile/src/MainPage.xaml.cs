/*
 * Shows the signed-in user's pending work orders and keeps them in step with the inspection
 * service. Each time the page loads it reads App.LoggedIn to decide whether to open LoginPage,
 * leave, or run a one-time setup. That setup downloads the work plan and starts a one-minute timer
 * whose ticks call Synchronize. Synchronize sends every order that has a Cantidad and deletes it
 * locally once the server accepts it. Both operations disable the app bar buttons and stop the
 * timer, and their completion handlers enable them again and restart it. The bound collection
 * holds only orders without a Cantidad, ordered by Fecha.
 */
using System;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using ValneRo.Mobile.Data;
using ValneRo.Mobile.ValneRoInspeccionService;

namespace ValneRo.Mobile
{
    public partial class MainPage : PhoneApplicationPage
    {
        private ValneRoInspeccionClient m_InspeccionClient = new ValneRoInspeccionClient();
        private ValneRoDataContext m_DataContext = new ValneRoDataContext();
        private ObservableCollection<OrdenTrabajo> m_OrdenesTrabajo = new ObservableCollection<OrdenTrabajo>();
        private DispatcherTimer m_Timer = new DispatcherTimer();
        private Usuario m_Usuario;
        /// <summary>
        /// Count of UpdateWorkOrder calls still outstanding; the last completion uses it to restore
        /// the menu and the timer.
        /// </summary>
        private volatile Int32 m_PendingUpdates;
        /// <summary>
        /// Timer state saved when leaving the page, so returning restarts it only if it was
        /// running.
        /// </summary>
        private Boolean m_TimerWasRunning;
        
        public MainPage()
        {
            this.Loaded += new RoutedEventHandler(this.OnLoaded);
            m_InspeccionClient.DownloadWorkPlanCompleted += this.OnDownloadWorkPlanCompleted;
            m_InspeccionClient.UpdateWorkOrderCompleted += this.OnUpdateWorkOrderCompleted;
            InitializeComponent();

            // The page binds to this collection, which is refilled after every work plan download.
            base.DataContext = m_OrdenesTrabajo;
        }

        private void OnLoaded(Object sender, RoutedEventArgs e)
        {
            // Se ha de iniciar sesión
            if (App.LoggedIn == null)
            {
                // LoginPage sets App.LoggedIn and navigates back here, which raises Loaded again
                // and re-runs this check.
                NavigationService.Navigate(new Uri("/LoginPage.xaml", UriKind.Relative));
            }
            // No pudo iniciar sesión
            else if (App.LoggedIn == false)
            {
                NavigationService.GoBack();
            }
            else
            {
                // Unsubscribing makes the setup run once, so coming back from other pages does not
                // start another download or add a second Tick handler.
                this.Loaded -= this.OnLoaded;
                this.PageTitle.Text = "plan de trabajo";
                base.ApplicationBar.IsVisible = true;
                this.m_Usuario = m_DataContext.Usuarios.First<Usuario>();
                this.DownloadWorkPlan();

                m_Timer.Interval = TimeSpan.FromMinutes(1);
                m_Timer.Tick += this.OnTick;
                m_Timer.Start();
            }
        }

        private void OnTick(Object sender, EventArgs e)
        {
            this.Synchronize();
        }
        
        private void btnUserProfile_Click(Object sender, EventArgs e)
        {
            // Acceder a vista del perfil
            NavigationService.Navigate(new Uri("/UserProfilePage.xaml", UriKind.Relative));
        }

        private void btnSynchronize_Click(Object sender, EventArgs e)
        {
            this.Synchronize();
        }

        private void btnDownloadWorkPlan_Click(Object sender, EventArgs e)
        {
            this.DownloadWorkPlan();
        }

        private void Synchronize()
        {
            this.DisableMenu();
            m_Timer.Stop();

            // Buscar las órdenes de trabajo a actualizar
            OrdenTrabajo[] ordenesTrabajoActualizar = m_DataContext.OrdenesTrabajo.Where<OrdenTrabajo>(orderTrabajo => orderTrabajo.Cantidad != null).ToArray<OrdenTrabajo>();
            
            // Hay órdenes de trabajo a actualizar
            if (ordenesTrabajoActualizar.Length > 0)
            {
                // Actualizar las órdenes de trabajo una a una
                this.m_PendingUpdates = ordenesTrabajoActualizar.Length;
                // All calls are started at once; the local entity goes along as user state so each
                // completion knows which order it belongs to.
                foreach(OrdenTrabajo ordenTrabajo in ordenesTrabajoActualizar)
                {
                    m_InspeccionClient.UpdateWorkOrderAsync((UsuarioMovil)m_Usuario, (OrdenTrabajoMovil)ordenTrabajo, ordenTrabajo);
                }
            }
            // No hay órdenes de trabajo a actualizar
            else
            {
                this.EnableMenu();
                m_Timer.Start();
            }
        }

        private void DownloadWorkPlan()
        {
            this.DisableMenu();
            m_Timer.Stop();

            // Descargar el plan de trabajo almacenado del servidor
            m_InspeccionClient.DownloadWorkPlanAsync((UsuarioMovil)m_DataContext.Usuarios.First<Usuario>());
        }

        private void OnUpdateWorkOrderCompleted(Object sender, UpdateWorkOrderCompletedEventArgs e)
        {
            // Decremented on every completion, failed or not. With 3 orders the count goes 3, 2,
            // 1, 0, and only the last completion re-enables the menu and restarts the timer.
            this.m_PendingUpdates--;

            // Inspección finalizada en el servidor
            if (e.Error == null && e.Result)
            {
                // Actualizar la interfaz de usuario
                OrdenTrabajo ordenTrabajoActualizar = e.UserState as OrdenTrabajo;
                this.m_OrdenesTrabajo.Remove(ordenTrabajoActualizar);
                // An order whose update failed or was refused keeps its Cantidad in the database,
                // so the next Synchronize sends it again.
                m_DataContext.OrdenesTrabajo.DeleteOnSubmit(ordenTrabajoActualizar);
                m_DataContext.SubmitChanges();
            }

            if (m_PendingUpdates == 0)
            {
                this.EnableMenu();
                m_Timer.Start();
            }
        }

        /// <summary>
        /// On an error or an empty result the merge is skipped, but the list is still rebuilt and
        /// the menu and timer restored.
        /// </summary>
        private void OnDownloadWorkPlanCompleted(Object sender, DownloadWorkPlanCompletedEventArgs e)
        {
            // Hay órdenes de trabajo en el plan de trabajo descargado
            if (e.Error == null && e.Result != null && e.Result.Count > 0)
            {
                // Actualizar el plan de trabajo local
                foreach (OrdenTrabajoMovil ordenTrabajo in e.Result)
                {
                    // Inspección añadida al plan de trabajo
                    if (!m_DataContext.OrdenesTrabajo.Any<OrdenTrabajo>(entity => entity.OrdenTrabajoId == ordenTrabajo.OrdenTrabajoId))
                    {
                        m_DataContext.OrdenesTrabajo.InsertOnSubmit((OrdenTrabajo)ordenTrabajo);
                    }

                    // Inspección existente
                    else
                    {
                        // Only server-owned fields are copied over, so a Cantidad entered locally
                        // but not yet synchronised survives a download.
                        OrdenTrabajo ordenTrabajoModificar = m_DataContext.OrdenesTrabajo.Single<OrdenTrabajo>(entity => entity.OrdenTrabajoId == ordenTrabajo.OrdenTrabajoId);
                        ordenTrabajoModificar.Codigo = ordenTrabajo.Codigo;
                        ordenTrabajoModificar.Fecha = ordenTrabajo.Fecha;
                        ordenTrabajoModificar.Compañia = ordenTrabajo.Compañia;
                        ordenTrabajoModificar.Medida = ordenTrabajo.Medida;
                        ordenTrabajoModificar.Cliente = ordenTrabajo.Cliente;
                        ordenTrabajoModificar.Direccion = ordenTrabajo.Direccion;
                    }
                }

                m_DataContext.SubmitChanges();
            }

            this.m_OrdenesTrabajo.Clear();
            // Rebuilds the bound list from the database: only orders with no Cantidad, oldest
            // Fecha first.
            m_DataContext.OrdenesTrabajo.Where<OrdenTrabajo>(entity => entity.Cantidad == null).OrderBy<OrdenTrabajo, DateTime>(entity => entity.Fecha).ToList<OrdenTrabajo>().ForEach(entity => this.m_OrdenesTrabajo.Add(entity));

            this.EnableMenu();
            m_Timer.Start();
        }

        private void EnableMenu()
        {
            // Every app bar button is cast to an icon button and switched on; this also re-enables
            // the download and sync buttons.
            foreach (var button in base.ApplicationBar.Buttons)
            {
                (button as Microsoft.Phone.Shell.ApplicationBarIconButton).IsEnabled = true;
            }
        }

        private void DisableMenu()
        {
            foreach (var button in base.ApplicationBar.Buttons)
            {
                (button as Microsoft.Phone.Shell.ApplicationBarIconButton).IsEnabled = false;
            }
        }

        private void OnOrdenTrabajoHold(Object sender, GestureEventArgs e)
        {
            // The sender is the item's StackPanel, whose DataContext is the order; its id goes in
            // the query string, where WorkOrderPage reads it with Guid.Parse.
            OrdenTrabajo ordenTrabajo = (sender as System.Windows.Controls.StackPanel).DataContext as OrdenTrabajo;
            NavigationService.Navigate(new Uri("/WorkOrderPage.xaml?Id=" + ordenTrabajo.OrdenTrabajoId, UriKind.Relative));
        }

        private void OnWorkPlanFiltering(Object sender, System.Windows.Data.FilterEventArgs e)
        {
            // Items are rejected by default, so anything that is not an OrdenTrabajo is filtered
            // out.
            e.Accepted = false;
            OrdenTrabajo ordenTrabajo = e.Item as OrdenTrabajo;
            if (ordenTrabajo != null)
            {
                e.Accepted = ordenTrabajo.Cantidad == null;
            }
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            System.Windows.Data.CollectionViewSource workPlanCollectionView = this.Resources["WorkPlan"] as System.Windows.Data.CollectionViewSource;
            if (workPlanCollectionView != null && workPlanCollectionView.View != null)
            {
                // WorkOrderPage saves through its own data context, so reloading stored values
                // here picks up a Cantidad it wrote, and refreshing the view re-applies the filter
                // to hide that order.
                m_DataContext.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, m_OrdenesTrabajo);
                workPlanCollectionView.View.Refresh();
            }

            // A sync or download still pending starts the timer itself when it completes.
            if (m_TimerWasRunning)
            {
                m_Timer.Start();
            }
        }

        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            // The timer is stopped while another page is shown and started again in OnNavigatedTo
            // if it was running.
            m_TimerWasRunning = m_Timer.IsEnabled;
            m_Timer.Stop();
        }
    }
}
