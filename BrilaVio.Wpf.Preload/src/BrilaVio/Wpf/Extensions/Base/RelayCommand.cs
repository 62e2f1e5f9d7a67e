using System;
using System.Windows.Input;

namespace BrilaVio.Wpf.Extensions.Base;

/// <summary>
/// A command that runs the given delegates; its owner tells bound controls to re-check it with
/// <see cref="OnCanExecuteChanged"/>.
/// </summary>
public class RelayCommand : ICommand
{
    private readonly Action<object> _execute;
    private readonly Func<object, bool> _canExecute;

    public RelayCommand(Action<object> execute, Func<object, bool> canExecute)
    {
        _execute = execute;
        _canExecute = canExecute;
    }

    public event EventHandler CanExecuteChanged;

    public bool CanExecute(object parameter)
    {
        return _canExecute(parameter);
    }

    public void Execute(object parameter)
    {
        _execute(parameter);
    }

    /// <summary>
    /// Raises CanExecuteChanged, so bound controls call CanExecute again.
    /// </summary>
    public void OnCanExecuteChanged()
    {
        CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
