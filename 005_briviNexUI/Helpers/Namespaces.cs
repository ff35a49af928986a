// Namespaces the pages import that hold no type (a using of an empty namespace from another assembly does not compile).
namespace briviNex.UI.Helpers { }
namespace briviNex.UI.Services { }
namespace briviNex.UI.ViewModels { }
namespace briviNex.UI.Pages.Moodle { }
namespace briviNex.UI.Pages.Help.IT { }
namespace briviNex.Core.Utilities { }
namespace briviNex.Core.Utils { }
namespace briviNex.Core.Managers { }
namespace briviNex.Core.Messages { }
namespace briviNex.Core.Models.Contexts { }
namespace briviNex.Core.Services.Authentication { }
namespace briviNex.Core.DataAccess.Managers { }
namespace briviNex.Core.Helpers.Constants { }
namespace Xamarin.Forms.PlatformConfiguration { }
namespace Xamarin.Forms.PlatformConfiguration.iOSSpecific { }
namespace Xamarin.Forms.PlatformConfiguration.AndroidSpecific { }
