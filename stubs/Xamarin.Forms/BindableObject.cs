// Stand-in for Xamarin.Forms' BindableObject and BindableProperty: values kept per property, change notification,
// a BindingContext that a parent hands down to its children, and the bindings set on it (see Binding.cs).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Xamarin.Forms
{
    public enum BindingMode
    {
        Default,
        TwoWay,
        OneWay,
        OneWayToSource,
        OneTime
    }

    public sealed class BindableProperty
    {
        public delegate void BindingPropertyChangedDelegate(BindableObject bindable, object oldValue, object newValue);

        BindableProperty()
        {
        }

        public string PropertyName { get; private set; }
        public Type ReturnType { get; private set; }
        public Type DeclaringType { get; private set; }
        public object DefaultValue { get; private set; }
        public BindingMode DefaultBindingMode { get; private set; }
        internal BindingPropertyChangedDelegate PropertyChanged { get; private set; }

        public static BindableProperty CreateAttached(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, Func<BindableObject, object, bool> validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null)
            => Create(propertyName, returnType, declaringType, defaultValue, defaultBindingMode, validateValue, propertyChanged);

        /// <summary>
        /// The validateValue argument is accepted but never used here; in Xamarin.Forms, SetValue
        /// throws an ArgumentException when that delegate rejects a value.
        /// </summary>
        public static BindableProperty Create(string propertyName, Type returnType, Type declaringType, object defaultValue = null,
            BindingMode defaultBindingMode = BindingMode.OneWay, Func<BindableObject, object, bool> validateValue = null,
            BindingPropertyChangedDelegate propertyChanged = null)
        {
            if (defaultValue == null && returnType.IsValueType)
                defaultValue = Activator.CreateInstance(returnType);
            return new BindableProperty
            {
                PropertyName = propertyName,
                ReturnType = returnType,
                DeclaringType = declaringType,
                DefaultValue = defaultValue,
                DefaultBindingMode = defaultBindingMode,
                PropertyChanged = propertyChanged
            };
        }
    }

    public abstract class BindableObject : INotifyPropertyChanged
    {
        readonly Dictionary<BindableProperty, object> values = new Dictionary<BindableProperty, object>();
        readonly Dictionary<string, BindingExpression> bindings = new Dictionary<string, BindingExpression>();
        object bindingContext;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get => bindingContext;
            set
            {
                if (ReferenceEquals(bindingContext, value))
                    return;
                bindingContext = value;
                OnBindingContextChanged();
                OnPropertyChanged(nameof(BindingContext));
            }
        }

        public object GetValue(BindableProperty property) => values.TryGetValue(property, out var value) ? value : property.DefaultValue;

        public void SetValue(BindableProperty property, object value)
        {
            var old = GetValue(property);
            values[property] = value;
            if (Equals(old, value))
                return;
            // As in Xamarin.Forms, the bindings (OnPropertyChanged) take the new value before the property's callback runs.
            OnPropertyChanged(property.PropertyName);
            property.PropertyChanged?.Invoke(this, old, value);
        }

        /// <summary>
        /// Only a Binding can be set in this stub: any other BindingBase fails the cast with an
        /// InvalidCastException, while Xamarin.Forms accepts any BindingBase here.
        /// </summary>
        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
            => SetBinding(BindingTarget.For(this, targetProperty), (Binding)binding);

        public void RemoveBinding(BindableProperty property)
        {
            if (bindings.TryGetValue(property.PropertyName, out var old))
                old.Detach();
            bindings.Remove(property.PropertyName);
        }

        internal void SetBinding(BindingTarget target, Binding binding)
        {
            if (bindings.TryGetValue(target.Name, out var old))
                old.Detach();
            var expression = new BindingExpression(this, target, binding);
            bindings[target.Name] = expression;
            expression.Apply();
        }

        internal object BindingSourceFor(Binding binding) => binding.Source ?? BindingContext;

        protected virtual void OnBindingContextChanged()
        {
            foreach (var binding in new List<BindingExpression>(bindings.Values))
                binding.Apply();
            BindingContextChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
