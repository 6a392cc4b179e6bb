// Namespaces that this part's usings name and that hold no type of their own.
namespace Bellalin.Mobile.ViewModels.DisplayData.Products.Insurance.Generic { }
namespace Bellalin.Mobile.ViewModels.Operations.Notifications { }
namespace Bellalin.Mobile.ViewModels.Purchase.InlineError { }
namespace Bellalin.Mobile.ViewModels.Resources.Common { }
namespace Bellalin.Mobile.ViewModels.Resources.Profile { }
namespace Bellalin.Mobile.ViewModels.Travel { }
