// Stand-in for MvvmCross (not served here): INotifyPropertyChanged base that raises on the UI thread when
// the platform has registered one.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmCross.Base;

namespace MvvmCross.ViewModels
{
    public interface IMvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        bool ShouldAlwaysRaiseInpcOnUserInterfaceThread { get; set; }

        Task RaisePropertyChanged([CallerMemberName] string whichProperty = "");
    }

    public abstract class MvxNotifyPropertyChanged : IMvxNotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool ShouldAlwaysRaiseInpcOnUserInterfaceThread { get; set; } = true;

        public Task RaisePropertyChanged([CallerMemberName] string whichProperty = "")
            => RaisePropertyChanged(new PropertyChangedEventArgs(whichProperty));

        public Task RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            // A lambda that is not a property access gives a null name here, which handlers read
            // as a change to all properties; MvvmCross throws for such an expression.
            var name = (property.Body as MemberExpression)?.Member.Name
                       ?? ((property.Body as UnaryExpression)?.Operand as MemberExpression)?.Member.Name;
            return RaisePropertyChanged(name);
        }

        public Task RaiseAllPropertiesChanged() => RaisePropertyChanged(new PropertyChangedEventArgs(string.Empty));

        public virtual Task RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            void Raise() => PropertyChanged?.Invoke(this, changedArgs);

            // With a platform UI thread registered, handlers (bindings) run there; otherwise inline.
            if (ShouldAlwaysRaiseInpcOnUserInterfaceThread
                && Mvx.IoCProvider.TryResolve<IMvxMainThreadAsyncDispatcher>(out var dispatcher)
                && !dispatcher.IsOnMainThread)
            {
                return dispatcher.ExecuteOnMainThreadAsync(Raise);
            }

            Raise();
            return Task.CompletedTask;
        }

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
                return false;

            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }
}
