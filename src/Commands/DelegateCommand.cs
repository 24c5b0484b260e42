using System;
using System.ComponentModel;
using System.Windows.Input;

namespace PelvoZa.libSvUtilities.Commands
{
    public class DelegateCommand :
    ICommand
    {
        #region "property statements"
        /// <summary>
        /// Gets the command.
        /// </summary>
        /// <param name="obj">An object which implements <code>INotifyPropertyChanged</code></param>
        /// <param name="executeAction">The execute action.</param>
        /// <param name="canExecute">The can execute predicate.</param>
        /// <returns>A new DelegateCommand object</returns>
        public static DelegateCommand CreateCommand(object obj, Action<object> executeAction,
          Func<object, bool> canExecute)
        {
            var cmd = new DelegateCommand(executeAction, canExecute);
            ((INotifyPropertyChanged)obj).PropertyChanged += cmd.ViewModelPropertyChanged;
            return cmd;
        }
        #endregion "property statements"
        #region "Constructors"
        /// <summary>
        /// Initializes a new instance of the <see cref="DelegateCommand"/> class.
        /// </summary>
        /// <param name="executeAction">The execute action.</param>
        /// <param name="canExecute">The can execute predicate.</param>
        public DelegateCommand(Action<object> executeAction, Func<object, bool> canExecute)
        {
            this.executeAction = executeAction;
            this.canExecute = canExecute;
        }


        /// <summary>
        /// When called, causes the CanExecuteChanged event to triggered, which
        /// should trigger a re-evaluation of the CanExecute method.
        /// </summary>
        public void ViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Manually triggers can execute to be evaluated.  Obviates the necessity
        /// of using CommandManager and its RequerySuggested event.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            OnCanExecuteChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="E:CanExecuteChanged"/> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnCanExecuteChanged(EventArgs e)
        {
            // The handler is copied to a local first so that a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var handler = this.CanExecuteChanged;
            if (handler != null)
                handler(this, e);
        }


        private Func<object, bool> canExecute;
        private Action<object> executeAction;
        #endregion "Constructors"

        #region "ICommand members and events"
        #region ICommand Members

        /// <summary>
        /// Defines the method that determines whether the command can execute in its
        /// current state.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, 
        /// this object can be set to null.</param>
        /// <returns>
        /// true if this command can be executed; otherwise, false.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            return canExecute(parameter);
        }

        /// <summary>
        /// Occurs when changes occur that affect whether the command should execute.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, 
        /// this object can be set to null.</param>
        public void Execute(object parameter)
        {
            // CanExecuteChanged is raised after the action runs, so controls re-check state the
            // action may have changed. If the action throws, the event is not raised.
            executeAction(parameter);
            RaiseCanExecuteChanged();
        }
        #endregion
        #endregion "ICommand members and events"

    }
}
