// Replacement for Prism's DelegateCommand, which no registry here serves: runs an action, asks a
// condition whether it may, and raises CanExecuteChanged when an observed property changes.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Prism.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute();
        }

        public void Execute(object parameter)
        {
            execute();
        }

        /// <summary>
        /// Takes a property of an object that raises PropertyChanged, as in () => Username.
        /// </summary>
        public DelegateCommand ObservesProperty<T>(Expression<Func<T>> propertyExpression)
        {
            var member = (MemberExpression)propertyExpression.Body;
            var owner = (INotifyPropertyChanged)Expression.Lambda(member.Expression).Compile().DynamicInvoke();
            owner.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == member.Member.Name) CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            };
            return this;
        }
    }
}
