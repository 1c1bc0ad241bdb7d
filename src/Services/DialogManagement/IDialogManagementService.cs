/*
 * Contract for showing and hiding dialog windows, optionally with a view model, top and left
 * offsets, or an always-visible flag, plus re-showing the active dialog.
 */
using System.Windows;
using GalaSoft.MvvmLight;

namespace USBConnectorIntegratorETS.Services.DialogManagement
{
    internal interface IDialogManagementService
    {
        void ShowDialog(ViewModelBase viewModel, Window dialog, bool alwaysVisible = false);
        void ShowDialog(Window dialog, int deltaTop, int deltaLeft, bool alwaysVisible = false);
        void ShowDialog(Window dialog, bool alwaysVisible = false);
        void ShowActiveDialog();
        void HideDialog();
        void HideAllDialogs();
    }
}
