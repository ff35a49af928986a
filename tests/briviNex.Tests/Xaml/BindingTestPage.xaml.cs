/*
 * Models and a page for the binding tests. Person and PeopleModel raise PropertyChanged from their
 * setters, so two-way bindings can follow them, and BindingTestPage records the item of the last
 * list tap.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace briviNex.Tests.Xaml
{
    public class Person : INotifyPropertyChanged
    {
        string name;

        public string Name
        {
            get => name;
            set
            {
                name = value;
                // Raised on every set, even when the value is unchanged.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class PeopleModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as an empty Person, so a path through Person resolves before anything is
        /// assigned.
        /// </summary>
        Person person = new Person();

        public const string Motto = "Everyone counts";

        public string Title => "People";
        /// <summary>
        /// Raises no change notification: bindings can write into Choice, but later model writes do
        /// not reach the page.
        /// </summary>
        public string Choice { get; set; }
        public Person Cheered { get; private set; }
        /// <summary>
        /// A new Command is built on every read. It stores its parameter cast to Person.
        /// </summary>
        public Command Cheer => new Command(p => Cheered = (Person)p);
        /// <summary>
        /// An ObservableCollection, so a list bound to it sees additions made after binding.
        /// </summary>
        public ObservableCollection<Person> People { get; } = new ObservableCollection<Person>();

        public Person Person
        {
            get => person;
            set
            {
                person = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the Person setter raises
        /// "Person".
        /// </summary>
        void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    /// <summary>A page that uses the XAML and binding rules the app's pages rest on.</summary>
    public partial class BindingTestPage : ContentPage
    {
        public BindingTestPage()
        {
            InitializeComponent();
        }

        public object Tapped { get; private set; }

        /// <summary>
        /// ItemTapped handler for the people list; it keeps the tapped item for the tests to read.
        /// </summary>
        void People_ItemTapped(object sender, ItemTappedEventArgs e) => Tapped = e.Item;
    }
}
