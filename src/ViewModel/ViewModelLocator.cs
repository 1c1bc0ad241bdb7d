using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using USBConnectorIntegratorETS.Design;
using USBConnectorIntegratorETS.Model;
using USBConnectorIntegratorETS.Services.DialogManagement;
using USBConnectorIntegratorETS.Services.MessageDialog;

namespace USBConnectorIntegratorETS.ViewModel
{
    /// <summary>
    /// Registers the services and view models in SimpleIoc.Default and hands the view models to
    /// the views.
    /// </summary>
    public class ViewModelLocator
    {
        #region CTOR

        static ViewModelLocator()
        {
            // MessageDialogService resolves IDialogManagementService in its constructor, so the
            // dialog management service is registered first.
            SimpleIoc.Default.Register<IDialogManagementService, DialogManagementService>();
            SimpleIoc.Default.Register<IMessageDialogService, MessageDialogService>();

            if (ViewModelBase.IsInDesignModeStatic)
            {
                SimpleIoc.Default.Register<IDataService, DesignDataService>();
            }
            else
            {
                SimpleIoc.Default.Register<IDataService, DataService>();
            }

            SimpleIoc.Default.Register<MainViewModel>();
        }

        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Gets the view model of the main window.
        /// </summary>
        public MainViewModel Main
        {
            get { return SimpleIoc.Default.GetInstance<MainViewModel>(); }
        }

        #endregion
    }
}
