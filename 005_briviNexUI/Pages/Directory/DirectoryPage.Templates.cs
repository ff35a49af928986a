// What the C# layout in DirectoryPage.Layout.cs assigns and names but no file holds (XamlC made them from the page's
// XAML): its named views, and the row templates of the personal contacts and of the faculties' and departments'
// contact points under their names (a ContactPointGroup's Name; a ContactPoint's Title and DisplayValue).
using MELVORIX.Segmented.Control;
using Xamarin.Forms;

namespace briviNex.UI.Pages.Directory
{
    public partial class DirectoryPage
    {
        /// <summary>
        /// These named views are assigned by the layout in DirectoryPage.Layout.cs, so a rename
        /// here must be matched there.
        /// </summary>
        IconFont ItemIcon;
        SegmentedControl SegmentedControl;
        ContentView MyContacts;
        ContentView Faculties;
        ContentView Departments;
        FloatingActionButton FabContactSearch;
        IconFont FabContactSearchIcon;

        /// <summary>
        /// Each template builds one fresh cell per call to LoadDataTemplate. The root field points
        /// back to the page, but the template never reads it.
        /// </summary>
        class MyContactsItemTemplate
        {
            public DirectoryPage root;

            public object LoadDataTemplate()
            {
                // NoWrap keeps the name and the phone number to a single line each, so a long
                // value is cut off rather than making a taller row.
                var name = new Label { TextColor = Color.FromHex("#444444"), AutomationId = "t-displayname", LineBreakMode = LineBreakMode.NoWrap };
                name.SetBinding(Label.TextProperty, "DisplayName");
                var phone = new Label { TextColor = Color.FromHex("#999999"), FontSize = 13, AutomationId = "t-phone", LineBreakMode = LineBreakMode.NoWrap };
                phone.SetBinding(Label.TextProperty, "Phone");
                // Spacing 0 places the phone line directly under the name, and the padding of 8 is
                // the only gap around the pair.
                return new ViewCell { View = new StackLayout { Padding = new Thickness(8), Spacing = 0, Children = { name, phone } } };
            }
        }

        class DepartmentGroupHeaderTemplate
        {
            public DirectoryPage root;

            public object LoadDataTemplate()
            {
                // TailTruncation ends a long group name with an ellipsis instead of wrapping,
                // which keeps every header one line high.
                var name = new Label { FontSize = 16, TextColor = Color.Black, Margin = new Thickness(10, 0), LineBreakMode = LineBreakMode.TailTruncation };
                name.SetBinding(Label.TextProperty, "Name");
                return new ViewCell { View = new StackLayout { BackgroundColor = Color.FromHex("#F7F7F7"), Children = { name } } };
            }
        }

        class DepartmentItemTemplate
        {
            public DirectoryPage root;

            public object LoadDataTemplate()
            {
                var title = new Label { TextColor = Color.FromHex("#444444"), FontSize = 12, FontAttributes = FontAttributes.Bold, LineBreakMode = LineBreakMode.NoWrap };
                title.SetBinding(Label.TextProperty, "Title");
                var value = new Label { FontSize = 14, LineBreakMode = LineBreakMode.NoWrap };
                value.SetBinding(Label.TextProperty, "DisplayValue");
                // The 20-unit side margin indents the contact points under their group header,
                // which has a margin of only 10.
                return new ViewCell { View = new StackLayout { Margin = new Thickness(20, 0), Padding = new Thickness(0, 5), Children = { title, value } } };
            }
        }

        /// <summary>The faculties' rows look as the departments' do.</summary>
        class FacultyGroupHeaderTemplate : DepartmentGroupHeaderTemplate
        {
        }

        class FacultyItemTemplate : DepartmentItemTemplate
        {
        }
    }
}
