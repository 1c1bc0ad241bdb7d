/*
 * View model behind the About dialog: it exposes localized display strings and three commands that
 * open a mail client, open a web page, or close the dialog. Text properties are looked up through
 * Localization on every read rather than cached. Closing goes through the dialog management
 * service resolved at construction.
 */
using System.Diagnostics;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using USBConnectorIntegratorETS.Services.DialogManagement;
using USBConnectorIntegratorETS.Utils;

namespace USBConnectorIntegratorETS.About
{
    public class AboutViewModel : ViewModelBase
    {
        private IDialogManagementService dialogService;

        private RelayCommand sendMailCommand;
        private RelayCommand goToWebPageCommand; 
        private RelayCommand closeCommand;

        public AboutViewModel()
        {
            // The service must already be registered with the default container before this view
            // model is constructed.
            dialogService = SimpleIoc.Default.GetInstance<IDialogManagementService>();
        }

        public RelayCommand SendMailCommand
        {
            get
            {
                // Each command is created on first read and cached in its field, so later reads
                // return the same instance.
                return sendMailCommand ??
                       (sendMailCommand =
                           new RelayCommand(() => SendMailAction()));
            }
        }

        private static void SendMailAction()
        {
            // Process.Start hands the mailto link to the shell, which opens whatever mail handler
            // is registered.
            Process.Start("mailto:info@taldalor.com");
        }

        public RelayCommand GoToWebPageCommand
        {
            get
            {
                return goToWebPageCommand ??
                       (goToWebPageCommand =
                           new RelayCommand(() => GoToWebPageAction()));
            }
        }

        private static void GoToWebPageAction()
        {
            Process.Start("http://www.taldalor.com");
        }

        public RelayCommand CloseCommand
        {
            get
            {
                return closeCommand ??
                (closeCommand =
                new RelayCommand(() => CloseAction()));
            }
        }

        private void CloseAction()
        {
            // Closing is delegated to the dialog service, since this view model holds no reference
            // to its window.
            dialogService.HideDialog();
        }

        public string Title
        {
            get
            {
                return Localization.GetTranslation("TaldaLor ETS Integrator");
            }
        }

        public string Version
        {
            // For example, a translation of "Version" and a production version of 1.2.0 give
            // "Version: 1.2.0".
            get { return Localization.GetTranslation("Version") + ": " + VersionUtil.GetProductionVersion(); }
        }

        public string ServiceAndSupport
        {
            get { return Localization.GetTranslation("ServiceAndSupport"); }
        }

        public string Email
        {
            get { return Localization.GetTranslation("Email"); }
        }

        public string TaldaLorInfo
        {
            get { return Localization.GetTranslation("PEAKnxInfo"); }
        }

        public string Close
        {
            get { return Localization.GetTranslation("Close"); }
        }
    }
}
