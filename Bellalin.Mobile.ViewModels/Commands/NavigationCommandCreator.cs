/*
 * Creates async commands that navigate to a view model type T, with navigation data built from a
 * product or group account and encoded as a string dictionary. The data is built when the command
 * is created, so later changes to the product or account do not reach it. An explicit analytics
 * tag is reported by the command's own action each time it runs, right before navigating. Without
 * one, a tag of the form "name|card" is handed to the command constructor instead. Both kinds use
 * shared execution.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Models.Products;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.ViewModels.Navigation.Data;

namespace Bellalin.Mobile.ViewModels.Commands
{
   public class NavigationCommandCreator : INavigationCommandCreator
   {
      private readonly ISimpleNavigator _simpleNavigator;
      
      private readonly IAnalyticsTracker _analyticsTracker;

      public NavigationCommandCreator(ISimpleNavigator simpleNavigator, IAnalyticsTracker analyticsTracker)
      {
         _simpleNavigator = simpleNavigator;
         _analyticsTracker = analyticsTracker;
      }

      /// <summary>
      /// product must be non-null; its policy numbers are copied into the navigation data right
      /// away.
      /// </summary>
      public IAsyncCommand CreateProductNavigationCommand<T>(Product product, string analyticsTag = null) where T : BaseViewModel
      {
         var navigationData = new PolicyNumberNavigationData
         {
            PolicyNumber = product.PolicyNumber,
            SecurePolicyNumber = product.SecurePolicyNumber
         }.EncodeIntoDictionary();
         
         // An empty or null tag selects the derived tag; for a ProductType of "Home" the command
         // gets "Home|card".
         return analyticsTag.IsNullOrEmpty() ? CreateNavigationCommandWithAnalyticsName<T>(navigationData, product.ProductType) : CreateNavigationCommandWithCompleteTag<T>(navigationData, analyticsTag);
      }

      public IAsyncCommand CreateGroupAccountNavigationCommand<T>(GroupAccount groupAccount, string analyticsTag = null) where T : BaseViewModel
      {
         var navigationData = new SubscriptionNumberNavigationData
         {
            SubscriptionNumber = groupAccount.AccountNumber,
         }.EncodeIntoDictionary();
         
         // The account type's ToString result forms the derived tag name.
         return analyticsTag.IsNullOrEmpty() ? CreateNavigationCommandWithAnalyticsName<T>(navigationData, groupAccount.AccountType.ToString()) : CreateNavigationCommandWithCompleteTag<T>(navigationData, analyticsTag);
      }

      private IAsyncCommand CreateNavigationCommandWithCompleteTag<T>(IDictionary<string, string> navigationData, string analyticsTag) where T : BaseViewModel
      {
         // Everything runs synchronously, and the completed task is returned only to fit the async
         // command shape; the result of NavigateTo is not used.
         Func<Task> asyncAction = () =>
         {
            // The user action is reported before navigating, so it is recorded even if navigation
            // then throws.
            _analyticsTracker.ReportUserAction(analyticsTag);
            _simpleNavigator.NavigateTo<T>(navigationData);
            return Task.CompletedTask;
         };
         
         return new NonMvvmCrossAsyncCommand(asyncAction, AsyncCommandExecution.Shared);
      }

      private IAsyncCommand CreateNavigationCommandWithAnalyticsName<T>(IDictionary<string, string> navigationData, string analyticsName) where T : BaseViewModel
      {
         Func<Task> asyncAction = () =>
         {
            _simpleNavigator.NavigateTo<T>(navigationData);
            return Task.CompletedTask;
         };

         // Passed to the command rather than reported here, so this method reports nothing itself.
         var analyticsTag = $"{analyticsName}|card";
         return new NonMvvmCrossAsyncCommand(asyncAction, AsyncCommandExecution.Shared, analyticsTag);
      }
   }
}
