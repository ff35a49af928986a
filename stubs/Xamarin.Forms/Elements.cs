// Stand-in for the Xamarin.Forms element tree: plain elements with no renderer. A parent hands its BindingContext
// to its children, as Xamarin.Forms does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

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

        public static implicit operator Thickness(double uniformSize) => new Thickness(uniformSize);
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
                if (value != null && (BindingContext == null || InheritedContext))
                    InheritBindingContext(value.BindingContext);
            }
        }

        public string StyleId { get; set; }
        public string ClassId { get; set; }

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

        /// <summary>A content property's change: the old view leaves the element's children and the new one joins them.</summary>
        internal static void ReplaceLogicalChild(BindableObject element, object oldValue, object newValue)
        {
            ((Element)element).RemoveLogicalChild(oldValue as Element);
            ((Element)element).AddLogicalChild(newValue as Element);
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

    public class VisualElement : Element, IAnimatable
    {
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(VisualElement), true);
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(VisualElement), Color.Default);
        public static readonly BindableProperty OpacityProperty = BindableProperty.Create(nameof(Opacity), typeof(double), typeof(VisualElement), 1d);
        public static readonly BindableProperty TranslationXProperty = BindableProperty.Create(nameof(TranslationX), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty TranslationYProperty = BindableProperty.Create(nameof(TranslationY), typeof(double), typeof(VisualElement), 0d);
        public static readonly BindableProperty WidthRequestProperty = BindableProperty.Create(nameof(WidthRequest), typeof(double), typeof(VisualElement), -1d);
        public static readonly BindableProperty HeightRequestProperty = BindableProperty.Create(nameof(HeightRequest), typeof(double), typeof(VisualElement), -1d);

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        public bool IsEnabled
        {
            get => (bool)GetValue(IsEnabledProperty);
            set => SetValue(IsEnabledProperty, value);
        }

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }

        public double Opacity
        {
            get => (double)GetValue(OpacityProperty);
            set => SetValue(OpacityProperty, value);
        }

        public double TranslationX
        {
            get => (double)GetValue(TranslationXProperty);
            set => SetValue(TranslationXProperty, value);
        }

        public double TranslationY
        {
            get => (double)GetValue(TranslationYProperty);
            set => SetValue(TranslationYProperty, value);
        }

        public double WidthRequest
        {
            get => (double)GetValue(WidthRequestProperty);
            set => SetValue(WidthRequestProperty, value);
        }

        public double HeightRequest
        {
            get => (double)GetValue(HeightRequestProperty);
            set => SetValue(HeightRequestProperty, value);
        }

        /// <summary>
        /// Rotation and Scale are plain properties in this stub, not bindable ones as in
        /// Xamarin.Forms, so bindings and styles cannot set them.
        /// </summary>
        public double Rotation { get; set; }
        public double Scale { get; set; } = 1;
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Width { get; private set; } = -1;
        public double Height { get; private set; } = -1;
        public Rectangle Bounds => new Rectangle(X, Y, Width, Height);
        public ResourceDictionary Resources { get; set; }

        public event EventHandler SizeChanged;

        /// <summary>Gives the element its place; there is no renderer, so a page and its content take the whole of it.</summary>
        public void Layout(Rectangle bounds)
        {
            X = bounds.X;
            Y = bounds.Y;
            var changed = Width != bounds.Width || Height != bounds.Height;
            Width = bounds.Width;
            Height = bounds.Height;
            if (changed)
            {
                OnSizeAllocated(Width, Height);
                SizeChanged?.Invoke(this, EventArgs.Empty);
            }
            // Each non-page child gets the full size at the origin, with no measuring, margin or
            // padding, unlike Xamarin.Forms, whose layouts arrange their children.
            foreach (var child in LogicalChildren)
                if (child is VisualElement visual && !(child is Page))
                    visual.Layout(new Rectangle(0, 0, bounds.Width, bounds.Height));
        }

        protected virtual void OnSizeAllocated(double width, double height)
        {
        }

        /// <summary>
        /// Always true in this stub, while Xamarin.Forms returns false when no renderer takes the
        /// focus request.
        /// </summary>
        public bool Focus() => true;
    }

    public class View : VisualElement
    {
        public static readonly BindableProperty MarginProperty = BindableProperty.Create(nameof(Margin), typeof(Thickness), typeof(View), default(Thickness));

        public Thickness Margin
        {
            get => (Thickness)GetValue(MarginProperty);
            set => SetValue(MarginProperty, value);
        }

        public LayoutOptions HorizontalOptions { get; set; } = LayoutOptions.Fill;
        public LayoutOptions VerticalOptions { get; set; } = LayoutOptions.Fill;

        public View()
        {
            // A gesture recogniser shares its view's BindingContext, so its Command can be bound.
            var gestures = new ObservableCollection<IGestureRecognizer>();
            gestures.CollectionChanged += (s, e) =>
            {
                foreach (var gesture in e.NewItems?.OfType<Element>() ?? Enumerable.Empty<Element>())
                    AddLogicalChild(gesture);
            };
            GestureRecognizers = gestures;
        }

        public IList<IGestureRecognizer> GestureRecognizers { get; }
    }

    public abstract class Layout : View
    {
        /// <summary>
        /// Padding and IsClippedToBounds are plain properties here, bindable in Xamarin.Forms, and
        /// Layout never applies Padding.
        /// </summary>
        public Thickness Padding { get; set; }
        public bool IsClippedToBounds { get; set; }

        /// <summary>
        /// Does nothing in this stub; in Xamarin.Forms it lays the children out again.
        /// </summary>
        public void ForceLayout()
        {
        }
    }

    [ContentProperty(nameof(Children))]
    public abstract class Layout<T> : Layout where T : View
    {
        protected Layout()
        {
            var children = new ObservableCollection<T>();
            children.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                    foreach (var child in LogicalChildren.OfType<T>().Where(c => !children.Contains(c)).ToList())
                        RemoveLogicalChild(child);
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

    public enum StackOrientation
    {
        Vertical,
        Horizontal
    }

    public class StackLayout : Layout<View>
    {
        /// <summary>
        /// Orientation and Spacing are plain properties here but bindable in Xamarin.Forms; the
        /// Spacing default of 6 is the same.
        /// </summary>
        public StackOrientation Orientation { get; set; }
        public double Spacing { get; set; } = 6;
    }

    [ContentProperty(nameof(Content))]
    public class ContentView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentView), null,
            propertyChanged: ReplaceLogicalChild);

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
    }

    [ContentProperty(nameof(Text))]
    public class Label : View
    {
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Label), Color.Default);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        /// <summary>
        /// FontSize, FontFamily, LineBreakMode and the text alignments are plain properties here,
        /// so unlike in Xamarin.Forms they cannot be bound or styled.
        /// </summary>
        public double FontSize { get; set; }
        public string FontFamily { get; set; }
        public LineBreakMode LineBreakMode { get; set; }
        public TextAlignment HorizontalTextAlignment { get; set; }
        public TextAlignment VerticalTextAlignment { get; set; }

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

    public class WebNavigatingEventArgs : EventArgs
    {
        public WebNavigatingEventArgs(string url)
        {
            Url = url;
        }

        public string Url { get; }
        public bool Cancel { get; set; }
    }

    public class WebView : View
    {
        public event EventHandler<WebNavigatingEventArgs> Navigating;

        /// <summary>What a tap on a link in the page would do: raises Navigating, and says whether the view would go there.</summary>
        public bool Navigate(string url)
        {
            var args = new WebNavigatingEventArgs(url);
            Navigating?.Invoke(this, args);
            return !args.Cancel;
        }

        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(WebViewSource), typeof(WebView),
            propertyChanged: (bindable, oldValue, newValue) => ((WebView)bindable).Load(newValue as HtmlWebViewSource));

        public WebViewSource Source
        {
            get => (WebViewSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        /// <summary>The scripts handed to the page, in order; they run in the page as a browser runs them.</summary>
        public IList<string> EvaluatedScripts { get; } = new List<string>();

        WebPage page;

        /// <summary>
        /// A UrlWebViewSource or null Html leaves no page, so Text is null and TapLink returns
        /// false; Xamarin.Forms loads both kinds of source.
        /// </summary>
        void Load(HtmlWebViewSource source) => page = source?.Html == null ? null : new WebPage(source.Html);

        public void Eval(string script)
        {
            EvaluatedScripts.Add(script);
            page?.Run(script);
        }

        /// <summary>The text the page shows.</summary>
        public string Text => page?.Text;

        /// <summary>Taps the page's link that shows this text, if there is one.</summary>
        public bool TapLink(string text)
        {
            var url = page?.LinkTo(text);
            if (url != null)
                Navigate(url);
            return url != null;
        }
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
