// Stand-in for the Xamarin.Forms controls, layouts, cells and value types the pages use: each holds what the
// XAML and code read or bind; there is no renderer. ListView makes its rows from its templates, as a renderer would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public enum TextAlignment
    {
        Start,
        Center,
        End
    }

    public enum LineBreakMode
    {
        NoWrap,
        WordWrap,
        CharacterWrap,
        HeadTruncation,
        TailTruncation,
        MiddleTruncation
    }

    public enum Aspect
    {
        AspectFit,
        AspectFill,
        Fill
    }

    public enum NamedSize
    {
        Default,
        Micro,
        Small,
        Medium,
        Large
    }

    public enum SeparatorVisibility
    {
        Default,
        None
    }

    public enum ListViewCachingStrategy
    {
        RetainElement,
        RecycleElement
    }

    public enum GridUnitType
    {
        Absolute,
        Star,
        Auto
    }

    public enum LayoutAlignment
    {
        Start,
        Center,
        End,
        Fill
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public struct Rectangle
    {
        public Rectangle(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct Size
    {
        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; set; }
        public double Height { get; set; }
    }

    public struct LayoutOptions
    {
        public LayoutOptions(LayoutAlignment alignment, bool expands)
        {
            Alignment = alignment;
            Expands = expands;
        }

        public LayoutAlignment Alignment { get; set; }
        public bool Expands { get; set; }

        public static readonly LayoutOptions Start = new LayoutOptions(LayoutAlignment.Start, false);
        public static readonly LayoutOptions Center = new LayoutOptions(LayoutAlignment.Center, false);
        public static readonly LayoutOptions End = new LayoutOptions(LayoutAlignment.End, false);
        public static readonly LayoutOptions Fill = new LayoutOptions(LayoutAlignment.Fill, false);
        public static readonly LayoutOptions StartAndExpand = new LayoutOptions(LayoutAlignment.Start, true);
        public static readonly LayoutOptions CenterAndExpand = new LayoutOptions(LayoutAlignment.Center, true);
        public static readonly LayoutOptions EndAndExpand = new LayoutOptions(LayoutAlignment.End, true);
        public static readonly LayoutOptions FillAndExpand = new LayoutOptions(LayoutAlignment.Fill, true);
    }

    public struct GridLength
    {
        public GridLength(double value, GridUnitType type = GridUnitType.Absolute)
        {
            Value = value;
            GridUnitType = type;
        }

        public double Value { get; }
        public GridUnitType GridUnitType { get; }
        public bool IsAbsolute => GridUnitType == GridUnitType.Absolute;
        public bool IsStar => GridUnitType == GridUnitType.Star;
        public bool IsAuto => GridUnitType == GridUnitType.Auto;

        public static readonly GridLength Star = new GridLength(1, GridUnitType.Star);
        public static readonly GridLength Auto = new GridLength(1, GridUnitType.Auto);

        public static implicit operator GridLength(double value) => new GridLength(value);

        public override string ToString() => IsAuto ? "Auto" : IsStar ? Value + "*" : Value.ToString();
    }

    public class Keyboard
    {
        /// <summary>
        /// Each keyboard here is a blank instance; Xamarin.Forms also offers Chat, Plain and
        /// Keyboard.Create with flags.
        /// </summary>
        public static Keyboard Default { get; } = new Keyboard();
        public static Keyboard Email { get; } = new Keyboard();
        public static Keyboard Text { get; } = new Keyboard();
        public static Keyboard Numeric { get; } = new Keyboard();
        public static Keyboard Telephone { get; } = new Keyboard();
        public static Keyboard Url { get; } = new Keyboard();
    }

    public class RowDefinition : BindableObject
    {
        public static readonly BindableProperty HeightProperty = BindableProperty.Create(nameof(Height), typeof(GridLength), typeof(RowDefinition), GridLength.Star);

        public GridLength Height
        {
            get => (GridLength)GetValue(HeightProperty);
            set => SetValue(HeightProperty, value);
        }
    }

    public class ColumnDefinition : BindableObject
    {
        public static readonly BindableProperty WidthProperty = BindableProperty.Create(nameof(Width), typeof(GridLength), typeof(ColumnDefinition), GridLength.Star);

        public GridLength Width
        {
            get => (GridLength)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }
    }

    public class RowDefinitionCollection : List<RowDefinition>
    {
    }

    public class ColumnDefinitionCollection : List<ColumnDefinition>
    {
    }

    public class Grid : Layout<View>
    {
        public static readonly BindableProperty RowProperty = BindableProperty.CreateAttached("Row", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached("Column", typeof(int), typeof(Grid), 0);
        public static readonly BindableProperty RowSpanProperty = BindableProperty.CreateAttached("RowSpan", typeof(int), typeof(Grid), 1);
        public static readonly BindableProperty ColumnSpanProperty = BindableProperty.CreateAttached("ColumnSpan", typeof(int), typeof(Grid), 1);

        public interface IGridList<T> : IList<T> where T : View
        {
            /// <summary>
            /// Only Add with a left column and top row is offered here; the Xamarin.Forms IGridList
            /// also has Add with right and bottom bounds, AddHorizontal and AddVertical.
            /// </summary>
            void Add(View view, int left, int top);
        }

        class GridList : Collection<View>, IGridList<View>
        {
            readonly IList<View> inner;

            public GridList(IList<View> inner) : base(inner)
            {
                this.inner = inner;
            }

            public void Add(View view, int left, int top)
            {
                SetColumn(view, left);
                SetRow(view, top);
                Add(view);
            }
        }

        public Grid()
        {
            Children = new GridList(base.Children);
        }

        public new IGridList<View> Children { get; }
        public RowDefinitionCollection RowDefinitions { get; set; } = new RowDefinitionCollection();
        public ColumnDefinitionCollection ColumnDefinitions { get; set; } = new ColumnDefinitionCollection();
        public double RowSpacing { get; set; } = 6;
        public double ColumnSpacing { get; set; } = 6;

        public static int GetRow(BindableObject view) => (int)view.GetValue(RowProperty);
        public static int GetColumn(BindableObject view) => (int)view.GetValue(ColumnProperty);
        public static void SetRow(BindableObject view, int value) => view.SetValue(RowProperty, value);
        public static void SetColumn(BindableObject view, int value) => view.SetValue(ColumnProperty, value);
        /// <summary>
        /// There is no GetRowSpan or GetColumnSpan here, though Xamarin.Forms has both.
        /// </summary>
        public static void SetRowSpan(BindableObject view, int value) => view.SetValue(RowSpanProperty, value);
        public static void SetColumnSpan(BindableObject view, int value) => view.SetValue(ColumnSpanProperty, value);
    }

    public class AbsoluteLayout : Layout<View>
    {
    }

    public class RelativeLayout : Layout<View>
    {
    }

    [ContentProperty(nameof(Content))]
    public class ScrollView : Layout
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ScrollView), null,
            propertyChanged: ReplaceLogicalChild);

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
    }

    public class Frame : ContentView
    {
        /// <summary>
        /// HasShadow, CornerRadius and the colours are plain properties here, with no
        /// BindableProperty fields as Xamarin.Forms has, so they cannot be passed to SetBinding as
        /// properties and setting them raises no PropertyChanged.
        /// </summary>
        public bool HasShadow { get; set; }
        public float CornerRadius { get; set; }
        public Color OutlineColor { get; set; }
        public Color BorderColor { get; set; }
    }

    public class BoxView : View
    {
        public Color Color { get; set; }
    }

    public class Image : View
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(Image));

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public Aspect Aspect { get; set; }
    }

    public class ActivityIndicator : View
    {
        public static readonly BindableProperty IsRunningProperty = BindableProperty.Create(nameof(IsRunning), typeof(bool), typeof(ActivityIndicator), false);

        public bool IsRunning
        {
            get => (bool)GetValue(IsRunningProperty);
            set => SetValue(IsRunningProperty, value);
        }

        public Color Color { get; set; }
    }

    public class Button : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Button));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Button));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Button));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public Color TextColor { get; set; }
        public double FontSize { get; set; }
        public Color BorderColor { get; set; }
        public Thickness Padding { get; set; }
        public FileImageSource Image { get; set; }

        public event EventHandler Clicked;

        /// <summary>What a touch on the button does.</summary>
        public void SendClicked()
        {
            // Nothing here ties IsEnabled to Command.CanExecute, so when CanExecute is false the
            // command is skipped but Clicked is still raised; in Xamarin.Forms such a button is
            // disabled and a touch raises nothing.
            if (!IsEnabled)
                return;
            if (Command?.CanExecute(CommandParameter) ?? true)
                Command?.Execute(CommandParameter);
            Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string oldTextValue, string newTextValue)
        {
            OldTextValue = oldTextValue;
            NewTextValue = newTextValue;
        }

        public string OldTextValue { get; }
        public string NewTextValue { get; }
    }

    public abstract class InputView : View
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(InputView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((InputView)b).TextChanged?.Invoke(b, new TextChangedEventArgs((string)o, (string)n)));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string Placeholder { get; set; }
        public Keyboard Keyboard { get; set; }
        public Color TextColor { get; set; }
        public double FontSize { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;
    }

    public class Entry : InputView
    {
        public bool IsPassword { get; set; }

        public event EventHandler Completed;

        public void SendCompleted() => Completed?.Invoke(this, EventArgs.Empty);
    }

    public class Editor : InputView
    {
    }

    public class SearchBar : InputView
    {
        public static readonly BindableProperty SearchCommandProperty = BindableProperty.Create(nameof(SearchCommand), typeof(ICommand), typeof(SearchBar));
        public static readonly BindableProperty SearchCommandParameterProperty = BindableProperty.Create(nameof(SearchCommandParameter), typeof(object), typeof(SearchBar));

        public ICommand SearchCommand
        {
            get => (ICommand)GetValue(SearchCommandProperty);
            set => SetValue(SearchCommandProperty, value);
        }

        public object SearchCommandParameter
        {
            get => GetValue(SearchCommandParameterProperty);
            set => SetValue(SearchCommandParameterProperty, value);
        }

        public event EventHandler SearchButtonPressed;

        /// <summary>What the keyboard's search key does.</summary>
        public void OnSearchButtonPressed()
        {
            // Here SearchButtonPressed is raised even when SearchCommand is set and CanExecute is
            // false; Xamarin.Forms returns before the event in that case.
            if (SearchCommand?.CanExecute(SearchCommandParameter) ?? false)
                SearchCommand.Execute(SearchCommandParameter);
            SearchButtonPressed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Switch : View
    {
        public static readonly BindableProperty IsToggledProperty = BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(Switch), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Switch)b).Toggled?.Invoke(b, new ToggledEventArgs((bool)n)));

        public bool IsToggled
        {
            get => (bool)GetValue(IsToggledProperty);
            set => SetValue(IsToggledProperty, value);
        }

        public event EventHandler<ToggledEventArgs> Toggled;
    }

    public class Picker : View
    {
        // As in Xamarin.Forms, new items clear the choice: a picker never holds an item that its items do not.
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(Picker),
            propertyChanged: (b, o, n) => ((Picker)b).SelectedItem = null);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(Picker), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((Picker)b).SelectedIndexChanged?.Invoke(b, EventArgs.Empty));

        public IList ItemsSource
        {
            get => (IList)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public int SelectedIndex
        {
            get => ItemsSource?.IndexOf(SelectedItem) ?? -1;
            set => SelectedItem = ItemsSource != null && value >= 0 && value < ItemsSource.Count ? ItemsSource[value] : null;
        }

        public string Title { get; set; }
        public BindingBase ItemDisplayBinding { get; set; }

        public string DisplayOf(object item) => ItemDisplayBinding is Binding binding ? binding.Evaluate(item)?.ToString() : item?.ToString();

        public event EventHandler SelectedIndexChanged;
    }

    public interface IGestureRecognizer
    {
    }

    public class GestureRecognizer : Element, IGestureRecognizer
    {
    }

    public class TapGestureRecognizer : GestureRecognizer
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TapGestureRecognizer));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TapGestureRecognizer));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public int NumberOfTapsRequired { get; set; } = 1;

        public event EventHandler Tapped;

        /// <summary>What a tap on the view that holds the recogniser does.</summary>
        public void SendTapped(View sender)
        {
            if (Command?.CanExecute(CommandParameter) ?? false)
                Command.Execute(CommandParameter);
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }

    public class TappedEventArgs : EventArgs
    {
        public TappedEventArgs(object parameter)
        {
            Parameter = parameter;
        }

        public object Parameter { get; }
    }

    public class DataTemplate
    {
        readonly Func<object> loadTemplate;

        public DataTemplate()
        {
        }

        public DataTemplate(Func<object> loadTemplate)
        {
            this.loadTemplate = loadTemplate;
        }

        public DataTemplate(Type type) : this(() => Activator.CreateInstance(type))
        {
        }

        internal Func<object> LoadTemplate { get; set; }

        /// <summary>
        /// A template with no loader gives null here; Xamarin.Forms throws an
        /// InvalidOperationException from CreateContent when LoadTemplate is null.
        /// </summary>
        public object CreateContent() => (LoadTemplate ?? loadTemplate)?.Invoke();
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        public DataTemplate SelectTemplate(object item, BindableObject container)
        {
            var template = OnSelectTemplate(item, container);
            // A selector that returns another selector is followed here until a plain template
            // comes back; Xamarin.Forms throws a NotSupportedException in that case.
            return template is DataTemplateSelector selector ? selector.SelectTemplate(item, container) : template;
        }

        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);
    }

    public abstract class Cell : Element
    {
        public event EventHandler Appearing;
        public event EventHandler Tapped;

        public bool IsEnabled { get; set; } = true;
        public double Height { get; set; } = -1;

        protected virtual void OnAppearing() => Appearing?.Invoke(this, EventArgs.Empty);

        protected virtual void OnTapped() => Tapped?.Invoke(this, EventArgs.Empty);

        internal void SendAppearing() => OnAppearing();

        internal void SendTapped() => OnTapped();
    }

    [ContentProperty(nameof(View))]
    public class ViewCell : Cell
    {
        View view;

        public View View
        {
            get => view;
            set
            {
                RemoveLogicalChild(view);
                view = value;
                AddLogicalChild(view);
            }
        }
    }

    public class TextCell : Cell
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextCell));
        public static readonly BindableProperty DetailProperty = BindableProperty.Create(nameof(Detail), typeof(string), typeof(TextCell));
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TextCell));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string Detail
        {
            get => (string)GetValue(DetailProperty);
            set => SetValue(DetailProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public Color TextColor { get; set; }
        public Color DetailColor { get; set; }

        protected override void OnTapped()
        {
            base.OnTapped();
            // TextCell has no CommandParameter in this stub, so the command is checked and run
            // with null; Xamarin.Forms passes the cell's CommandParameter.
            if (Command?.CanExecute(null) ?? false)
                Command.Execute(null);
        }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item)
        {
            Group = group;
            Item = item;
        }

        public object Group { get; }
        public object Item { get; }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem)
        {
            SelectedItem = selectedItem;
        }

        public object SelectedItem { get; }
    }

    public class ListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ListView), null,
            propertyChanged: (b, o, n) => ((ListView)b).ItemsSourceChanged(o as INotifyCollectionChanged, n as INotifyCollectionChanged));
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView), null, BindingMode.OneWayToSource,
            propertyChanged: (b, o, n) => ((ListView)b).ItemSelected?.Invoke(b, new SelectedItemChangedEventArgs(n)));
        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(ListView), false, BindingMode.TwoWay);
        public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(ListView));

        List<Cell> rows;

        public ListView()
        {
        }

        /// <summary>
        /// The strategy is ignored, so CachingStrategy stays RetainElement; in Xamarin.Forms this
        /// constructor stores it in CachingStrategy on Android and iOS.
        /// </summary>
        public ListView(ListViewCachingStrategy strategy)
        {
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public bool IsRefreshing
        {
            get => (bool)GetValue(IsRefreshingProperty);
            set => SetValue(IsRefreshingProperty, value);
        }

        public ICommand RefreshCommand
        {
            get => (ICommand)GetValue(RefreshCommandProperty);
            set => SetValue(RefreshCommandProperty, value);
        }

        DataTemplate itemTemplate;
        public DataTemplate ItemTemplate
        {
            get => itemTemplate;
            set
            {
                itemTemplate = value;
                rows = null;
            }
        }

        public DataTemplate GroupHeaderTemplate { get; set; }
        public BindingBase GroupDisplayBinding { get; set; }
        public bool IsGroupingEnabled { get; set; }
        public bool IsPullToRefreshEnabled { get; set; }
        public bool HasUnevenRows { get; set; }
        public int RowHeight { get; set; } = -1;
        public Color SeparatorColor { get; set; }
        public SeparatorVisibility SeparatorVisibility { get; set; }
        public ListViewCachingStrategy CachingStrategy { get; set; }
        object header;
        object footer;

        /// <summary>A header or footer view shares the list's BindingContext, as in Xamarin.Forms.</summary>
        public object Header
        {
            get => header;
            set
            {
                RemoveLogicalChild(header as Element);
                header = value;
                AddLogicalChild(header as Element);
            }
        }

        public object Footer
        {
            get => footer;
            set
            {
                RemoveLogicalChild(footer as Element);
                footer = value;
                AddLogicalChild(footer as Element);
            }
        }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
        public event EventHandler Refreshing;

        /// <summary>The rows a renderer would show: group headers and item cells made from the templates.</summary>
        public IReadOnlyList<Cell> Rows
        {
            get
            {
                if (rows == null)
                {
                    rows = new List<Cell>();
                    foreach (var item in ItemsSource ?? new object[0])
                    {
                        if (IsGroupingEnabled && item is IEnumerable group && !(item is string))
                        {
                            rows.Add(MakeCell(GroupHeaderTemplate, item, GroupDisplayBinding));
                            foreach (var child in group)
                                rows.Add(MakeCell(ItemTemplate, child, null));
                        }
                        else
                            rows.Add(MakeCell(ItemTemplate, item, null));
                    }
                }
                return rows;
            }
        }

        /// <summary>What a touch on a row does: selects the item and raises ItemTapped.</summary>
        public void TapRow(int index)
        {
            var cell = Rows[index];
            var item = cell.BindingContext;
            // A group's header row is not an item: a touch on it does nothing.
            if (IsGroupingEnabled && ItemsSource.Cast<object>().Contains(item))
                return;
            cell.SendTapped();
            SelectedItem = item;
            // Group is always null here; in Xamarin.Forms a list with grouping enabled passes the
            // group that holds the tapped item.
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item));
        }

        /// <summary>What a pull on the list does.</summary>
        public void BeginRefresh()
        {
            IsRefreshing = true;
            Refreshing?.Invoke(this, EventArgs.Empty);
            if (RefreshCommand?.CanExecute(null) ?? false)
                RefreshCommand.Execute(null);
        }

        public void EndRefresh() => IsRefreshing = false;

        Cell MakeCell(DataTemplate template, object item, BindingBase display)
        {
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, this);
            var content = template?.CreateContent();
            var cell = content as Cell ?? (content is View view ? new ViewCell { View = view } : null);
            if (cell == null)
            {
                var text = new TextCell();
                text.SetBinding(TextCell.TextProperty, display ?? new Binding("."));
                cell = text;
            }
            cell.BindingContext = item;
            cell.Parent = this;
            cell.SendAppearing();
            return cell;
        }

        void ItemsSourceChanged(INotifyCollectionChanged oldSource, INotifyCollectionChanged newSource)
        {
            if (oldSource != null)
                oldSource.CollectionChanged -= CollectionChanged;
            if (newSource != null)
                newSource.CollectionChanged += CollectionChanged;
            rows = null;
        }

        void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => rows = null;
    }

    public static class BindableLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.CreateAttached("ItemsSource", typeof(IEnumerable), typeof(BindableLayout), null,
            propertyChanged: (b, o, n) => Fill((Layout<View>)b));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.CreateAttached("ItemTemplate", typeof(DataTemplate), typeof(BindableLayout), null,
            propertyChanged: (b, o, n) => Fill((Layout<View>)b));

        public static void SetItemsSource(BindableObject b, IEnumerable value) => b.SetValue(ItemsSourceProperty, value);

        public static void SetItemTemplate(BindableObject b, DataTemplate value) => b.SetValue(ItemTemplateProperty, value);

        /// <summary>
        /// The layout is rebuilt only when ItemsSource or ItemTemplate is set; Xamarin.Forms also
        /// follows CollectionChanged from an INotifyCollectionChanged source and updates the
        /// children.
        /// </summary>
        static void Fill(Layout<View> layout)
        {
            layout.Children.Clear();
            var template = (DataTemplate)layout.GetValue(ItemTemplateProperty);
            foreach (var item in (IEnumerable)layout.GetValue(ItemsSourceProperty) ?? new object[0])
            {
                var content = (template is DataTemplateSelector selector ? selector.SelectTemplate(item, layout) : template)?.CreateContent();
                var view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item?.ToString() };
                view.BindingContext = item;
                layout.Children.Add(view);
            }
        }
    }

    public class ResourceDictionary : Dictionary<string, object>
    {
    }
}
