using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls.Primitives;

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
    /// <summary>
    /// Returns a Thickness object based on the 
    /// location of the parameter you specify in the converter's 'Parameter' property value.
    /// The 'value' parameter in this case is the parent window containing the resize grip.
    /// </summary>
    public class ResizeGripMarginConverter : IValueConverter
    {
        /// <summary>
        /// The margin is always a new Thickness; it stays all zero unless the window resizes with a
        /// grip, exposes that grip and the parameter names a location.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            //Establish ResizeGripControlLocation default or value
            //based on parameter defined in Binding statement.
            ResizeGripControlLocation resizeGripLocation = ResizeGripControlLocation.Ignore;
            // A parameter given as a plain string in markup is not this enum, so it falls back to
            // Ignore and gives a zero margin.
            if (parameter is ResizeGripControlLocation) {
                resizeGripLocation = (ResizeGripControlLocation)parameter;
            }

            //Create a transparent thickness object with default values.
            double left = 0;
            double top = 0;
            double right = 0;
            double bottom = 0;

            //Set value of Window.
            //Must use explicit casting to see the object's ResizeGrip property.
            IResizeGripWindow window = value as IResizeGripWindow;

            //Only continue if Window.ResizeMode property is set to 
            //System.Windows.ResizeMode.CanResizeWithGrip
            if (window != null &&
                window.ResizeMode == ResizeMode.CanResizeWithGrip) {

                //Set value of the window's resize grip.
                ResizeGrip resizeGrip = window.ResizeGrip;

                //Only continue if Window.ResizeGrip is not null.
                if (resizeGrip != null) {

                    //Determine which margin property is going to be 
                    //set in the Thickness object.
                    switch (resizeGripLocation) {

                        // Ignore also covers any enum value without a case here.
                        case ResizeGripControlLocation.Ignore:
                            //If the location parameter is set to the default(and invalid)
                            //value of 'Ignore', then make no changes.
                            break;

                        // Each case reserves the grip's current size on the side facing it, so the
                        // control clears the grip.
                        case ResizeGripControlLocation.AboveResizeGrip:
                            //Same as applying the margin(0, 0, 0, ResizeGrip.ActualHeight)
                            bottom = resizeGrip.ActualHeight;
                            break;

                        // Example: a 16 by 16 grip gives Thickness(16, 0, 0, 16) here.
                        case ResizeGripControlLocation.RightAndAboveOfResizeGrip:
                            //Same as applying the margin(ResizeGrip.ActualWidth, 0, 0, ResizeGrip.ActualHeight)
                            left = resizeGrip.ActualWidth;
                            bottom = resizeGrip.ActualHeight;
                            break;

                        case ResizeGripControlLocation.RightOfResizeGrip:
                            //Same as applying the margin(ResizeGrip.ActualWidth, 0, 0, 0)
                            left = resizeGrip.ActualWidth;
                            break;

                        case ResizeGripControlLocation.RightAndBelowOfResizeGrip:
                            //Same as applying the margin(ResizeGrip.ActualWidth, ResizeGrip.ActualHeight, 0, 0)
                            left = resizeGrip.ActualWidth;
                            top = resizeGrip.ActualHeight;
                            break;

                        case ResizeGripControlLocation.BelowResizeGrip:
                            //Same as applying the margin(0, ResizeGrip.ActualHeight, 0, 0)
                            top = resizeGrip.ActualHeight;
                            break;

                        // Despite the name, this case offsets right and top, the same sides as
                        // "left and below".
                        case ResizeGripControlLocation.LeftAndBelowLeftOfResizeGrip:
                            //Same as applying the margin(0, ResizeGrip.ActualHeight, ResizeGrip.ActualWidth, 0)
                            right = resizeGrip.ActualWidth;
                            top = resizeGrip.ActualHeight;
                            break;

                        case ResizeGripControlLocation.LeftOfResizeGrip:
                            //Same as applying the margin(0, 0, ResizeGrip.ActualWidth, 0)
                            right = resizeGrip.ActualWidth;
                            break;

                        case ResizeGripControlLocation.LeftAndAboveOfResizeGrip:
                            //Same as applying the margin(0, 0, ResizeGrip.ActualWidth, ResizeGrip.ActualHeight)
                            right = resizeGrip.ActualWidth;
                            bottom = resizeGrip.ActualHeight;
                            break;
                    }
                }
            }
            // Thickness takes left, top, right, bottom in that order.
            return new Thickness(left, top, right, bottom);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
