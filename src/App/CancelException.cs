/*
 * Exception that carries an integer cancel code, which only its constructor can set; its message
 * text comes from embedded string data.
 */
using System;

namespace App
{
	internal sealed class CancelException : System.Exception
	{
		private int _cancelCode;

		public CancelException() : base(EmbeddedStringReader.ReadString(62912))
		{
		}

		public CancelException(int cancelCode) : this()
		{
			CancelCode = cancelCode;
		}

		public int CancelCode
		{
			get
			{
				return _cancelCode;
			}
			private set
			{
				_cancelCode = value;
			}
		}
	}
}
