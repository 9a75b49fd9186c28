/*
 * Keeps one static TaskService visible across the assembly; it is null until assigned.
 */
using System.Reflection.Emit;
namespace App
{
  internal sealed class SharedHolder882
  {
    internal static Microsoft.Win32.TaskScheduler.TaskService TaskService;
  }
}
