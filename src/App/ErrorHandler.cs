using System;
using System.Threading;
using System.Windows.Forms;
using Talnelia.Util.Logging;

namespace App
{
	/// <summary>
	/// Logs the exceptions that no code of the program catches.
	/// </summary>
	internal static class ErrorHandler
	{
		private static Logger _logger;

		internal static void Register(Logger logger)
		{
			_logger = logger;
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += OnThreadException;
			AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
		}

		private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
		{
			_logger.Error(e.Exception);
			MessageDialogs.ShowError(e.Exception.Message, Application.ProductName);
		}

		private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			_logger.Error(e.ExceptionObject);
		}
	}
}
