/*
 * Checks that a DelegateCommand built over a view model relays the model's PropertyChanged as
 * CanExecuteChanged, hands the parameter to its predicate and action, and raises CanExecuteChanged
 * once more after the action runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using PelvoZa.libSvUtilities.Commands;
using Xunit;

namespace PelvoZa.libSvUtilities.Tests
{
    public class CommandTests
    {
        private class ViewModel : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public void Change(string propertyName)
            {
                // Invoked without a null check, so Change works only once the command has
                // subscribed in CreateCommand.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        [Fact]
        public void CommandFollowsTheViewModelAndRaisesAfterTheAction()
        {
            ViewModel model = new ViewModel();
            List<string> events = new List<string>();
            DelegateCommand command = DelegateCommand.CreateCommand(model,
                parameter => events.Add("action " + parameter), parameter => "yes".Equals(parameter));
            command.CanExecuteChanged += (sender, e) => events.Add("changed");

            model.Change("Name");
            // Exactly one "changed" shows a property change raises the event once and runs no
            // action.
            Assert.Equal(new[] { "changed" }, events);
            Assert.True(command.CanExecute("yes"));
            Assert.False(command.CanExecute("no"));

            command.Execute("run");
            // The order shows the action runs first and the second "changed" follows it.
            Assert.Equal(new[] { "changed", "action run", "changed" }, events);
        }
    }
}
