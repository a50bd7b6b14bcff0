using System;
using System.Windows.Input;

namespace BraraLix.Base
{
    /// <summary>
    /// Command that runs an action with or without its parameter. Its state is re-queried through
    /// CommandManager.InvalidateRequerySuggested.
    /// </summary>
    public class Command : ICommand
    {
        private readonly Action<object> _Execute;

        public Command(Action execute)
            : this(p => execute())
        { }

        public Command(Action<object> execute)
        {
            _Execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _Execute(parameter);
        }
    }
}
