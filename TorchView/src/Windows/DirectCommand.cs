/*
 * Wraps a delegate as an ICommand whose availability comes from an optional predicate.
 * RequeryCanExecute re-evaluates it with a null parameter, and CanExecuteChanged fires only when
 * that result differs from the cached one.
 */
using System;
using System.Windows.Input;

namespace TorchView.Windows
{
	public sealed class DirectCommand : ICommand
	{
		Func<object, bool> _CanExecuteFunc;
		Action<object> _Execute;
		/// <summary>
		/// Starts false, so the first requery raises the event only if the command is executable.
		/// </summary>
		bool _CanExecute;

		public DirectCommand(Action<object> execute, Func<object, bool> canExecute = null)
		{
			if (execute == null)
			{
				throw new ArgumentNullException("execute");
			}
			_Execute = execute;
			_CanExecuteFunc = canExecute;
		}

		public void RequeryCanExecute()
		{
			var canExecute = this.CanExecute(null);
			this.UpdateCanExecute(canExecute);
		}

		public bool CanExecute(object parameter)
		{
			// Without a predicate the command is always executable.
			return _CanExecuteFunc == null || _CanExecuteFunc(parameter);
		}

		public event EventHandler CanExecuteChanged;

		public void Execute(object parameter)
		{
			_Execute(parameter);
		}

		void UpdateCanExecute(bool value)
		{
			if (value != _CanExecute)
			{
				_CanExecute = value;
				// The local copy keeps a handler removed after the null check from causing a null
				// call.
				var canExecuteChanged = this.CanExecuteChanged;
				if (canExecuteChanged != null)
				{
					canExecuteChanged(this, EventArgs.Empty);
				}
			}
		}		
	}
}
