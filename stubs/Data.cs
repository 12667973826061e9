// Stand-in of the data kernel (TorneTec.Hbc.Data): a plain replacement that lets the plug-in run,
// not the kernel itself.
using System;

namespace TorneTec.Hbc.Data
{
  /// <summary>
  /// An entry of the kernel, such as an exporter entry made by a generator.
  /// </summary>
  public interface IObjectBase
  {
  }

  /// <summary>
  /// Reads and writes one named value of an entry.
  /// </summary>
  public interface IDataAccessor<T>
  {
    T GetValue(IObjectBase obj);
    void SetValue(IObjectBase obj, T value);
  }

  /// <summary>
  /// Makes new entries of one type.
  /// </summary>
  public interface IGenerator<T>
  {
    T Generate();
  }

  [AttributeUsage(AttributeTargets.Class)]
  public class PropertySetAttribute : Attribute
  {
    public PropertySetAttribute(string name)
    {
    }
  }

  [AttributeUsage(AttributeTargets.Method)]
  public class DataAccessorProviderAttribute : Attribute
  {
    public DataAccessorProviderAttribute()
    {
    }

    public DataAccessorProviderAttribute(string name)
    {
    }
  }
}
