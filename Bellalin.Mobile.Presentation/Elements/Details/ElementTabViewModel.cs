/*
 * Describes one tab as a title, an MvvmCross view model and a Type, all fixed at construction; the
 * inherited DataContext is overwritten by ElementTabsViewModel whenever that view model's
 * DataContext is set.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using MvvmCross.ViewModels;

namespace Bellalin.Mobile.Presentation.Elements.Details {
  [ExcludeFromCodeCoverage]
  public sealed class ElementTabViewModel : ElementViewModel
  {
    public string Title { get; }
    public IMvxViewModel ViewModel { get; }
    public Type ParentViewModelType { get; }

    public ElementTabViewModel(string title, IMvxViewModel viewModel, Type parentViewModelType)
    {
      Title = title;
      ViewModel = viewModel;
      ParentViewModelType = parentViewModelType;
    }
  }
}
