/*
 * Supplies view models with change notification for data binding: setters compare the new value
 * with the stored one, store it, and raise PropertyChanged only when it differs. Every raise
 * helper ends in the PropertyChangedEventArgs overload, which invokes the event with this as the
 * sender. OnAppearing and OnDisappearing are empty hooks for derived classes to override.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using briviNex.Core.Interfaces;

namespace briviNex.Core.Models.ViewModels
{
    public abstract class BaseViewModel : INotifyPropertyChanged, IBaseViewModel
    {
        virtual public void OnAppearing()
        {
        }

        virtual public void OnDisappearing()
        {
        }

        bool isLoading;

        public bool IsLoading
        {
            get => isLoading;
            set
            {
                // Equal values return early, so setting IsLoading to its current value raises no
                // event.
                if (isLoading == value)
                    return;

                isLoading = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsLoading)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call does nothing when no handler has subscribed.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void NotifyPropertyChanged(string propertyName) => OnPropertyChanged(propertyName);

        protected void RaisePropertyChanged(string propertyName) => OnPropertyChanged(propertyName);

        /// <summary>
        /// The lambda body must be a member access such as () =&gt; Title, whose member name
        /// "Title" becomes the property name; any other body shape makes the cast throw.
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        protected bool SetField<T>(ref T field, T value)
        {
            // EqualityComparer<T>.Default compares value types without boxing and uses a type's
            // own Equals override when it has one.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;

            field = value;
            return true;
        }

        /// <summary>
        /// Notifies and returns true only when SetField stored a change; CallerMemberName fills in
        /// the calling property's name, so a Title setter raises "Title" without passing it.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!SetField(ref field, value))
                return false;

            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
