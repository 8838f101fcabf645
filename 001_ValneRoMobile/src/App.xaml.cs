/*
 * Starts the phone application. It hooks the unhandled-exception handler, loads the XAML, and
 * creates the root PhoneApplicationFrame. The frame becomes the visual root only when its first
 * navigation completes; CompleteInitializePhoneApplication makes that swap and then unhooks
 * itself. While a debugger is attached, the frame-rate counter is switched off and idle detection
 * is disabled, so the app is not deactivated when the phone idles.
 */
namespace ValneRo.Mobile
{
    using System.Diagnostics;
    using System.Resources;
    using System.Windows;
    using Microsoft.Phone.Controls;
    using Microsoft.Phone.Shell;
    using System;

    public partial class App : Application
    {
        /// <summary>
        /// Three-state flag: it stays null until set, and only code in this assembly can set it.
        /// </summary>
        public static bool? LoggedIn { get; internal set; }

        /// <summary>
        /// Created exactly once, by InitializePhoneApplication.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();

            this.InitializePhoneApplication();

            if (Debugger.IsAttached)
            {
                Application.Current.Host.Settings.EnableFrameRateCounter = false;
                
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
        }

        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        private void RootFrame_NavigationFailed(object sender, System.Windows.Navigation.NavigationFailedEventArgs e)
        {
            // A failed navigation caused by InvalidOperationException is ignored. Any other
            // failure breaks into an attached debugger. With no debugger attached, neither branch
            // does anything.
            if (e.Exception is System.InvalidOperationException)
            {
            }
            else
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // Same split as navigation failures. Handled is left unset in both branches.
            if (e.ExceptionObject is System.InvalidOperationException)
            {
            }
            else
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }
        
        /// <summary>
        /// Guards InitializePhoneApplication so that a second call cannot build another frame or
        /// subscribe the handlers twice.
        /// </summary>
        private bool phoneApplicationInitialized = false;

        private void InitializePhoneApplication()
        {
            if (this.phoneApplicationInitialized)
            {
                return;
            }

            this.RootFrame = new PhoneApplicationFrame();
            // One-shot handler: it removes itself after the first navigation.
            this.RootFrame.Navigated += this.CompleteInitializePhoneApplication;

            this.RootFrame.NavigationFailed += this.RootFrame_NavigationFailed;

            this.phoneApplicationInitialized = true;
        }

        private void CompleteInitializePhoneApplication(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // RootVisual is assigned only after a page has navigated in, so nothing is shown
            // before the first page exists.
            if (this.RootVisual != this.RootFrame)
            {
                this.RootVisual = this.RootFrame;
            }

            // Unsubscribing stops every later navigation from running this method again.
            this.RootFrame.Navigated -= this.CompleteInitializePhoneApplication;
        }
    }
}
