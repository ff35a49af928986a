// Stand-in for Xamarin.Forms' XAML loader (Xamarin.Forms.Xaml): LoadFromXaml reads the .xaml embedded in the page's
// assembly and builds the element tree by reflection: elements of the Forms and clr-namespace xmlns, attributes and
// property elements (type-converted), attached properties, content properties, event handlers wired to the root's
// methods, resources and {StaticResource}, {Binding}, x:Static, x:Reference, x:Type, x:Array, OnPlatform and
// OnIdiom (Android, phone), and DataTemplates (built when used). An attribute naming a purely visual property that
// the stand-in does not hold is skipped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xamarin.Forms.Xaml;

namespace Xamarin.Forms.Xaml
{
    public enum XamlCompilationOptions
    {
        Skip = 1,
        Compile = 2
    }

    /// <summary>
    /// Recorded but never read here: every page parses its XAML at run time, whereas Xamarin.Forms'
    /// XamlC build step compiles pages marked Compile.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions)
        {
            XamlCompilationOptions = xamlCompilationOptions;
        }

        public XamlCompilationOptions XamlCompilationOptions { get; set; }
    }

    public interface IMarkupExtension
    {
        object ProvideValue(IServiceProvider serviceProvider);
    }

    public interface IMarkupExtension<out T> : IMarkupExtension
    {
        new T ProvideValue(IServiceProvider serviceProvider);
    }

    public static class Extensions
    {
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            XamlLoader.Load(view, callingType);
            return view;
        }
    }
}

namespace Xamarin.Forms.Internals
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }
}

namespace Xamarin.Forms
{
    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name)
        {
            for (object e = element; e != null; e = (e as Element)?.Parent)
                if (XamlLoader.NameScopes.TryGetValue(e, out var names))
                    return names.TryGetValue(name, out var found) && found is T typed ? typed : default(T);
            return default(T);
        }
    }

    interface IPlatformValue
    {
        object Pick();
    }

    [ContentProperty(nameof(Value))]
    public class On
    {
        public IList<string> Platform { get; set; }
        public object Value { get; set; }
    }

    [ContentProperty(nameof(Platforms))]
    public class OnPlatform<T> : IPlatformValue
    {
        T android;
        bool hasAndroid;

        public IList<On> Platforms { get; } = new List<On>();
        public T Default { get; set; }
        public T iOS { get; set; }
        public T WinPhone { get; set; }

        public T Android
        {
            get => android;
            set
            {
                android = value;
                hasAndroid = true;
            }
        }

        object IPlatformValue.Pick()
        {
            var on = Platforms.FirstOrDefault(p => p.Platform?.Contains(Device.RuntimePlatform) ?? false);
            // Without a matching On entry, Android wins whenever it was set, whatever the running
            // platform, and iOS and WinPhone are never read; Xamarin.Forms falls back to the
            // property of the running platform, then Default.
            return on != null ? XamlValues.ConvertTo(on.Value, typeof(T)) : hasAndroid ? Android : Default;
        }

        public static implicit operator T(OnPlatform<T> onPlatform) => (T)((IPlatformValue)onPlatform).Pick();
    }

    public class OnIdiom<T> : IPlatformValue
    {
        public T Phone { get; set; }
        public T Tablet { get; set; }
        public T Desktop { get; set; }
        public T Default { get; set; }

        object IPlatformValue.Pick() => Device.Idiom == TargetIdiom.Tablet ? Tablet : Device.Idiom == TargetIdiom.Desktop ? Desktop : Phone;

        public static implicit operator T(OnIdiom<T> onIdiom) => (T)((IPlatformValue)onIdiom).Pick();
    }

    /// <summary>Turns XAML text and bound values into the type a property holds.</summary>
    static class XamlValues
    {
        /// <summary>
        /// Fixed sizes for the named font sizes; Xamarin.Forms asks the platform through
        /// Device.GetNamedSize, so its values depend on device and control.
        /// </summary>
        static readonly Dictionary<string, double> NamedSizes = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
        {
            { "Default", 14 }, { "Micro", 10 }, { "Small", 12 }, { "Medium", 17 }, { "Large", 22 }
        };

        public static object ConvertTo(object value, Type type)
        {
            while (value is IPlatformValue platformValue)
                value = platformValue.Pick();
            if (type == null || type == typeof(object))
                return value;
            var underlying = Nullable.GetUnderlyingType(type);
            if (value == null)
                return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
            type = underlying ?? type;
            if (type.IsInstanceOfType(value))
                return value;
            if (value is string text)
                return FromString(text, type);
            var implicitOperator = FindImplicit(type, value.GetType());
            if (implicitOperator != null)
                return implicitOperator.Invoke(null, new[] { value });
            if (type == typeof(string))
                return value.ToString();
            if (type.IsEnum)
                return Enum.ToObject(type, value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
            return value;
        }

        static MethodInfo FindImplicit(Type target, Type source)
            => target.GetMethods(BindingFlags.Public | BindingFlags.Static).Concat(source.GetMethods(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == target && m.GetParameters()[0].ParameterType.IsAssignableFrom(source));

        static double Number(string text) => double.Parse(text.Trim(), System.Globalization.CultureInfo.InvariantCulture);

        static double[] Numbers(string text)
            => text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Number).ToArray();

        public static object FromString(string text, Type type)
        {
            var invariant = System.Globalization.CultureInfo.InvariantCulture;
            if (type == typeof(string))
                return text;
            if (type == typeof(bool))
                return bool.Parse(text.Trim());
            if (type.IsEnum)
            {
                long flags = 0;
                foreach (var part in text.Split(','))
                    flags |= Convert.ToInt64(Enum.Parse(type, part.Trim(), true));
                return Enum.ToObject(type, flags);
            }
            if (type == typeof(double) || type == typeof(float) || type == typeof(decimal))
                return Convert.ChangeType(NamedSizes.TryGetValue(text.Trim(), out var size) ? size : Number(text), type, invariant);
            if (type.IsPrimitive)
                return Convert.ChangeType(text.Trim(), type, invariant);
            // A name that is neither a hex value nor a static Color member gives Color.Default
            // here; Xamarin.Forms' ColorTypeConverter throws InvalidOperationException instead.
            if (type == typeof(Color))
                return text.Trim().StartsWith("#") ? Color.FromHex(text.Trim()) : StaticMember(type, text) ?? Color.Default;
            if (type == typeof(Thickness))
            {
                var n = Numbers(text);
                // Three numbers throw IndexOutOfRangeException and more than four keep the first
                // four; Xamarin.Forms' ThicknessTypeConverter throws InvalidOperationException for
                // any count other than one, two or four.
                return n.Length == 1 ? new Thickness(n[0]) : n.Length == 2 ? new Thickness(n[0], n[1]) : new Thickness(n[0], n[1], n[2], n[3]);
            }
            if (type == typeof(GridLength))
            {
                var t = text.Trim();
                if (t.Equals("Auto", StringComparison.OrdinalIgnoreCase))
                    return GridLength.Auto;
                if (t.EndsWith("*"))
                    return new GridLength(t.Length == 1 ? 1 : Number(t.TrimEnd('*')), GridUnitType.Star);
                return new GridLength(Number(t));
            }
            if (type == typeof(Rectangle))
            {
                var n = Numbers(text);
                return new Rectangle(n[0], n[1], n[2], n[3]);
            }
            if (type == typeof(TimeSpan))
                return TimeSpan.Parse(text, invariant);
            if (type == typeof(Uri))
                return new Uri(text, UriKind.RelativeOrAbsolute);
            if (type.IsAssignableFrom(typeof(List<string>)))
                return text.Split(',').Select(p => p.Trim()).ToList();
            var member = StaticMember(type, text);
            if (member != null)
                return member;
            var fromString = FindImplicit(type, typeof(string));
            if (fromString != null)
                return fromString.Invoke(null, new object[] { text });
            return Convert.ChangeType(text, type, invariant);
        }

        static object StaticMember(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase;
            var field = type.GetField(name.Trim(), flags);
            if (field != null && type.IsAssignableFrom(field.FieldType))
                return field.GetValue(null);
            var property = type.GetProperty(name.Trim(), flags);
            return property != null && type.IsAssignableFrom(property.PropertyType) ? property.GetValue(null) : null;
        }
    }

    class XamlLoader
    {
        const string FormsNamespace = "http://xamarin.com/schemas/2014/forms";
        const string XamlNamespace = "http://schemas.microsoft.com/winfx/2009/xaml";

        internal static readonly ConditionalWeakTable<object, Dictionary<string, object>> NameScopes = new ConditionalWeakTable<object, Dictionary<string, object>>();
        static readonly Dictionary<Assembly, Dictionary<string, string>> xamlByClass = new Dictionary<Assembly, Dictionary<string, string>>();

        readonly object root;
        readonly Dictionary<string, object> names;
        readonly List<ResourceDictionary> scopes;
        /// <summary>In a template, the names of the page around it, which x:Reference reaches too.</summary>
        readonly Dictionary<string, object> outerNames;

        XamlLoader(object root, Dictionary<string, object> names, List<ResourceDictionary> scopes, Dictionary<string, object> outerNames = null)
        {
            this.root = root;
            this.names = names;
            this.scopes = scopes;
            this.outerNames = outerNames;
        }

        public static void Load(object view, Type callingType)
        {
            var xaml = FindXaml(callingType) ?? throw new InvalidOperationException("No embedded .xaml has x:Class=\"" + callingType.FullName + "\".");
            var names = new Dictionary<string, object>();
            NameScopes.AddOrUpdate(view, names);
            new XamlLoader(view, names, new List<ResourceDictionary>()).Populate(view, XDocument.Parse(xaml).Root);
        }

        static string FindXaml(Type type)
        {
            Dictionary<string, string> map;
            lock (xamlByClass)
            {
                if (!xamlByClass.TryGetValue(type.Assembly, out map))
                {
                    xamlByClass[type.Assembly] = map = new Dictionary<string, string>();
                    foreach (var resource in type.Assembly.GetManifestResourceNames().Where(r => r.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase)))
                    {
                        using (var reader = new System.IO.StreamReader(type.Assembly.GetManifestResourceStream(resource)))
                        {
                            var text = reader.ReadToEnd();
                            // The .xaml is matched by the first x:Class in its text; Xamarin.Forms
                            // locates it through the assembly's XamlResourceId attributes.
                            var match = Regex.Match(text, "x:Class=\"([^\"]+)\"");
                            if (match.Success)
                                map[match.Groups[1].Value] = text;
                        }
                    }
                }
            }
            return map.TryGetValue(type.FullName, out var xaml) ? xaml : null;
        }

        void Populate(object instance, XElement element)
        {
            currentScope = element;
            var depth = scopes.Count;
            if (instance is ResourceDictionary own)
                scopes.Add(own);
            foreach (var attribute in element.Attributes())
            {
                if (attribute.IsNamespaceDeclaration)
                    continue;
                if (attribute.Name.NamespaceName == XamlNamespace)
                {
                    if (attribute.Name.LocalName == "Name")
                    {
                        names[attribute.Value] = instance;
                        if (instance is Element named && named.StyleId == null)
                            named.StyleId = attribute.Value;
                    }
                    continue;
                }
                if (attribute.Name.NamespaceName == "")
                    SetAttribute(instance, element, attribute.Name.LocalName, attribute.Value);
            }
            foreach (var node in element.Nodes())
            {
                if (node is XElement child)
                {
                    if (child.Name.LocalName.Contains("."))
                        SetPropertyElement(instance, child);
                    else
                        AddContent(instance, CreateValue(child), child);
                }
                else if (node is XText text && !string.IsNullOrWhiteSpace(text.Value))
                    AddContent(instance, text.Value.Trim(), null);
            }
            scopes.RemoveRange(depth, scopes.Count - depth);
        }

        object CreateValue(XElement element)
        {
            var local = element.Name.LocalName;
            if (element.Name.NamespaceName == XamlNamespace)
            {
                switch (local)
                {
                    case "String":
                        return element.Value;
                    case "Double":
                        return XamlValues.FromString(element.Value, typeof(double));
                    case "Int32":
                        return XamlValues.FromString(element.Value, typeof(int));
                    case "Boolean":
                        return XamlValues.FromString(element.Value, typeof(bool));
                    case "Null":
                        return null;
                    case "Array":
                        var itemType = (Type)Evaluate((string)element.Attribute("Type"), typeof(Type));
                        var items = element.Elements().Select(CreateValue).ToList();
                        var array = Array.CreateInstance(itemType, items.Count);
                        for (var i = 0; i < items.Count; i++)
                            array.SetValue(XamlValues.ConvertTo(items[i], itemType), i);
                        return array;
                }
            }
            var type = ResolveType(element, element.Name, (string)element.Attribute(XName.Get("TypeArguments", XamlNamespace)));
            if (type == null)
            {
                // Xamarin.Forms throws XamlParseException for a type it cannot resolve; here the
                // element is logged and dropped, so its property or content slot stays unset.
                Console.Error.WriteLine("XAML: type " + element.Name + " not found; element skipped");
                return null;
            }
            if (type == typeof(DataTemplate))
                return MakeTemplate(element);
            var instance = Activator.CreateInstance(type);
            Populate(instance, element);
            return instance;
        }

        DataTemplate MakeTemplate(XElement element)
        {
            var content = element.Elements().FirstOrDefault();
            var captured = scopes.ToList();
            return new DataTemplate
            {
                LoadTemplate = () =>
                {
                    if (content == null)
                        return null;
                    var templateNames = new Dictionary<string, object>();
                    var value = new XamlLoader(root, templateNames, captured.ToList(), names).CreateValue(content);
                    if (value != null)
                        NameScopes.AddOrUpdate(value, templateNames);
                    return value;
                }
            };
        }

        void AddContent(object instance, object value, XElement element)
        {
            if (value == null && element != null)
                return;
            if (instance is ResourceDictionary dictionary)
            {
                // A keyless entry is stored under its own type's full name; Xamarin.Forms keys an
                // implicit Style by its TargetType's full name and rejects other entries without
                // x:Key.
                dictionary[(string)element?.Attribute(XName.Get("Key", XamlNamespace)) ?? value?.GetType().FullName ?? ""] = value;
                return;
            }
            var contentName = instance.GetType().GetCustomAttribute<ContentPropertyAttribute>(true)?.Name;
            var property = contentName == null ? null : FindProperty(instance.GetType(), contentName);
            // Content on a type without ContentProperty is dropped silently, where Xamarin.Forms
            // raises a XamlParseException.
            if (property == null)
                return;
            SetProperty(instance, property, value);
        }

        void SetPropertyElement(object instance, XElement element)
        {
            var dot = element.Name.LocalName.IndexOf('.');
            var owner = ResolveType(element, XName.Get(element.Name.LocalName.Substring(0, dot), element.Name.NamespaceName), null)
                        ?? GenericBase(instance.GetType(), element.Name.LocalName.Substring(0, dot));
            var name = element.Name.LocalName.Substring(dot + 1);
            var property = owner != null && owner.IsInstanceOfType(instance) ? FindProperty(instance.GetType(), name) : null;
            if (property != null && property.PropertyType == typeof(ResourceDictionary))
            {
                var resources = (ResourceDictionary)property.GetValue(instance) ?? new ResourceDictionary();
                scopes.Add(resources);
                foreach (var child in element.Elements())
                {
                    var value = CreateValue(child);
                    if (value is ResourceDictionary inner)
                        foreach (var pair in inner)
                            resources[pair.Key] = pair.Value;
                    else
                        AddContent(resources, value, child);
                }
                if (property.CanWrite)
                    property.SetValue(instance, resources);
                return;
            }
            var values = element.Elements().Select(CreateValue).Where(v => v != null).ToList();
            if (!element.HasElements && !string.IsNullOrWhiteSpace(element.Value))
                values.Add(element.Value.Trim());
            if (property != null)
            {
                foreach (var value in values)
                    SetProperty(instance, property, value);
                return;
            }
            var attached = AttachedProperty(owner, name);
            if (attached != null && instance is BindableObject bindable && values.Count == 1)
                bindable.SetValue(attached, XamlValues.ConvertTo(values[0], attached.ReturnType));
        }

        void SetAttribute(object instance, XElement element, string name, string text)
        {
            if (name.Contains("."))
            {
                var dot = name.IndexOf('.');
                var attached = AttachedProperty(ResolveType(element, XName.Get(name.Substring(0, dot), element.GetDefaultNamespace().NamespaceName), null), name.Substring(dot + 1));
                if (attached == null || !(instance is BindableObject bindable))
                    return;
                var value = IsMarkup(text) ? Evaluate(text, attached.ReturnType) : text;
                if (value is Binding attachedBinding)
                    bindable.SetBinding(BindingTarget.For(bindable, attached), attachedBinding);
                else
                    bindable.SetValue(attached, XamlValues.ConvertTo(value, attached.ReturnType));
                return;
            }
            var property = FindProperty(instance.GetType(), name);
            if (property != null)
            {
                var value = IsMarkup(text) ? Evaluate(text, property.PropertyType) : text;
                if (value is Binding binding && !typeof(BindingBase).IsAssignableFrom(property.PropertyType) && instance is BindableObject target)
                    target.SetBinding(BindingTarget.For(target, property), binding);
                else
                    SetProperty(instance, property, value);
                return;
            }
            var e = instance.GetType().GetEvent(name);
            // An attribute that names neither a property nor an event is ignored, whatever the
            // property; Xamarin.Forms stops with a XamlParseException for a property it cannot
            // assign.
            if (e == null)
                return;
            var handler = FindMethod(root.GetType(), text);
            // A missing handler is only logged, leaving the event unwired; Xamarin.Forms throws
            // XamlParseException.
            if (handler == null)
                Console.Error.WriteLine("XAML: no method " + text + " on " + root.GetType().FullName + " for " + name);
            else
                e.AddEventHandler(instance, Delegate.CreateDelegate(e.EventHandlerType, root, handler));
        }

        static void SetProperty(object instance, PropertyInfo property, object value)
        {
            var current = property.CanRead ? property.GetValue(instance) : null;
            if (current is IList list && !(current is Array) && (!property.CanWrite || !property.PropertyType.IsInstanceOfType(value)))
            {
                var itemType = current.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>))
                    .Select(i => i.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
                foreach (var item in value is IEnumerable many && !(value is string) ? many.Cast<object>() : new[] { value })
                    list.Add(XamlValues.ConvertTo(item, itemType));
                return;
            }
            if (property.CanWrite)
                property.SetValue(instance, XamlValues.ConvertTo(value, property.PropertyType));
        }

        /// <summary>A generic base named without its type arguments (pages:BaseViewPage.Resources).</summary>
        static Type GenericBase(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
                if (t.IsGenericType && t.Name == name + "`" + t.GetGenericArguments().Length)
                    return t;
            return null;
        }

        static PropertyInfo FindProperty(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.GetIndexParameters().Length == 0)
                    return property;
            }
            return null;
        }

        static MethodInfo FindMethod(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var method = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method != null)
                    return method;
            }
            return null;
        }

        static BindableProperty AttachedProperty(Type owner, string name)
            => owner?.GetField(name + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?.GetValue(null) as BindableProperty;

        static bool IsMarkup(string text) => text.StartsWith("{") && !text.StartsWith("{}");

        object Evaluate(string text, Type targetType)
        {
            var i = 0;
            return ParseMarkup(text, ref i, targetType);
        }

        object ParseMarkup(string text, ref int i, Type targetType)
        {
            i++;
            var start = i;
            while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] != '}')
                i++;
            var name = text.Substring(start, i - start);
            var positional = new List<object>();
            var named = new Dictionary<string, object>();
            while (i < text.Length && text[i] != '}')
            {
                while (i < text.Length && (char.IsWhiteSpace(text[i]) || text[i] == ','))
                    i++;
                if (i >= text.Length || text[i] == '}')
                    break;
                string key = null;
                var equals = text.IndexOf('=', i);
                var stop = text.IndexOfAny(new[] { ',', '}', '{', '\'' }, i);
                if (equals >= 0 && (stop < 0 || equals < stop))
                {
                    key = text.Substring(i, equals - i).Trim();
                    i = equals + 1;
                    while (char.IsWhiteSpace(text[i]))
                        i++;
                }
                object value;
                if (text[i] == '{')
                    value = ParseMarkup(text, ref i, typeof(object));
                else if (text[i] == '\'')
                {
                    var close = text.IndexOf('\'', i + 1);
                    value = text.Substring(i + 1, close - i - 1);
                    i = close + 1;
                }
                else
                {
                    var end = text.IndexOfAny(new[] { ',', '}' }, i);
                    value = text.Substring(i, end - i).Trim();
                    i = end;
                }
                if (key == null)
                    positional.Add(value);
                else
                    named[key] = value;
            }
            i++;
            object Arg(string key) => named.TryGetValue(key, out var v) ? v : positional.FirstOrDefault();
            switch (name)
            {
                case "Binding":
                    return new Binding
                    {
                        Path = (string)Arg("Path") ?? Binding.SelfPath,
                        Mode = named.TryGetValue("Mode", out var mode) ? (BindingMode)Enum.Parse(typeof(BindingMode), (string)mode) : BindingMode.Default,
                        Converter = named.TryGetValue("Converter", out var converter) ? (IValueConverter)converter : null,
                        ConverterParameter = named.TryGetValue("ConverterParameter", out var parameter) ? parameter : null,
                        StringFormat = named.TryGetValue("StringFormat", out var format) ? (string)format : null,
                        Source = named.TryGetValue("Source", out var source) ? source : null
                    };
                case "StaticResource":
                // DynamicResource is looked up once, like StaticResource, so later changes to the
                // dictionary entry do not reach the property as they do in Xamarin.Forms.
                case "DynamicResource":
                    return FindResource((string)Arg("Key"));
                case "x:Static":
                    var member = (string)Arg("Member");
                    var dot = member.LastIndexOf('.');
                    var owner = ResolveTypeName(member.Substring(0, dot));
                    var memberName = member.Substring(dot + 1);
                    const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
                    var field = owner?.GetField(memberName, flags);
                    // An unknown owner or member gives null here; Xamarin.Forms' StaticExtension
                    // throws.
                    return field != null ? field.GetValue(null) : owner?.GetProperty(memberName, flags)?.GetValue(null);
                case "x:Reference":
                    // A name found in neither scope gives null; Xamarin.Forms' ReferenceExtension
                    // throws XamlParseException.
                    return names.TryGetValue((string)Arg("Name"), out var referenced) || outerNames != null && outerNames.TryGetValue((string)Arg("Name"), out referenced) ? referenced : null;
                case "x:Type":
                    return ResolveTypeName((string)Arg("TypeName"));
                case "x:Null":
                    return null;
                case "OnPlatform":
                    return named.TryGetValue(Device.RuntimePlatform, out var onPlatform) ? onPlatform : named.TryGetValue("Default", out var platformDefault) ? platformDefault : null;
                case "OnIdiom":
                    return named.TryGetValue(Device.Idiom.ToString(), out var onIdiom) ? onIdiom : named.TryGetValue("Default", out var idiomDefault) ? idiomDefault : null;
            }
            var extensionType = ResolveTypeName(name + "Extension") ?? ResolveTypeName(name);
            if (extensionType == null || !typeof(IMarkupExtension).IsAssignableFrom(extensionType))
                return null;
            var extension = Activator.CreateInstance(extensionType);
            foreach (var pair in named)
                SetProperty(extension, FindProperty(extensionType, pair.Key), pair.Value);
            var contentName = extensionType.GetCustomAttribute<ContentPropertyAttribute>(true)?.Name;
            if (positional.Count > 0 && contentName != null)
                SetProperty(extension, FindProperty(extensionType, contentName), positional[0]);
            // The extension gets a null service provider, so one that asks for IProvideValueTarget
            // or other services, which Xamarin.Forms supplies, cannot reach them.
            return ((IMarkupExtension)extension).ProvideValue(null);
        }

        object FindResource(string key)
        {
            for (var i = scopes.Count - 1; i >= 0; i--)
                if (scopes[i].TryGetValue(key, out var value))
                    return value;
            if ((root as VisualElement)?.Resources?.TryGetValue(key, out var own) ?? false)
                return own;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var shared))
                return shared;
            // Xamarin.Forms throws XamlParseException for a missing key; here it is logged and the
            // property gets null, or its type's default.
            Console.Error.WriteLine("XAML: StaticResource not found for key " + key);
            return null;
        }

        Type ResolveTypeName(string prefixed)
        {
            var colon = prefixed.IndexOf(':');
            var prefix = colon < 0 ? "" : prefixed.Substring(0, colon);
            var ns = (prefix == "" ? currentScope?.GetDefaultNamespace() : currentScope?.GetNamespaceOfPrefix(prefix))?.NamespaceName
                     ?? (prefix == "x" ? XamlNamespace : FormsNamespace);
            return ResolveType(null, XName.Get(prefixed.Substring(colon + 1), ns), null);
        }

        XElement currentScope;

        Type ResolveType(XElement scope, XName name, string typeArguments)
        {
            if (scope != null)
                currentScope = scope;
            var arguments = string.IsNullOrEmpty(typeArguments) ? new Type[0] : typeArguments.Split(',').Select(a => ResolveTypeName(a.Trim())).ToArray();
            var local = name.LocalName + (arguments.Length > 0 ? "`" + arguments.Length : "");
            Type type = null;
            if (name.NamespaceName == XamlNamespace)
                type = new Dictionary<string, Type> { { "String", typeof(string) }, { "Double", typeof(double) }, { "Int32", typeof(int) }, { "Boolean", typeof(bool) }, { "Object", typeof(object) } }
                    .TryGetValue(name.LocalName, out var builtIn) ? builtIn : null;
            else if (name.NamespaceName == FormsNamespace)
                type = typeof(Element).Assembly.GetType("Xamarin.Forms." + local);
            else if (name.NamespaceName.StartsWith("clr-namespace:"))
            {
                var parts = name.NamespaceName.Substring("clr-namespace:".Length).Split(';');
                var fullName = parts[0] + "." + local;
                var assemblyName = parts.Skip(1).Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("assembly="))?.Substring("assembly=".Length);
                if (assemblyName != null)
                {
                    try
                    {
                        type = Assembly.Load(assemblyName).GetType(fullName);
                    }
                    catch (System.IO.IOException)
                    {
                    }
                }
                // A stand-in may live in an assembly of another name: look the namespace up among the loaded assemblies.
                type = type ?? (root.GetType().Assembly.GetType(fullName) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fullName)).FirstOrDefault(t => t != null));
            }
            return type != null && arguments.Length > 0 ? type.MakeGenericType(arguments) : type;
        }
    }
}
