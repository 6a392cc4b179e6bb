/*
 * Base for child view models that raise PropertyChanged: property setters pass their backing field
 * by reference to SetPropertyIfChanged, which stores the value and notifies only when the default
 * equality comparer sees a difference.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace Bellalin.Mobile.ViewModels;

public abstract class BaseChildViewModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    protected void SetPropertyIfChanged<T>(ref T oldValue, T newValue,
        [CallerMemberName] string propertyName = null)
    {
        if (!System.Collections.Generic.EqualityComparer<T>.Default.Equals(newValue, oldValue))
        {
            oldValue = newValue;
            RaisePropertyChanged(propertyName);
        }
    }

    protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    /// <summary>
    /// The lambda's body must be a member access such as () =&gt; Name; any other body makes the
    /// cast throw.
    /// </summary>
    protected void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<System.Func<T>> property) =>
        RaisePropertyChanged(((System.Linq.Expressions.MemberExpression)property.Body).Member.Name);
}
