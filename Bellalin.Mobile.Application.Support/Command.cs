/*
 * Adapts MvvmCross's MvxCommand to the plain ICommand interface so callers need no MvvmCross
 * types. Every member forwards to the wrapped command.
 */
using System;
using System.Windows.Input;
using MvvmCross.Commands;

namespace Bellalin.Mobile.Application.Support
{
    public class Command : ICommand
    {
        private readonly MvxCommand _innerCommand;

        public event EventHandler CanExecuteChanged
        {
            add => _innerCommand.CanExecuteChanged += value;
            remove => _innerCommand.CanExecuteChanged -= value;
        }

        public Command(Action toExecute, Func<bool> canExecute = null)
            => _innerCommand = new MvxCommand(toExecute, canExecute);

        /// <summary>
        /// The binding parameter is dropped because the wrapped command takes none.
        /// </summary>
        public bool CanExecute(object parameter) => _innerCommand.CanExecute();

        public void Execute(object parameter) => _innerCommand.Execute();

        /// <summary>
        /// Call this after state read by canExecute changes, so bound controls query CanExecute
        /// again.
        /// </summary>
        public void RaiseCanExecuteChanged() => _innerCommand.RaiseCanExecuteChanged();
    }
}
