// Part of the stand-in for the Autodesk Vault SDK (no registry serves it); not an SDK type itself.
// What the stand-in's services throw where the vault server answers with a SOAP fault: the Vault error code and a message.
using System;

namespace Autodesk.Connectivity.WebServices
{
	internal sealed class VaultServiceException : Exception
	{
		public VaultServiceException(int errorCode, string message)
			: base(errorCode + ": " + message)
		{
			this.ErrorCode = errorCode;
		}

		public int ErrorCode { get; private set; }
	}
}
