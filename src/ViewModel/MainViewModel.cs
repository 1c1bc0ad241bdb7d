using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using USBConnectorIntegratorETS.About;
using USBConnectorIntegratorETS.Model;
using USBConnectorIntegratorETS.Services.DialogManagement;

namespace USBConnectorIntegratorETS.ViewModel
{
    /// <summary>
    /// View model of the main window.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        #region FIELDS

        private IDialogManagementService dialogService;

        private RelayCommand aboutCommand;
        private string welcomeTitle = string.Empty;

        #endregion

        #region CTOR

        public MainViewModel()
        {
            // Resolved from the default container, which the ViewModelLocator fills.
            dialogService = SimpleIoc.Default.GetInstance<IDialogManagementService>();
            SimpleIoc.Default.GetInstance<IDataService>().GetData(
                (item, error) =>
                {
                    if (error == null)
                    {
                        WelcomeTitle = item.Title;
                    }
                });
        }

        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Gets the title handed over by the data service.
        /// </summary>
        public string WelcomeTitle
        {
            get { return welcomeTitle; }
            set { Set(ref welcomeTitle, value); }
        }

        /// <summary>
        /// Shows the About dialog.
        /// </summary>
        public RelayCommand AboutCommand
        {
            get
            {
                return aboutCommand ??
                       (aboutCommand =
                           new RelayCommand(() => dialogService.ShowDialog(new AboutViewModel(), new AboutView())));
            }
        }

        #endregion
    }
}
