/*
 * A content control that sets its ShowMessage dependency property to true while keyboard focus is
 * inside it and Caps Lock is on, so a template or binding can show a warning. The value is
 * recomputed when focus enters or leaves and on each previewed key press and release.
 */
using System;
using System.Windows;
using System.Windows.Controls;
 

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Show caps lock
    /// </summary>
    public sealed class ShowCapsLock : ContentControl
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Show message property
        /// </summary>
        public static readonly System.Windows.DependencyProperty ShowMessageProperty = System.Windows.DependencyProperty.Register("ShowMessage", typeof(bool), typeof(ShowCapsLock), new System.Windows.PropertyMetadata((object)false));

        /// <summary>
        /// Show message property that is getter and setter for the DepProp
        /// </summary>
        public bool ShowMessage
        {
            set
            {
                base.SetValue(ShowMessageProperty, (object)value);
            }
            get
            {
                return (bool)base.GetValue(ShowMessageProperty);
            }
        }

        /// <summary>
        /// Static constructor
        /// </summary>
        static ShowCapsLock()
        {
            // Makes WPF look up the control's default style by the ShowCapsLock type instead of
            // ContentControl's, so its look comes from a theme style keyed on this type.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(ShowCapsLock),
                new FrameworkPropertyMetadata((object)typeof(ShowCapsLock)));
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ShowCapsLock()
        {
            base.IsTabStop = false;

            base.IsKeyboardFocusWithinChanged += (s, e) => RecomputeShowMessage();
            
            // Preview events tunnel down through this control, so keys typed into its content,
            // including Caps Lock itself, trigger a recompute.
            base.PreviewKeyDown += (s, e) => RecomputeShowMessage();
            
            base.PreviewKeyUp += (s, e) => RecomputeShowMessage();
        }

        /// <summary>
        /// Recomputes the show message state.
        /// </summary>
        private void RecomputeShowMessage()
        {
            try
            {
                ShowMessage = IsKeyboardFocusWithin && Console.CapsLock;
            }
            catch (Exception ex)
            {
                // If the Caps Lock state can't be read, the error is logged and ShowMessage keeps
                // its last value.
                Log.Error("Error", ex);
            }
        }
    }
}
