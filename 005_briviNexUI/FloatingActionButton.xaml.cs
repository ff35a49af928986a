/*
 * A Button whose bindable ButtonColor property defaults to the accent colour and takes values from
 * its binding source one way only.
 */
using Xamarin.Forms;

namespace briviNex.UI
{
    public partial class FloatingActionButton : Button
    {
        public static BindableProperty ButtonColorProperty = BindableProperty.Create(
            propertyName: "ButtonColor",
            returnType: typeof(Color),
            declaringType: typeof(FloatingActionButton),
            defaultValue: Color.Accent,
            defaultBindingMode: BindingMode.OneWay);

        public Color ButtonColor
        {
            // The stored value is an object, so the getter casts it back to Color; reads and
            // writes go through the bindable property so bindings and styles can set it.
            get { return (Color)GetValue(ButtonColorProperty); }
            set { SetValue(ButtonColorProperty, value); }
        }

        public FloatingActionButton()
        {
            InitializeComponent();
        }
    }
}
