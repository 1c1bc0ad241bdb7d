using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight;

namespace USBConnectorIntegratorETS.Services.DialogManagement
{
    /// <summary>
    /// Opens dialog with data and does proper cleaning after closed by user.
    /// It also manages opened dialog in stack so dialog will not open until previously opened is not closed.
    /// </summary>
    internal class DialogManagementService : IDialogManagementService, IDisposable
    {
        #region FIELDS

        /// <summary>
        /// The top of the stack is the newest dialog. Entries are pushed even when not shown, so
        /// they can be shown later.
        /// </summary>
        private Stack<WindowContainer> activeDialogs = new Stack<WindowContainer>();
        private bool disposed;

        #endregion

        #region IDialogManagementService

        /// <summary>
        /// Shows dialog with given viewmodel datacontext
        /// </summary>
        /// <param name="viewModel">ViewModel to use as DataContext for Dialog</param>
        /// <param name="dialog">Dialog to show</param>
        /// <param name="alwaysVisible">Boolean value indicates that the dialog is always visible
        /// and dialog will appear when main application window is not visible.</param>
        public void ShowDialog(ViewModelBase viewModel, Window dialog, bool alwaysVisible = false)
        {
            dialog.DataContext = viewModel;
            ShowDialog(dialog, alwaysVisible);
        }

        /// <summary>
        /// Show dialog on the specific position
        /// </summary>
        /// <param name="dialog">Dialog to show</param>
        /// <param name="deltaTop">Offset position top compared to window aplication</param>
        /// <param name="deltaLeft">Offset position left compared to window aplication</param>
        /// <param name="alwaysVisible">Boolean value indicates that the dialog is always visible and dialog will appear when main application window is not visible.</param>
        public void ShowDialog(Window dialog, int deltaTop, int deltaLeft, bool alwaysVisible = false)
        {
            // Top and Left are offsets from the main window's corner. If the main window is
            // hidden, Show centers the dialog on screen instead.
            dialog.Top = Application.Current.MainWindow.Top + deltaTop;
            dialog.Left = Application.Current.MainWindow.Left + deltaLeft;
            ShowDialog(dialog, alwaysVisible);
        }

        /// <summary>
        /// Shows dialog
        /// </summary>
        /// <param name="dialog">Dialog to show</param>
        /// <param name="alwaysVisible">Boolean value indicates that the dialog is always visible and dialog will appear when main application window is not visible.</param>
        public void ShowDialog(Window dialog, bool alwaysVisible = false)
        {
            // A new dialog of the same type replaces the current top one, so the same kind is not
            // stacked twice.
            if (activeDialogs.Any())
            {
                var activeDialog = activeDialogs.Peek();
                if (activeDialog != null && activeDialog.Dialog.GetType() == dialog.GetType())
                {
                    // should hide active dialog, because new one for the smae dialog will be opened
                    HideDialog();
                }
            }

            var windowContainer = new WindowContainer {Dialog = dialog, IsAlwaysVisible = alwaysVisible};
            activeDialogs.Push(windowContainer);
            Show(dialog, alwaysVisible);
        }

        /// <summary>
        /// Method for showing new dialog.
        /// </summary>
        /// <param name="dialog">Window to be shown.</param>
        /// <param name="alwaysVisible">Indication if thw window should be visible no mather if the app is running.</param>
        private void Show(Window dialog, bool alwaysVisible = false)
        {
            // When the main window is hidden and alwaysVisible is false, nothing is shown, but the
            // entry stays on the stack.
            if (Application.Current.MainWindow.IsVisible || alwaysVisible)
            {
                if (Application.Current.MainWindow.IsVisible && !dialog.Equals(Application.Current.MainWindow))
                {
                    dialog.Owner = Application.Current.MainWindow;
                    // BeginInvoke lets the caller return before the modal loop starts.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                                                                               {
                                                                                   // A dialog closed before this queued call runs is
                                                                                   // gone from Application.Windows and is skipped.
                                                                                   if (Application.Current.Windows.OfType<Window>().Contains(dialog))
                                                                                       dialog.ShowDialog();
                                                                               }));
                }
                else
                {
                    dialog.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    // ShowDialog blocks here until this dialog is closed.
                    Application.Current.Dispatcher.Invoke(() => dialog.ShowDialog());
                }
            }
        }

        /// <summary>
        /// Shows active dialog. Usually called after last hide.
        /// </summary>
        public void ShowActiveDialog()
        {
            // A Stack enumerates from the top, so Reverse shows the oldest first and leaves the
            // newest on top.
            foreach (WindowContainer activeDialogContainer in activeDialogs.Reverse())
            {
                Application.Current.Dispatcher.Invoke(() =>
                    {
                        try
                        {
                            if (activeDialogContainer != null)
                            {
                                var activeDialog = activeDialogContainer.Dialog;
                                // Hiding first is needed because ShowDialog throws on a window
                                // that is already visible.
                                activeDialog.Hide();
                                Show(activeDialog, activeDialogContainer.IsAlwaysVisible);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    });
                    
            }
        }

        /// <summary>
        /// Closes active dialog.
        /// </summary>
        public void HideDialog()
        {
            if (activeDialogs.Count() == 0)
            {
                return;
            }

            // Popped before closing, so the closed dialog is not shown again by ShowActiveDialog.
            WindowContainer activeDialogContainer = activeDialogs.Pop();

            if (activeDialogContainer != null)
            {
                Application.Current.Dispatcher.Invoke(() => activeDialogContainer.Dialog.Close());
            }

            ShowActiveDialog();
        }

        /// <summary>
        /// Closes all active dialogs.
        /// </summary>
        public void HideAllDialogs()
        {
            // Dialogs are only hidden and stay on the stack, so ShowActiveDialog can bring them
            // back.
            foreach (WindowContainer dialogContainer in activeDialogs)
            {
                Application.Current.Dispatcher.Invoke(() =>
                    {
                        try
                        {
                            dialogContainer.Dialog.Hide();
                        }
                        catch (Exception)
                        {
                        }
                    });
            }
        }

        #endregion

        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Closes all remaining dialogs.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Dialogs close newest first, emptying the stack; the disposed flag makes repeated
                // calls do nothing.
                while (activeDialogs.Any())
                {
                    var dialogContainer = activeDialogs.Pop();
                    dialogContainer.Dialog.Close();
                }
            }

            disposed = true;
        }

        #endregion
    }
}
