/*
 * Attaches delegate-backed properties to ordinary CLR types so that C# dynamic member access can
 * read and write them. One behavior per runtime type is built lazily and cached, and each is
 * linked to the behavior of its base type, so a lookup walks from the object's own type up the
 * inheritance chain. Objects reach the binder either through a DynamicObject wrapper or through
 * GetDynamicMetaObject. Both produce a DynamicMetaObjectImplementation whose expression is the
 * object converted to its runtime type and whose restrictions pin that type. Get and set bindings
 * ask the behavior first, and when it has no matching property or accessor they fall back to
 * standard binding under the same restrictions.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Concurrent;
using System.Dynamic;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;

namespace RENVETIX.ElsaTia.CoreFramework.Dynamic
{
  public abstract class DynamicBehavior
  {
    /// <summary>
    /// Shared by all threads and holding one behavior per exact Type, filled through GetOrAdd.
    /// Under a race the create function may run more than once, but only the first stored instance
    /// is returned to every caller.
    /// </summary>
    static readonly ConcurrentDictionary<Type, DynamicBehavior> TypeBehaviorMap = new ConcurrentDictionary<Type, DynamicBehavior>();

    /// <summary>
    /// Lets CreateDynamicBehavior build a DynamicBehavior&lt;T&gt; for a Type known only at run
    /// time, through a non-generic interface on the reflected generic Factory.
    /// </summary>
    internal interface IFactory
    {
      DynamicBehavior CreateBehavior(DynamicBehavior baseBehavior);
    }


    internal DynamicBehavior(DynamicBehavior baseBehavior)
    {
      BaseBehavior = baseBehavior;
    }

    public DynamicBehavior BaseBehavior { get; }

    internal abstract DynamicPropertyDefinition GetProperty(string name, bool ignoreCase);

    internal abstract DynamicMetaObject BindGetMember(DynamicMetaObjectImplementation target, GetMemberBinder binder);

    internal abstract DynamicMetaObject BindSetMember(DynamicMetaObjectImplementation target, SetMemberBinder binder, DynamicMetaObject value);

    /// <summary>
    /// The cast holds because the cached behavior for typeof(TObject) is created by
    /// DynamicBehavior&lt;TObject&gt;.Factory.
    /// </summary>
    public static DynamicBehavior<TObject> GetDynamicBehavior<TObject>()
    {
      return (DynamicBehavior<TObject>)GetDynamicBehavior(typeof(TObject));
    }

    static DynamicBehavior GetDynamicBehavior(Type type)
    {
      return TypeBehaviorMap.GetOrAdd(type, t => CreateDynamicBehavior(t));
    }

    static DynamicBehavior CreateDynamicBehavior(Type type)
    {
      var factory = (IFactory)Activator.CreateInstance(typeof(DynamicBehavior<>.Factory).MakeGenericType(type));
      // Recursion builds and caches the base type's behavior first. For Derived : Base the chain
      // is Derived, then Base, then object, and it ends because object has no base type.
      var baseBehavior = type.BaseType != null ? GetDynamicBehavior(type.BaseType) : null;
      return factory.CreateBehavior(baseBehavior);
    }

    public static DynamicObject GetDynamicObject(object self)
    {
      Contract.RequiresNotNull(self, nameof(self));

      var behavior = GetDynamicBehavior(self.GetType());
      return GetDynamicObject(self, behavior);
    }

    public static DynamicObject GetDynamicObject(object self, DynamicBehavior behavior)
    {
      Contract.RequiresNotNull(self, nameof(self));
      Contract.RequiresNotNull(behavior, nameof(behavior));

      return new DynamicObject(self, behavior);
    }

    public static DynamicObject GetDynamicObject(object self, ref DynamicObject dynamicObject)
    {
      if (dynamicObject != null)
      {
        return dynamicObject;
      }

      // One-time lazy initialisation of a field the caller owns. If two threads race, both may
      // build a wrapper, but CompareExchange stores only the first, and the volatile read hands
      // that stored instance to both.
      Interlocked.CompareExchange(ref dynamicObject, GetDynamicObject(self), null);
      return Volatile.Read(ref dynamicObject);
    }

    public static DynamicObject GetDynamicObject(object self, DynamicBehavior behavior, ref DynamicObject dynamicObject)
    {
      if (dynamicObject != null)
      {
        return dynamicObject;
      }

      Contract.RequiresNotNull(self, nameof(self));
      Contract.RequiresNotNull(behavior, nameof(behavior));

      Interlocked.CompareExchange(ref dynamicObject, GetDynamicObject(self, behavior), null);
      return Volatile.Read(ref dynamicObject);
    }

    public static DynamicMetaObject GetDynamicMetaObject(object self, Expression parameter)
    {
      Contract.RequiresNotNull(self, nameof(self));
      Contract.RequiresNotNull(parameter, nameof(parameter));

      var behavior = GetDynamicBehavior(self.GetType());
      return GetDynamicMetaObject(self, parameter, behavior);
    }

    public static DynamicMetaObject GetDynamicMetaObject(object self, Expression parameter, DynamicBehavior behavior)
    {
      Contract.RequiresNotNull(self, nameof(self));
      Contract.RequiresNotNull(parameter, nameof(parameter));
      Contract.RequiresNotNull(behavior, nameof(behavior));

      // The binding stays valid only while the argument has exactly this runtime type, and any
      // other type makes the call site rebind. The conversion gives property delegates a typed
      // Self argument.
      var restrictions = BindingRestrictions.GetTypeRestriction(parameter, self.GetType());
      var expression = Expression.Convert(parameter, self.GetType());
      return new DynamicMetaObjectImplementation(parameter, expression, restrictions, self, behavior);
    }
  }

  public sealed class DynamicBehavior<TObject> : DynamicBehavior
  {
    public DynamicBehavior(DynamicBehavior baseBehavior)
      : base(baseBehavior)
    { }

    /// <summary>
    /// Keys compare ordinally, so names that differ only in case are separate entries.
    /// </summary>
    readonly ConcurrentDictionary<string, DynamicPropertyDefinition<TObject>> Properties = new ConcurrentDictionary<string, DynamicPropertyDefinition<TObject>>(StringComparer.Ordinal);

    public bool AddProperty<TValue>(string name, Func<TObject, TValue> getFunction)
    {
      return AddProperty(name, getFunction, null);
    }

    public bool AddProperty<TValue>(string name, Func<TObject, TValue> getFunction, Action<TObject, TValue> setFunction)
    {
      // TryAdd returns false and keeps the existing definition when the name is already registered
      // on this behavior. A null setter leaves the property read-only to dynamic code, because its
      // BindSetMember then returns null.
      return Properties.TryAdd(name, new DynamicPropertyDefinition<TObject, TValue>(getFunction, setFunction));
    }

    internal override DynamicPropertyDefinition GetProperty(string name, bool ignoreCase)
    {
      DynamicPropertyDefinition<TObject> property = null;
      if (Properties.TryGetValue(name, out property))
      {
        return property;
      }

      // A name missing here is looked up in the base type's behavior. Properties added for Base
      // are therefore visible on Derived objects, and a Derived entry with the same name hides the
      // Base one.
      if (BaseBehavior != null)
      {
        return BaseBehavior.GetProperty(name, ignoreCase);
      }
      return null;
    }

    internal override DynamicMetaObject BindGetMember(DynamicMetaObjectImplementation target, GetMemberBinder binder)
    {
      // Null means no dynamic property answers this name, and the caller then falls back to
      // ordinary binding.
      var property = GetProperty(binder.Name, binder.IgnoreCase);
      if (property != null)
      {
        return property.BindGetMember(target, binder);
      }
      return null;
    }

    internal override DynamicMetaObject BindSetMember(DynamicMetaObjectImplementation target, SetMemberBinder binder, DynamicMetaObject value)
    {
      var property = GetProperty(binder.Name, binder.IgnoreCase);
      if (property != null)
      {
        return property.BindSetMember(target, binder, value);
      }
      return null;
    }

    internal class Factory : IFactory
    {
      public DynamicBehavior CreateBehavior(DynamicBehavior baseBehavior)
      {
        return new DynamicBehavior<TObject>(baseBehavior);
      }
    }
  }

  public sealed class DynamicMetaObjectImplementation : DynamicMetaObject
  {
    readonly DynamicBehavior Behavior;

    internal readonly Expression Self;

    public DynamicMetaObjectImplementation(Expression expression, Expression self, BindingRestrictions restrictions, object value, DynamicBehavior behavior)
      : base(expression, restrictions, value)
    {
      Contract.RequiresNotNull(self, nameof(self));
      Contract.RequiresNotNull(value, nameof(value));
      Contract.RequiresNotNull(behavior, nameof(behavior));

      Self = self;
      Behavior = behavior;
    }

    /// <summary>
    /// The behavior wins over ordinary members. Only when it returns null does default binding run.
    /// </summary>
    public override DynamicMetaObject BindGetMember(GetMemberBinder binder)
    {
      var result = Behavior.BindGetMember(this, binder);
      if (result != null)
      {
        return result;
      }

      result = base.BindGetMember(binder);
      if (result != null)
      {
        // The fallback result is re-wrapped with this object's type restrictions merged in, so the
        // cached rule is still guarded by the runtime type check.
        result = new DynamicMetaObject(result.Expression, result.Restrictions.Merge(Restrictions));
      }
      return result;
    }

    public override DynamicMetaObject BindSetMember(SetMemberBinder binder, DynamicMetaObject value)
    {
      var result = Behavior.BindSetMember(this, binder, value);
      if (result != null)
      {
        return result;
      }

      result = base.BindSetMember(binder, value);
      if (result != null)
      {
        result = new DynamicMetaObject(result.Expression, result.Restrictions.Merge(Restrictions));
      }
      return result;
    }
  }

  public sealed class DynamicObject : IDynamicMetaObjectProvider
  {
    /// <summary>
    /// Looked up once so that each GetMetaObject call can build a property-access expression for
    /// Self.
    /// </summary>
    static readonly PropertyInfo SelfProperty = typeof(DynamicObject).GetProperty("Self");

    public DynamicObject(object self, DynamicBehavior behavior)
    {
      Self = self;
      Behavior = behavior;
    }

    public object Self { get; }

    public DynamicBehavior Behavior { get; }

    DynamicMetaObject IDynamicMetaObjectProvider.GetMetaObject(Expression parameter)
    {
      // Reads the wrapped object by casting the parameter to DynamicObject, reading its Self
      // property and then casting to the wrapped object's runtime type.
      Expression expression = Expression.Property(Expression.Convert(parameter, typeof(DynamicObject)), SelfProperty);
      // Two checks guard the rule: the argument is a DynamicObject, and its Self has the same
      // runtime type as at bind time. A wrapper around a different type causes a rebind.
      var restrictions = BindingRestrictions
        .GetTypeRestriction(parameter, typeof(DynamicObject))
        .Merge(BindingRestrictions.GetTypeRestriction(expression, Self.GetType()));
      expression = Expression.Convert(expression, Self.GetType());
      // The meta-object's value is the wrapper itself, while the expression that property
      // delegates receive is the unwrapped Self.
      return new DynamicMetaObjectImplementation(parameter,expression, restrictions, this, Behavior);
    }
  }

  internal abstract class DynamicPropertyDefinition
  {
    internal abstract DynamicMetaObject BindGetMember(DynamicMetaObjectImplementation target, GetMemberBinder binder);
    internal abstract DynamicMetaObject BindSetMember(DynamicMetaObjectImplementation target, SetMemberBinder binder, DynamicMetaObject value);
  }

  /// <summary>
  /// Typed only by owner, so one DynamicBehavior&lt;TObject&gt; can keep properties of different
  /// value types in a single dictionary.
  /// </summary>
  internal abstract class DynamicPropertyDefinition<TObject> : DynamicPropertyDefinition
  { }

  internal sealed class DynamicPropertyDefinition<TObject, TValue> : DynamicPropertyDefinition<TObject>
  {
    internal DynamicPropertyDefinition(Func<TObject, TValue> getFunction, Action<TObject, TValue> setFunction)
    {
      GetFunction = getFunction;
      SetFunction = setFunction;
    }

    internal Func<TObject, TValue> GetFunction { get; }
    internal Action<TObject, TValue> SetFunction { get; }

    internal override DynamicMetaObject BindGetMember(DynamicMetaObjectImplementation target, GetMemberBinder binder)
    {
      // A write-only property declines reads, which sends the read to the fallback binder.
      if (GetFunction == null)
      {
        return null;
      }

      // Embeds the getter as a constant and invokes it on Self, then converts to the binder's
      // return type, so an int property read at an object-returning site is boxed. For example, a
      // Self typed Derived can be passed to a Func<Base, int> because Derived is assignable to
      // Base.
      return new DynamicMetaObject(Expression.Convert(Expression.Invoke(Expression.Constant(GetFunction), target.Self), binder.ReturnType), target.Restrictions);
    }

    internal override DynamicMetaObject BindSetMember(DynamicMetaObjectImplementation target, SetMemberBinder binder, DynamicMetaObject value)
    {
      if (SetFunction == null)
      {
        return null;
      }

      // Invokes the setter with Self and the incoming value converted to TValue. The restrictions
      // merge the target's and the value's, so the rule is reused only while both still match.
      return new DynamicMetaObject(
        Expression.Block(
          Expression.Invoke(Expression.Constant(SetFunction), target.Self, Expression.Convert(value.Expression, typeof(TValue))),
          target.Self),
        target.Restrictions.Merge(value.Restrictions));
    }
  }
}
