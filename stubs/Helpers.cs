// Stand-in of the data kernel (TorneTec.Hbc.Data.Helpers): a plain replacement that lets the
// plug-in run, not the kernel itself.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TorneTec.Hbc.Data.Helpers.Function
{
  /// <summary>
  /// Settable functions: whether a value of the given entry may be written.
  /// </summary>
  public static class SettableFunctions
  {
    public static bool Writable(IObjectBase obj)
    {
      return true;
    }

    public static bool ReadOnly(IObjectBase obj)
    {
      return false;
    }
  }
}

namespace TorneTec.Hbc.Data.Helpers.DataAccessor
{
  /// <summary>
  /// A read passes through; a write passes through only where SettableFunction allows it for that
  /// entry, else it throws InvalidOperationException and the value stays.
  /// </summary>
  public class SimpleDecoratorDataAccessor<T> : IDataAccessor<T>
  {
    private readonly IDataAccessor<T> inner;

    public SimpleDecoratorDataAccessor(IDataAccessor<T> inner)
    {
      this.inner = inner;
    }

    public Func<IObjectBase, bool> SettableFunction { get; set; }

    public T GetValue(IObjectBase obj)
    {
      return inner.GetValue(obj);
    }

    public void SetValue(IObjectBase obj, T value)
    {
      if (!SettableFunction(obj))
      {
        throw new InvalidOperationException("The value is read-only here.");
      }
      inner.SetValue(obj, value);
    }
  }
}

namespace TorneTec.Hbc.Data.Helpers.Generator
{
  [AttributeUsage(AttributeTargets.Class)]
  public class GeneratorAttribute : Attribute
  {
    public GeneratorAttribute(string name)
    {
    }
  }

  /// <summary>
  /// Base of the plug-in's entry generators.
  /// </summary>
  public abstract class GeneratorBase<T>
  {
    public abstract IEnumerable<T> GenerateMultiple1(int n, IList args);
  }
}
