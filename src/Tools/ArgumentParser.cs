using System;
using System.Collections;

namespace torneTec.EIF.Tools
{
  /// <summary>
  /// Checks a generator's argument list against its accepted parameter sets.
  /// </summary>
  public static class ArgumentParser
  {
    /// <summary>
    /// Returns 0 when args holds exactly as many items as one of the parameter sets and each item
    /// is boxed as that set's type at its index (an int is no UInt16), so that the generators can
    /// unbox them; returns 1 otherwise, and for null args.
    /// </summary>
    public static int CheckArgumentSchema(IList args, Type[][] parameterSets)
    {
      if (args == null)
      {
        return 1;
      }

      foreach (Type[] parameterSet in parameterSets)
      {
        bool isMatch = parameterSet.Length == args.Count;

        for (int i = 0; isMatch && i < parameterSet.Length; i++)
        {
          isMatch = args[i] != null && args[i].GetType() == parameterSet[i];
        }
        if (isMatch)
        {
          return 0;
        }
      }
      return 1;
    }
  }
}
