using System;
using System.Windows.Input;

namespace VelreLor.MvvmInfrastructure.Commands
{
    /// <summary>
    /// A command that runs a delegate, and may run only while a second delegate allows it.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        /// <summary>
        /// Creates a command that can always run.
        /// </summary>
        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Creates a command that runs <paramref name="execute"/> while <paramref name="canExecute"/> allows it.
        /// </summary>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        /// <summary>
        /// Raised when whether the command can run may have changed.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// True when the command can run with the parameter.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        /// <summary>
        /// Runs the command with the parameter.
        /// </summary>
        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
