/*
 * Spins a loading indicator while the control is visible. A dispatcher timer created once in the
 * constructor ticks every 90 ms and turns a rotate transform by 36 degrees. The visibility handler
 * subscribes and starts the timer, or stops it and unsubscribes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace USBConnectorIntegratorETS.Controls
{
    /// <summary>
    /// Interaction logic for LoadingControl.xaml
    /// </summary>
    public partial class LoadingControl : UserControl
    {
        #region CTOR

        public LoadingControl()
        {
            InitializeComponent();
            // ContextIdle priority runs ticks after higher-priority dispatcher work, so spinning
            // does not hold up input or rendering.
            animationTimer = new DispatcherTimer(DispatcherPriority.ContextIdle, Dispatcher)
                                 {Interval = new TimeSpan(0, 0, 0, 0, 90)};
        }

        #endregion

        #region PRIVATE METHODS

        private void Start()
        {
            // Start and Stop must alternate; two Starts in a row would attach the handler twice
            // and double the rotation speed.
            animationTimer.Tick += HandleAnimationTick;
            animationTimer.Start();
        }

        private void Stop()
        {
            animationTimer.Stop();
            animationTimer.Tick -= HandleAnimationTick;
        }

        private void HandleAnimationTick(object sender, EventArgs e)
        {
            // Ten steps make one full turn, about 900 ms; 324 + 36 = 360 wraps to 0.
            SpinnerRotate.Angle = (SpinnerRotate.Angle + 36) % 360;
        }

        private void HandleVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue is cast to bool, so this handler must be attached to a change of a Boolean
            // property.
            if ((bool)e.NewValue)
            {
                Start();
            }
            else
            {
                Stop();
            }
        }
        #endregion

        #region PRIVATE FIELDS
        private readonly DispatcherTimer animationTimer;

        #endregion
    }
}
