using System;
using System.Reflection;

namespace BrilaVio.Wpf.Extensions.EventsHandlers.WeakAction;

/// <summary>
/// Function that holds its target weakly; with keepTargetAlive the target is held strongly.
/// </summary>
public class WeakFunc<TResult>
{
    private readonly Func<TResult> _strongFunc;
    private readonly WeakReference _target;
    private readonly MethodInfo _method;

    public WeakFunc(Func<TResult> func, bool keepTargetAlive = false)
    {
        if (keepTargetAlive || func.Target == null)
        {
            _strongFunc = func;
        }
        else
        {
            _target = new WeakReference(func.Target);
            _method = func.Method;
        }
    }

    /// <summary>
    /// Calls the function; returns the default value when the target is gone.
    /// </summary>
    public TResult Execute()
    {
        if (_strongFunc != null)
        {
            return _strongFunc();
        }
        object target = _target.Target;
        if (target == null)
        {
            return default(TResult);
        }
        return (TResult)_method.Invoke(target, null);
    }
}
