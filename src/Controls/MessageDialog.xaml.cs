/*
 * Code-behind for a message window whose title, icon, text and up to three buttons are all
 * dependency properties for its XAML to bind. Setting DialogType picks the icon from application
 * resources. Setting Description formats the text at once with DescriptionFormatParams, so callers
 * must set the parameters first. Each button has a text, a visibility flag, a bound command and a
 * plain Action. A mouse handler lets the window be dragged by the element it is attached to.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GalaSoft.MvvmLight.Command;
using USBConnectorIntegratorETS.Services.DialogManagement;

namespace USBConnectorIntegratorETS.Controls
{
    /// <summary>
    /// Interaction logic for MessageDialog.xaml
    /// </summary>
    public partial class MessageDialog : Window
    {
        #region FIELDS

        /// <summary>
        /// Defaults to an empty string until a title is assigned.
        /// </summary>
        public static readonly DependencyProperty DialogTitleProperty = DependencyProperty.Register("DialogTitle", typeof (string), typeof (MessageDialog), new UIPropertyMetadata(""));

        /// <summary>
        /// Stays null until DialogType is set to Info, Warning or Error.
        /// </summary>
        public static readonly DependencyProperty MessageTypeImageSourceProperty = DependencyProperty.Register("MessageTypeImageSource", typeof(ImageSource), typeof(MessageDialog), new UIPropertyMetadata(null));

        public static readonly DependencyProperty DescriptionProperty =DependencyProperty.Register("Description", typeof (string), typeof (MessageDialog), new UIPropertyMetadata(""));

        /// <summary>
        /// This default array instance lives in the metadata, so every dialog that never sets the
        /// property shares it.
        /// </summary>
        public static readonly DependencyProperty DescriptionFormatParamsProperty =
            DependencyProperty.Register("DescriptionFormatParams", typeof (string[]), typeof (MessageDialog), new UIPropertyMetadata(new string[] {}));

        public static readonly DependencyProperty LeftButtonTextProperty =DependencyProperty.Register("LeftButtonText", typeof (string), typeof (MessageDialog), new UIPropertyMetadata(""));

        /// <summary>
        /// All three buttons start visible; callers hide unused ones by setting these flags to
        /// false.
        /// </summary>
        public static readonly DependencyProperty IsLeftButtonVisibleProperty =
            DependencyProperty.Register("IsLeftButtonVisible", typeof (bool), typeof (MessageDialog), new UIPropertyMetadata(true));

        /// <summary>
        /// No metadata is given, so each button command defaults to null.
        /// </summary>
        public static readonly DependencyProperty LeftButtonCommandProperty = DependencyProperty.Register("LeftButtonCommand", typeof (ICommand), typeof (MessageDialog));

        public static readonly DependencyProperty RightButtonTextProperty =DependencyProperty.Register("RightButtonText", typeof (string), typeof (MessageDialog), new UIPropertyMetadata(""));

        public static readonly DependencyProperty IsRightButtonVisibleProperty =
            DependencyProperty.Register("IsRightButtonVisible", typeof (bool), typeof (MessageDialog), new UIPropertyMetadata(true));

        public static readonly DependencyProperty RightButtonCommandProperty = DependencyProperty.Register("RightButtonCommand", typeof (ICommand), typeof (MessageDialog));

        public static readonly DependencyProperty ThirdButtonTextProperty =DependencyProperty.Register("ThirdButtonText", typeof (string), typeof (MessageDialog), new UIPropertyMetadata(""));

        public static readonly DependencyProperty IsThirdButtonVisibleProperty =
            DependencyProperty.Register("IsThirdButtonVisible", typeof (bool), typeof (MessageDialog), new UIPropertyMetadata(true));

        public static readonly DependencyProperty ThirdButtonCommandProperty = DependencyProperty.Register("ThirdButtonCommand", typeof (ICommand), typeof (MessageDialog));

        /// <summary>
        /// Plain backing field, not a dependency property; it holds the enum's default value until
        /// the setter runs.
        /// </summary>
        private DialogType dialogType = default(DialogType);

        #endregion

        #region CTOR

        public MessageDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region DEPENDENCY PROPERTIES

        public string DialogTitle
        {
            get { return (string)GetValue(DialogTitleProperty); }
            set { SetValue(DialogTitleProperty, value); }
        }

        public DialogType DialogType
        {
            get { return dialogType; }
            set
            {
                dialogType = value;
                // Any other enum value leaves MessageTypeImageSource unchanged. TryFindResource
                // returns null for a missing key, so the icon can end up null.
                switch (dialogType)
                {
                    case DialogType.Info:
                        MessageTypeImageSource = (BitmapImage)Application.Current.TryFindResource("DialogTypeInfoIcon");
                        break;
                    case DialogType.Warning:
                        MessageTypeImageSource = (BitmapImage)Application.Current.TryFindResource("DialogTypeWarningIcon");
                        break;
                    case DialogType.Error:
                        MessageTypeImageSource = (BitmapImage)Application.Current.TryFindResource("DialogTypeErrorIcon");
                        break;
                }                
            }
        }

        public ImageSource MessageTypeImageSource
        {
            get { return (ImageSource)GetValue(MessageTypeImageSourceProperty); }
            set { SetValue(MessageTypeImageSourceProperty, value); }
        }

        /// <summary>
        /// The format parameters are applied on set, so DescriptionFormatParams must be set first.
        /// </summary>
        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            // The formatted text is what gets stored, so a later change to DescriptionFormatParams
            // has no effect on it. Example: "Port {0} lost" with ["COM3"] stores "Port COM3 lost".
            // A placeholder with no matching parameter makes string.Format throw FormatException.
            // Setting DescriptionProperty through SetValue or a binding skips this formatting.
            set { SetValue(DescriptionProperty, string.Format(value, DescriptionFormatParams)); }
        }

        public string[] DescriptionFormatParams
        {
            get { return (string[])GetValue(DescriptionFormatParamsProperty); }
            set { SetValue(DescriptionFormatParamsProperty, value); }
        }

        public string LeftButtonText
        {
            get { return (string)GetValue(LeftButtonTextProperty); }
            set { SetValue(LeftButtonTextProperty, value); }
        }

        public bool IsLeftButtonVisible
        {
            get { return (bool)GetValue(IsLeftButtonVisibleProperty); }
            set { SetValue(IsLeftButtonVisibleProperty, value); }
        }

        public ICommand LeftButtonCommand
        {
            get { return (ICommand)GetValue(LeftButtonCommandProperty); }
            set { SetValue(LeftButtonCommandProperty, value); }
        }

        /// <summary>
        /// The Action properties are plain CLR properties, not dependency properties, so bindings
        /// do not see changes to them.
        /// </summary>
        public Action LeftButtonAction { get; set; }

        public string RightButtonText
        {
            get { return (string)GetValue(RightButtonTextProperty); }
            set { SetValue(RightButtonTextProperty, value); }
        }

        public bool IsRightButtonVisible
        {
            get { return (bool)GetValue(IsRightButtonVisibleProperty); }
            set { SetValue(IsRightButtonVisibleProperty, value); }
        }

        public ICommand RightButtonCommand
        {
            get { return (ICommand)GetValue(RightButtonCommandProperty); }
            set { SetValue(RightButtonCommandProperty, value); }
        }

        public Action RightButtonAction { get; set; }

        public string ThirdButtonText
        {
            get { return (string)GetValue(ThirdButtonTextProperty); }
            set { SetValue(ThirdButtonTextProperty, value); }
        }

        public bool IsThirdButtonVisible
        {
            get { return (bool)GetValue(IsThirdButtonVisibleProperty); }
            set { SetValue(IsThirdButtonVisibleProperty, value); }
        }

        public ICommand ThirdButtonCommand
        {
            get { return (ICommand)GetValue(ThirdButtonCommandProperty); }
            set { SetValue(ThirdButtonCommandProperty,value); }
        }

        public Action ThirdButtonAction { get; set; }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// DragMove needs the left button held, which this handler is tied to by its event.
        /// </summary>
        private void TextBlock_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        #endregion


    }
}
