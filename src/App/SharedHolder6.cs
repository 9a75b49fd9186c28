/*
 * Keeps one static ObjectHandle visible across the assembly; it is null until assigned.
 */
using System.Runtime.Remoting;
namespace App
{
  internal sealed class SharedHolder6
  {
    internal static ObjectHandle Handle;
  }
}
