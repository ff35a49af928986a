// Stand-in for Xamarin.Forms' bindings: {Binding} against the BindingContext (or a Source), dotted paths,
// OneWay and TwoWay (a property's default mode decides when none is given), Converter, ConverterParameter and
// StringFormat. A source that implements INotifyPropertyChanged updates the target; a path that is not found
// writes one line to the log, as Xamarin.Forms does.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Xamarin.Forms
{
    public abstract class BindingBase
    {
        public BindingMode Mode { get; set; }
        public string StringFormat { get; set; }
        /// <summary>
        /// FallbackValue and TargetNullValue are stored but never read in this stub; in
        /// Xamarin.Forms the target gets FallbackValue when the path cannot be resolved and
        /// TargetNullValue when the source value is null.
        /// </summary>
        public object FallbackValue { get; set; }
        public object TargetNullValue { get; set; }
    }

    public class Binding : BindingBase
    {
        public const string SelfPath = ".";

        public Binding()
        {
        }

        public Binding(string path, BindingMode mode = BindingMode.Default, IValueConverter converter = null, object converterParameter = null,
            string stringFormat = null, object source = null)
        {
            Path = path;
            Mode = mode;
            Converter = converter;
            ConverterParameter = converterParameter;
            StringFormat = stringFormat;
            Source = source;
        }

        public string Path { get; set; } = SelfPath;
        public IValueConverter Converter { get; set; }
        public object ConverterParameter { get; set; }
        public object Source { get; set; }

        /// <summary>Reads the path from a source, as a binding does (for DisplayBinding-style properties).</summary>
        internal object Evaluate(object source)
        {
            var value = source;
            foreach (var part in BindingExpression.Parts(Path))
            {
                if (value == null)
                    return null;
                var property = value.GetType().GetProperty(part);
                if (property == null)
                    return null;
                value = property.GetValue(value);
            }
            return Converter == null ? value : Converter.Convert(value, typeof(object), ConverterParameter, CultureInfo.CurrentCulture);
        }
    }

    public static class BindableObjectExtensions
    {
        public static void SetBinding(this BindableObject self, BindableProperty targetProperty, string path, BindingMode mode = BindingMode.Default,
            IValueConverter converter = null, string stringFormat = null)
            => self.SetBinding(targetProperty, new Binding(path, mode, converter, stringFormat: stringFormat));
    }

    /// <summary>The property a binding writes: a bindable property or, failing that, a plain CLR property.</summary>
    internal class BindingTarget
    {
        public string Name;
        public Type Type;
        public BindingMode DefaultMode = BindingMode.OneWay;
        public Action<object> Set;
        public Func<object> Get;

        public static BindingTarget For(BindableObject target, BindableProperty property) => new BindingTarget
        {
            Name = property.PropertyName,
            Type = property.ReturnType,
            DefaultMode = property.DefaultBindingMode,
            Set = v => target.SetValue(property, v),
            Get = () => target.GetValue(property)
        };

        public static BindingTarget For(object target, PropertyInfo property)
        {
            var field = target.GetType().GetField(property.Name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            if (field?.GetValue(null) is BindableProperty bindable && target is BindableObject bindableObject)
                return For(bindableObject, bindable);
            return new BindingTarget
            {
                Name = property.Name,
                Type = property.PropertyType,
                Set = v => property.SetValue(target, v),
                Get = () => property.GetValue(target)
            };
        }
    }

    internal class BindingExpression
    {
        readonly BindableObject owner;
        readonly BindingTarget target;
        readonly Binding binding;
        readonly List<(INotifyPropertyChanged Source, PropertyChangedEventHandler Handler)> listeners = new List<(INotifyPropertyChanged, PropertyChangedEventHandler)>();
        PropertyInfo leaf;
        object leafOwner;
        bool updating;

        public BindingExpression(BindableObject owner, BindingTarget target, Binding binding)
        {
            this.owner = owner;
            this.target = target;
            this.binding = binding;
            if (Mode == BindingMode.TwoWay || Mode == BindingMode.OneWayToSource)
                owner.PropertyChanged += TargetChanged;
        }

        BindingMode Mode => binding.Mode == BindingMode.Default ? target.DefaultMode : binding.Mode;

        public static string[] Parts(string path)
            => string.IsNullOrWhiteSpace(path) || path.Trim() == Binding.SelfPath ? new string[0] : path.Trim().Split('.');

        public void Detach()
        {
            Unlisten();
            owner.PropertyChanged -= TargetChanged;
        }

        public void Apply()
        {
            Unlisten();
            leaf = null;
            leafOwner = null;
            var source = owner.BindingSourceFor(binding);
            if (source == null)
                return;
            var value = source;
            var parts = Parts(binding.Path);
            for (var i = 0; i < parts.Length; i++)
            {
                if (value == null)
                    return;
                // OneTime is handled here like OneWay, with a listener on every notifying source
                // along the path; in Xamarin.Forms a OneTime binding does not follow changes from
                // the source, only a new BindingContext.
                if (value is INotifyPropertyChanged notifying)
                {
                    PropertyChangedEventHandler handler = (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || parts.Length > 0 && Array.IndexOf(parts, e.PropertyName) >= 0)
                            Device.BeginInvokeOnMainThread(Apply);
                    };
                    notifying.PropertyChanged += handler;
                    listeners.Add((notifying, handler));
                }
                var property = value.GetType().GetProperty(parts[i], BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                {
                    Console.Error.WriteLine($"Binding: '{parts[i]}' property not found on '{value}', target property: '{owner.GetType().FullName}.{target.Name}'");
                    return;
                }
                leaf = property;
                leafOwner = value;
                value = property.GetValue(value);
            }
            if (Mode == BindingMode.OneWayToSource)
                return;
            if (binding.Converter != null)
                value = binding.Converter.Convert(value, target.Type, binding.ConverterParameter, CultureInfo.CurrentCulture);
            if (binding.StringFormat != null)
                value = string.Format(binding.StringFormat, value);
            updating = true;
            try
            {
                target.Set(XamlValues.ConvertTo(value, target.Type));
            }
            finally
            {
                updating = false;
            }
        }

        void TargetChanged(object sender, PropertyChangedEventArgs e)
        {
            if (updating || e.PropertyName != target.Name || leaf == null || !leaf.CanWrite)
                return;
            var value = target.Get();
            if (binding.Converter != null)
                value = binding.Converter.ConvertBack(value, leaf.PropertyType, binding.ConverterParameter, CultureInfo.CurrentCulture);
            leaf.SetValue(leafOwner, XamlValues.ConvertTo(value, leaf.PropertyType));
        }

        void Unlisten()
        {
            foreach (var (source, handler) in listeners)
                source.PropertyChanged -= handler;
            listeners.Clear();
        }
    }
}
