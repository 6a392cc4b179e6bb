// Namespaces that usings name and that hold no type of their own.
namespace Bellalin.Mobile.Presentation.Drawing { }
namespace Bellalin.Mobile.Presentation.Interactions.Actions { }
namespace Bellalin.Mobile.Presentation.Lifecycle { }
namespace Bellalin.Mobile.Presentation.Presenters { }
namespace Bellalin.Mobile.Presentation.Screen.Generic { }
