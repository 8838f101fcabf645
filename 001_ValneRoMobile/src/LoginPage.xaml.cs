/*
 * Signs a user in through the inspection service and keeps that user as the local database's user
 * row. On load it sets App.LoggedIn to false, then either creates the local database or pre-fills
 * the username from the stored user. The login button disables the page and starts an asynchronous
 * authentication. Its completion handler stores or updates the user, sets App.LoggedIn to true
 * only if the save succeeds, and navigates back so MainPage can act on that flag.
 */
using System;
using System.Linq;
using System.Windows;
using System.Diagnostics;
using ValneRo.Mobile.Data;
using ValneRo.Mobile.ValneRoInspeccionService;

namespace ValneRo.Mobile
{
    public partial class LoginPage : Microsoft.Phone.Controls.PhoneApplicationPage
    {
        /// <summary>
        /// The completion handler is attached once, in the constructor, and every login attempt on
        /// this page reports back through it.
        /// </summary>
        private ValneRoInspeccionClient m_InspeccionClient = new ValneRoInspeccionClient();
        private ValneRoDataContext m_DataContext = new ValneRoDataContext();
        private Usuario m_Usuario;
        
        public LoginPage()
        {
            this.Loaded += new RoutedEventHandler(this.OnLoaded);
            m_InspeccionClient.AuthenticateUserCompleted += this.OnAuthenticationCompleted;
            InitializeComponent();
        }

        private void OnLoaded(Object sender, RoutedEventArgs e)
        {
            // Cleared first, so leaving this page without a successful login sends MainPage down
            // its "could not log in" branch.
            App.LoggedIn = false;

            try
            {
                if (!m_DataContext.DatabaseExists())
                {
                    m_DataContext.CreateDatabase();
                }
                else
                {
                    // A freshly created database has no users, so in that case m_Usuario stays
                    // null and the username box is left empty.
                    m_Usuario = m_DataContext.Usuarios.FirstOrDefault<Usuario>();
                }
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex);

                MessageBox.Show("Ha ocurrido un error al inicializar la aplicación. La aplicación se cerrará.", "Error", MessageBoxButton.OK);
                base.NavigationService.GoBack();
            }

            if (m_Usuario != null)
            {
                this.tbxUsername.Text = m_Usuario.NombreUsuario;
            }
        }

        private void btnLogin_Click(Object sender, RoutedEventArgs e)
        {
            // Disabling the whole page blocks a second tap while the call is pending; the
            // completion handler re-enables it at its end on every path.
            base.IsEnabled = false;

            m_InspeccionClient.AuthenticateUserAsync(this.tbxUsername.Text, this.tbxPassword.Password);
        }

        private void OnAuthenticationCompleted(Object sender, AuthenticateUserCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("Ha ocurrido un error al intentar iniciar sesión. Inténtalo de nuevo.", "Error", MessageBoxButton.OK);
            }
            else
            {
                UsuarioMovil usuario = e.Result;

                if (usuario != null)
                {
                    try
                    {
                        // A different user than the stored one causes the database to be dropped
                        // and recreated. This removes every local row, including the previous
                        // user's work orders, and leaves the new user as the only Usuario row,
                        // which other pages read with First.
                        if (!m_DataContext.Usuarios.Any<Usuario>(entity => entity.UsuarioId == usuario.UsuarioId))
                        {
                            m_DataContext.DeleteDatabase();
                            m_DataContext.CreateDatabase();
                            m_DataContext.Usuarios.InsertOnSubmit((Usuario)usuario);
                        }
                        else
                        {
                            // Same user: the existing row is updated in place, and UsuarioId and
                            // NombreUsuario are left as they are.
                            this.m_Usuario = m_DataContext.Usuarios.First<Usuario>();

                            this.m_Usuario.Codigo = usuario.Codigo;
                            this.m_Usuario.Nombre = usuario.Nombre;
                            this.m_Usuario.Apellidos = usuario.Apellidos;
                            this.m_Usuario.Contraseña = usuario.Contraseña;
                        }

                        m_DataContext.SubmitChanges();
                        // Reached only if SubmitChanges did not throw; after a database error the
                        // flag stays false.
                        App.LoggedIn = true;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(ex);
                        
                        MessageBox.Show("Ha ocurrido un error al intentar acceder a la base de datos. La aplicación se cerrará.", "Error", MessageBoxButton.OK);
                    }

                    // Goes back whether or not the save worked; MainPage decides what to do from
                    // App.LoggedIn.
                    NavigationService.GoBack();
                }
                else
                {
                    // A null result means the service rejected the credentials; the page stays
                    // open so the user can retry.
                    MessageBox.Show("No se ha podido iniciar sesión con las credenciales proporcionadas. Comprueba los datos y vuelve a intentarlo.", "Sesión no iniciada", MessageBoxButton.OK);
                }                
            }

            base.IsEnabled = true;
        }
    }
    
}
