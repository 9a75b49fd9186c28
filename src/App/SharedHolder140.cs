/*
 * Keeps one static DirectoryInfo visible across the assembly; it is null until assigned.
 */
using System.Reflection.Emit;
using System.IO;
namespace App
{
  internal sealed class SharedHolder140
  {
    internal static System.IO.DirectoryInfo Directory;
  }
}
