// Stand-in of the data kernel (TorneTec.Hbc.Data.Management): a plain replacement that lets the
// plug-in run, not the kernel itself.
using System.Collections.Generic;

namespace TorneTec.Hbc.Data.Management
{
  /// <summary>
  /// What the kernel hands to every plug-in class it creates.
  /// </summary>
  public interface IInitializationInfo
  {
    Access BaseAccess { get; }
    Access Access { get; }
  }

  /// <summary>
  /// Created by the host around a kernel Access and handed to every plug-in class.
  /// </summary>
  public class InitializationInfo : IInitializationInfo
  {
    public InitializationInfo(Access access)
    {
      BaseAccess = access;
      Access = access;
    }

    public Access BaseAccess { get; }
    public Access Access { get; }
  }

  /// <summary>
  /// A handle on the kernel.
  /// </summary>
  public class Access
  {
    public DataAspect DataAspect { get; } = new DataAspect();
  }

  /// <summary>
  /// Hands out accessors and generators by name.
  /// </summary>
  public class DataAspect
  {
    /// <summary>
    /// The accessor reads and writes the value of that name on the entry itself; a value never set
    /// reads as default(T).
    /// </summary>
    public IDataAccessor<T> GetDataAccessor<T>(string name)
    {
      return new NamedDataAccessor<T>(name);
    }

    /// <summary>
    /// Each Generate() call makes a new, empty entry of that type.
    /// </summary>
    public IGenerator<T> GetGenerator<T>(string typeName) where T : IObjectBase
    {
      return new EntryGenerator<T>(typeName);
    }
  }

  /// <summary>
  /// An entry and its values by name.
  /// </summary>
  public class Entry : IObjectBase
  {
    internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

    public Entry(string typeName)
    {
      TypeName = typeName;
    }

    public string TypeName { get; }
  }

  internal class NamedDataAccessor<T> : IDataAccessor<T>
  {
    private readonly string name;

    public NamedDataAccessor(string name)
    {
      this.name = name;
    }

    public T GetValue(IObjectBase obj)
    {
      object value;
      return ((Entry)obj).Values.TryGetValue(name, out value) ? (T)value : default(T);
    }

    public void SetValue(IObjectBase obj, T value)
    {
      ((Entry)obj).Values[name] = value;
    }
  }

  internal class EntryGenerator<T> : IGenerator<T> where T : IObjectBase
  {
    private readonly string typeName;

    public EntryGenerator(string typeName)
    {
      this.typeName = typeName;
    }

    public T Generate()
    {
      return (T)(IObjectBase)new Entry(typeName);
    }
  }
}
