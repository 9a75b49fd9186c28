using System.Reflection.Emit;
namespace App
{
  internal sealed class SharedHolder6
  {
    internal static ObjectHandle Handle;
  }
}
