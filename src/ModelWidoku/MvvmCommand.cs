/*
 * Wraps an action and an optional predicate as an ICommand, so view models can expose delegates as
 * commands.
 */
using System;
using System.Windows.Input;

namespace FileChooserDemo.ModelWidoku {

    /// <summary>
    /// A command that runs an action, where the predicate, if any, allows it.
    /// </summary>
    public class MvvmCommand : ICommand {

        readonly Action<object> execute;
        readonly Predicate<object> canExecute;

        public MvvmCommand(Action<object> execute, Predicate<object> canExecute) {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter) {
            // A null predicate makes the command executable for any parameter.
            return this.canExecute == null || this.canExecute(parameter);
        }

        public void Execute(object parameter) {
            this.execute(parameter);
        }

        public event EventHandler CanExecuteChanged {
            // The handler is forwarded to CommandManager.RequerySuggested, so WPF re-queries
            // CanExecute on its own input events rather than this class raising the event.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
