/*
 * Contract for message dialogs typed by DialogType: a confirmation variant and overloads with one,
 * two or three labeled buttons, each paired with the Action it runs.
 */
using System;
using USBConnectorIntegratorETS.Controls;

namespace USBConnectorIntegratorETS.Services.MessageDialog
{
    internal interface IMessageDialogService
    {
        void ShowConfirmationDialog(DialogType dialogType, string description, bool centerOfScreen, bool alwaysVisible = false, string[] descriptionFormatParams = null);

        void ShowMessageDialog(string dialogTitle, DialogType dialogType, string description, string leftButtonText, Action leftButtonAction, bool centerOfScreen, bool alwaysVisible = false, string[] descriptionFormatParams = null);
        /// <summary>
        /// Buttons are passed left to right as text and action pairs. centerOfScreen has no
        /// default, so every caller must choose placement, while alwaysVisible and the format
        /// parameters are optional.
        /// </summary>
        void ShowMessageDialog(string dialogTitle, DialogType dialogType, string description, string leftButtonText, Action leftButtonAction, string rightButtonText, Action rightButtonAction, bool centerOfScreen, bool alwaysVisible = false, string[] descriptionFormatParams = null);
        void ShowMessageDialog(string dialogTitle, DialogType dialogType, string description, string leftButtonText, Action leftButtonAction, string rightButtonText, Action rightButtonAction, string thirdButtonText, Action thirdButtonAction, bool centerOfScreen, bool alwaysVisible = false, string[] descriptionFormatParams = null);

        void ShowCurrentMessageDialog();
        void HideMessageDialog();
    }
}
