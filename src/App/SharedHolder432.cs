/*
 * Keeps one static DocumentInfo array visible across the assembly; it is null until assigned.
 */
using System.Reflection.Emit;
namespace App
{
  internal sealed class SharedHolder432
  {
    internal static Talnelia.Viewpoint.Soap.DocumentService.DocumentInfo[] DocumentInfos;
  }
}
