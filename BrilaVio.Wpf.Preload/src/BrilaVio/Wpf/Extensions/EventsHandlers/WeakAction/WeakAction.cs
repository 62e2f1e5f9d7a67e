using System;
using System.Reflection;

namespace BrilaVio.Wpf.Extensions.EventsHandlers.WeakAction;

/// <summary>
/// Callback that holds its target weakly, so a registered handler does not keep its owner alive.
/// With keepTargetAlive the target is held strongly, for owners that nothing else references.
/// </summary>
public class WeakAction<T>
{
    private readonly Action<T> _strongAction;
    private readonly WeakReference _target;
    private readonly MethodInfo _method;

    public WeakAction(Action<T> action, bool keepTargetAlive = false)
    {
        if (keepTargetAlive || action.Target == null)
        {
            _strongAction = action;
        }
        else
        {
            _target = new WeakReference(action.Target);
            _method = action.Method;
        }
    }

    /// <summary>
    /// Calls the action with the parameter; does nothing when the target is gone.
    /// </summary>
    public void Execute(T parameter)
    {
        if (_strongAction != null)
        {
            _strongAction(parameter);
            return;
        }
        object target = _target.Target;
        if (target != null)
        {
            _method.Invoke(target, new object[] { parameter });
        }
    }
}
