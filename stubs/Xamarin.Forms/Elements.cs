// Stand-in for the Xamarin.Forms element tree: plain elements with no renderer. A parent hands its BindingContext
// to its children, as Xamarin.Forms does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Xamarin.Forms
{
    public enum FontAttributes
    {
        None = 0,
        Bold = 1,
        Italic = 2
    }

    public struct Thickness
    {
        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize)
        {
        }

        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    public class ToggledEventArgs : EventArgs
    {
        public ToggledEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    public class Element : BindableObject
    {
        Element parent;
        readonly List<Element> logicalChildren = new List<Element>();

        public Element Parent
        {
            get => parent;
            set
            {
                parent = value;
                if (value != null && BindingContext == null)
                    InheritBindingContext(value.BindingContext);
            }
        }

        public IReadOnlyList<Element> LogicalChildren => logicalChildren;

        public string AutomationId { get; set; }

        internal bool InheritedContext { get; set; }

        protected void AddLogicalChild(Element child)
        {
            if (child == null)
                return;
            logicalChildren.Add(child);
            child.Parent = this;
        }

        protected void RemoveLogicalChild(Element child)
        {
            if (child == null)
                return;
            logicalChildren.Remove(child);
            child.parent = null;
        }

        internal void InheritBindingContext(object context)
        {
            if (BindingContext != null && !InheritedContext)
                return;
            InheritedContext = true;
            BindingContext = context;
            InheritedContext = true;
        }

        protected override void OnBindingContextChanged()
        {
            InheritedContext = false;
            foreach (var child in logicalChildren)
                child.InheritBindingContext(BindingContext);
            base.OnBindingContextChanged();
        }
    }

    public class VisualElement : Element
    {
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }
    }

    public class View : VisualElement
    {
    }

    public abstract class Layout : View
    {
    }

    public abstract class Layout<T> : Layout where T : View
    {
        protected Layout()
        {
            var children = new ObservableCollection<T>();
            children.CollectionChanged += (s, e) =>
            {
                if (e.OldItems != null)
                    foreach (T child in e.OldItems)
                        RemoveLogicalChild(child);
                if (e.NewItems != null)
                    foreach (T child in e.NewItems)
                        AddLogicalChild(child);
            };
            Children = children;
        }

        public IList<T> Children { get; }
    }

    public class StackLayout : Layout<View>
    {
    }

    public class ContentView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentView), null,
            propertyChanged: (b, o, n) =>
            {
                var view = (ContentView)b;
                view.RemoveLogicalChild(o as Element);
                view.AddLogicalChild(n as Element);
            });

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
    }

    public class Label : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Label));
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(Label));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public FontAttributes FontAttributes
        {
            get => (FontAttributes)GetValue(FontAttributesProperty);
            set => SetValue(FontAttributesProperty, value);
        }
    }

    public class ListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ListView));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }
    }

    public class WebView : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(WebViewSource), typeof(WebView));

        public WebViewSource Source
        {
            get => (WebViewSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        /// <summary>The scripts handed to the page, in order; there is no browser engine to run them.</summary>
        public IList<string> EvaluatedScripts { get; } = new List<string>();

        public void Eval(string script) => EvaluatedScripts.Add(script);
    }

    public abstract class WebViewSource : BindableObject
    {
    }

    public class HtmlWebViewSource : WebViewSource
    {
        public string Html { get; set; }
        public string BaseUrl { get; set; }
    }

    public class UrlWebViewSource : WebViewSource
    {
        public string Url { get; set; }
    }
}
