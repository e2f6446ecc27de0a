using System;
using System.Windows.Input;

namespace Costs.SyncUtility.Models
{
	/// <summary>
	/// A button command whose availability the operation switches on and off (CanExecute = false
	/// greys the bound button out).
	/// </summary>
	public class OperationCommand : ICommand
	{
		private readonly Action _execute;
		private bool _canExecute = true;

		public OperationCommand(Action execute)
		{
			_execute = execute;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute
		{
			get { return _canExecute; }
			set
			{
				if (_canExecute == value)
					return;
				_canExecute = value;
				CanExecuteChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		bool ICommand.CanExecute(object parameter)
		{
			return _canExecute;
		}

		public void Execute(object parameter)
		{
			if (_canExecute)
				_execute();
		}
	}
}
