using System.Collections.Generic;

namespace App
{
  internal sealed class ParameterStore
  {
    internal static Dictionary<string, object>[] ParameterSets;
  }
}
