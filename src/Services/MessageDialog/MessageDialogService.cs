/*
 * Builds MessageDialog windows for one, two or three buttons and passes them to the dialog
 * management service. Each public overload fills in the button settings and forwards to one
 * private builder. The builder sets the format parameters before the description, wires each
 * visible button to a RelayCommand, and either centres the dialog or places it at a fixed offset
 * from the main window.
 */
using System;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using USBConnectorIntegratorETS.Controls;
using USBConnectorIntegratorETS.Services.DialogManagement;

namespace USBConnectorIntegratorETS.Services.MessageDialog
{
    internal class MessageDialogService : IMessageDialogService
    {
        #region FIELDS

        private IDialogManagementService dialogManagementService;

        #endregion

        #region CTOR

        public MessageDialogService()
        {
            // Resolved once from SimpleIoc when this service is built, so IDialogManagementService
            // must be registered before then.
            dialogManagementService = SimpleIoc.Default.GetInstance<IDialogManagementService>();
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Uses the fixed title "Title" and a single "OK" button whose action hides the top dialog
        /// on the stack.
        /// </summary>
        public void ShowConfirmationDialog(DialogType dialogType, string description, bool centerOfScreen, bool alwaysVisible = false, string[] descriptionFormatParams = null)
        {
            ShowMessageDialog("Title", dialogType, description, "OK",
                              () =>
                              {
                                  HideMessageDialog();
                              }, centerOfScreen, alwaysVisible, descriptionFormatParams);
        }

        public void ShowMessageDialog(string dialogTitle, DialogType dialogType, string description, string leftButtonText, Action leftButtonAction, bool centerOfScreen, bool alwaysVisible = false, string[] descriptionFormatParams = null)
        {
            // Only the left button is shown; the other two are hidden and get empty text and no
            // action.
            ShowMessageDialog(dialogTitle, dialogType, description,
                              true, leftButtonText, leftButtonAction,
                              false, string.Empty, null, 
                              false, string.Empty, null, 
                              centerOfScreen, alwaysVisible, descriptionFormatParams);
        }

        public void ShowMessageDialog(string dialogTitle, DialogType dialogType, string description, string leftButtonText, Action leftButtonAction, string rightButtonText,
                                     Action rightButtonAction, bool centerOfScreen, bool alwaysVisible = false, string[] descriptionFormatParams = null)
        {
            // Left and right buttons are shown and the third is hidden.
            ShowMessageDialog(dialogTitle, dialogType, description,
                              true, leftButtonText, leftButtonAction,
                              true, rightButtonText, rightButtonAction, 
                              false, string.Empty, null, 
                              centerOfScreen, alwaysVisible, descriptionFormatParams);
        }

        public void ShowMessageDialog(string dialogTitle, DialogType dialogType, string description, string leftButtonText, 
                                      Action leftButtonAction, string rightButtonText, Action rightButtonAction, 
                                      string thirdButtonText, Action thirdButtonAction, bool centerOfScreen, 
                                      bool alwaysVisible = false, string[] descriptionFormatParams = null)
        {
            ShowMessageDialog(dialogTitle, dialogType, description,
                            true, leftButtonText, leftButtonAction,
                            true, rightButtonText, rightButtonAction,
                            true, thirdButtonText, thirdButtonAction,
                            centerOfScreen, alwaysVisible, descriptionFormatParams);
        }

        public void ShowCurrentMessageDialog()
        {
            // Re-shows every dialog still on the management stack, from the oldest to the newest.
            dialogManagementService.ShowActiveDialog();
        }

        private void ShowMessageDialog(string dialogTitle, DialogType dialogType, string description, 
                                       bool isLeftButtonVisible, string leftButtonText, Action leftButtonAction,
                                       bool isRightButtonVisible, string rightButtonText, Action rightButtonAction, 
                                       bool isThirdButtonVisible, string thirdButtonText, Action thirdButtonAction,
                                       bool centerOfScreen, bool alwaysVisible, string[] descriptionFormatParams = null)
        {
            // Initializers run in order, so DescriptionFormatParams is set before Description,
            // which formats on assignment. Null parameters become an empty array.
            var messageDialog = new Controls.MessageDialog()
                                    {
                                        DialogTitle = dialogTitle, DialogType = dialogType, DescriptionFormatParams = descriptionFormatParams ?? new string[] {}, Description = description,
                                        IsLeftButtonVisible = isLeftButtonVisible
                                    };
            // Hidden buttons are left with their default empty text and null command.
            if (isLeftButtonVisible)
            {
                messageDialog.LeftButtonText = leftButtonText;
                // The same action backs both the bound command and the LeftButtonAction property.
                messageDialog.LeftButtonCommand = new RelayCommand(leftButtonAction);
                messageDialog.LeftButtonAction = leftButtonAction;
            }
            messageDialog.IsRightButtonVisible = isRightButtonVisible;
            if (isRightButtonVisible)
            {
                messageDialog.RightButtonText = rightButtonText;
                messageDialog.RightButtonCommand = new RelayCommand(rightButtonAction);  
                messageDialog.RightButtonAction = rightButtonAction;              
            }
            messageDialog.IsThirdButtonVisible = isThirdButtonVisible;
            if (isThirdButtonVisible)
            {
                messageDialog.ThirdButtonText = thirdButtonText;
                messageDialog.ThirdButtonCommand = new RelayCommand(thirdButtonAction);
                messageDialog.ThirdButtonAction = thirdButtonAction;
            }
            if (centerOfScreen)
            {
                messageDialog.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                // All message dialogs share one type, so the manager closes a message dialog
                // already on top before pushing this one; a new message replaces the current one.
                // If the main window is visible it becomes the owner and the dialog is centred on
                // it; otherwise the manager switches it to CenterScreen.
                dialogManagementService.ShowDialog(messageDialog, alwaysVisible);
            }
            else
            {
                // WindowStartupLocation stays at its default of Manual, so the Top and Left set by
                // the manager apply. Example: a main window at Top 100 and Left 200 puts the
                // dialog at Top 145 and Left 425.
                dialogManagementService.ShowDialog(messageDialog, 45, 225, alwaysVisible);
            }
        }

        public void HideMessageDialog()
        {
            // The manager pops and closes the top dialog, then re-shows any dialogs still on its
            // stack.
            dialogManagementService.HideDialog();
        }

        #endregion
    }
}
