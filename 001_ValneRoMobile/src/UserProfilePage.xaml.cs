/*
 * Page for changing the current user's password. On load it binds the first stored Usuario as the
 * page's DataContext. The button handler validates the input locally, then asks the inspection
 * service to change the password asynchronously. Only when the service replies true does the
 * completion handler write the new password to the local database and navigate back. Each page
 * instance owns its own service client and data context.
 */
using ValneRo.Mobile.Data;
using ValneRo.Mobile.ValneRoInspeccionService;
using Microsoft.Phone.Controls;
using System.Linq;
using System.Windows;

namespace ValneRo.Mobile
{
    public partial class UserProfilePage : PhoneApplicationPage
    {
        ValneRoInspeccionClient m_InspeccionClient = new ValneRoInspeccionClient();
        /// <summary>
        /// Entities read through this context are tracked by it, so SubmitChanges below saves edits
        /// made to m_Usuario.
        /// </summary>
        ValneRoDataContext m_DataContext = new ValneRoDataContext();
        Usuario m_Usuario;

        public UserProfilePage()
        {
            Loaded += OnLoaded;

            m_InspeccionClient.ChangeUserPasswordCompleted += OnChangeUserPasswordCompleted;

            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // First() throws InvalidOperationException when the Usuarios table is empty, so the
            // page needs a stored user. The same object becomes the binding source and the user
            // being edited.
            DataContext = m_Usuario = m_DataContext.Usuarios.First();
        }

        private void OnChangeUserPasswordCompleted(object sender, ChangeUserPasswordCompletedEventArgs e)
        {
            // A transport or service failure arrives in Error. A false Result means the service
            // refused the credentials.
            if (e.Error != null)
            {
                MessageBox.Show("Ha ocurrido un error al intentar cambiar la contraseña. Inténtalo de nuevo.", "Error", MessageBoxButton.OK);
            }
            else if (e.Result)
            {
                // Takes the new password from the box as it stands when the reply arrives.
                m_Usuario.Contraseña = tbxPassword1.Password;
                // The local copy is saved only after the service confirms the change.
                m_DataContext.SubmitChanges();

                MessageBox.Show("La contraseña se ha cambiado correctamente.", "Contraseña cambiada", MessageBoxButton.OK);

                NavigationService.GoBack();
            }
            else
            {
                MessageBox.Show("No se ha podido cambiar la contraseña con las credenciales proporcionadas. Comprueba los datos y vuelve a intentarlo.", "Contraseña no cambiada", MessageBoxButton.OK);
            }
        }

        private void btnChangePassword_Click(object sender, RoutedEventArgs e)
        {
            // The checks run in order, and the first one that fails shows its message and stops.
            if (tbxActualPassword.Password != m_Usuario.Contraseña)
            {
                MessageBox.Show("La contraseña actual proporcionada es incorrecta.", "Error", MessageBoxButton.OK);
            }
            else if (string.IsNullOrWhiteSpace(tbxPassword1.Password) || tbxPassword1.Password.Length < 5)
            {
                MessageBox.Show("La contraseña que se intenta establecer no cumple con los requerimientos mínimos de seguridad.", "Error", MessageBoxButton.OK);
            }
            else if (tbxPassword1.Password != tbxPassword2.Password)
            {
                MessageBox.Show("La confirmación de la contraseña no coincide con la contraseña que se intenta establecer.", "Error", MessageBoxButton.OK);
            }
            else if (tbxActualPassword.Password == tbxPassword1.Password)
            {
                MessageBox.Show("La contraseña que se intenta establecer es idéntica a la actual.", "Error", MessageBoxButton.OK);
            }
            else
            {
                // m_Usuario is converted implicitly to UsuarioMovil. The reply arrives in
                // OnChangeUserPasswordCompleted.
                m_InspeccionClient.ChangeUserPasswordAsync(m_Usuario, tbxPassword1.Password);
            }
        }
    }
}
