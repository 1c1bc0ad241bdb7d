using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace USBConnectorIntegratorETS.Controls
{
    /// <summary>
    /// The DraggableWindow is a Window that contains a Border
    /// that allows dragging of the window by using the Border as a handle for dragging.
    /// </summary>
    public class DraggableWindow : Window
    {
        /// <summary>
        /// When an application calls the ApplyTemplate method, this method is invoked.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Template parts are found by name; if a template lacks one, that drag handle is
            // simply not wired.
            var moveRectangle = GetTemplateChild("moveRectangle") as FrameworkElement;
            if (moveRectangle != null)
            {
                moveRectangle.PreviewMouseDown += movingRectangle_PreviewMouseDown;
            }

            var draggableBorder = GetTemplateChild("draggableBorder") as FrameworkElement;
            if (draggableBorder != null)
            {
                draggableBorder.PreviewMouseDown += draggableBorder_PreviewMouseDown;
            }

            // Call the base implementation of the OnApplyTemplate method.
            base.OnApplyTemplate();
        }

        #region PRIVATE METHODS

        private void movingRectangle_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // PreviewMouseDown fires for every button, and DragMove throws unless the left button
            // is down.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void draggableBorder_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                var borderElement = sender as Border;
                var cursorPosition = e.GetPosition(borderElement);
                // Dragging starts only inside the top border band, e.g. with a top thickness of
                // 30, Y from 0 to 30.
                if (cursorPosition.Y >= 0 && cursorPosition.Y <= borderElement.BorderThickness.Top)
                {
                    DragMove();
                }
            }
        }

        #endregion
    }
}
