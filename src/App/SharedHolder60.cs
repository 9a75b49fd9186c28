/*
 * Keeps one static WebServiceManager visible across the assembly; it is null until assigned.
 */
using System.Reflection.Emit;
namespace App
{
  internal sealed class SharedHolder60
  {
    internal static Autodesk.Connectivity.WebServicesTools.WebServiceManager WebServiceManager;
  }
}
