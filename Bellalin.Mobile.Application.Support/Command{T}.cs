/*
 * Generic form of the command wrapper that forwards to an MvxCommand<T>, casting each binding
 * parameter to T before handing it on.
 */
using System;
using System.Windows.Input;
using MvvmCross.Commands;

namespace Bellalin.Mobile.Application.Support
{
    public class Command<T> : ICommand
    {
        private readonly MvxCommand<T> _innerCommand;

        public event EventHandler CanExecuteChanged
        {
            add => _innerCommand.CanExecuteChanged += value;
            remove => _innerCommand.CanExecuteChanged -= value;
        }

        public Command(Action<T> toExecute, Func<T, bool> canExecute = null)
            => _innerCommand = new MvxCommand<T>(toExecute, canExecute);
        
        /// <summary>
        /// The cast throws InvalidCastException if the parameter is not a T, and a null parameter
        /// throws when T is a non-nullable value type.
        /// </summary>
        public bool CanExecute(object parameter)
            => _innerCommand.CanExecute((T)parameter);

        public void Execute(object parameter) => _innerCommand.Execute((T)parameter);

        public void RaiseCanExecuteChanged()
            => _innerCommand.RaiseCanExecuteChanged();
    }
}
