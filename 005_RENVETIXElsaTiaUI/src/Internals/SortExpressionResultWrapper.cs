/*
 * Turns a typed selector delegate into Func<TItem, Object>. A delegate already of that type is
 * returned as is, and null gives null. For any other delegate, a wrapper closed over TItem and the
 * method's return type is created by reflection and given the delegate. Its GetValue is returned,
 * which boxes value-type results.
 */
using System.Reflection;
using System;

namespace RENVETIX.ElsaTia.UI.Internals;

internal abstract class SortExpressionResultWrapper<TItem>
{
    protected abstract void SetDelegate(Delegate function);

    public abstract Object GetValue(TItem obj);

    public static Func<TItem, Object> GetDelegate(Delegate function)
    {
        if (function == null)
            return null;

        if (function is Func<TItem, Object> func)
            return func;

        MethodInfo method = function.Method;
        if (method == null)
            return null;

        // SetDelegate's cast works only for a Func<TItem, R> whose method returns R; other
        // delegate shapes throw InvalidCastException.
        SortExpressionResultWrapper<TItem> instance =
            (SortExpressionResultWrapper<TItem>)Activator.CreateInstance(typeof(SortExpressionResultWrapper<,>).MakeGenericType(typeof(TItem), method.ReturnType));
        instance.SetDelegate(function);
        return instance.GetValue;
    }
}

internal class SortExpressionResultWrapper<TItem, TResult> : SortExpressionResultWrapper<TItem>
{
    private Func<TItem, TResult> Function;

    protected override void SetDelegate(Delegate function)
    {
        Function = (Func<TItem, TResult>)function;
    }

    public override Object GetValue(TItem obj)
    {
        return Function(obj);
    }
}
