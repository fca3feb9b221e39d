// Stand-in for the outside library obmeno.WPF.OBMENO_Button: the attached "is selected" flag of
// OBMENO's WPF buttons, used as a toggle (e.g. calculator or keypad input).
using System.Windows;

namespace obmeno.WPF.OBMENO_Button
{
    public static class obmenoButtonExtension
    {
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.RegisterAttached("IsSelected", typeof(bool), typeof(obmenoButtonExtension), new PropertyMetadata(false));

        public static bool GetIsSelected(this DependencyObject Element)
        {
            return (bool)Element.GetValue(IsSelectedProperty);
        }

        public static void SetIsSelected(this DependencyObject Element, bool Wert)
        {
            Element.SetValue(IsSelectedProperty, Wert);
        }
    }
}
