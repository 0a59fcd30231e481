using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace VelreLor.MvvmInfrastructure.Commands
{
    /// <summary>
    /// A command that runs an asynchronous delegate, and may run only while a second delegate allows it.
    /// </summary>
    public class AsyncRelayCommand : ICommand
    {
        private readonly Func<object, Task> _execute;
        private readonly Func<object, bool> _canExecute;

        /// <summary>
        /// Creates a command that can always run.
        /// </summary>
        public AsyncRelayCommand(Func<object, Task> execute)
            : this(execute, null)
        {
        }

        /// <summary>
        /// Creates a command that runs <paramref name="execute"/> while <paramref name="canExecute"/> allows it.
        /// </summary>
        public AsyncRelayCommand(Func<object, Task> execute, Func<object, bool> canExecute)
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
        /// Runs the command with the parameter and gives its task.
        /// </summary>
        public Task ExecuteAsync(object parameter)
        {
            return _execute(parameter);
        }

        /// <summary>
        /// Runs the command with the parameter.
        /// </summary>
        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }
    }
}
