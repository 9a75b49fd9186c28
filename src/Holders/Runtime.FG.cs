using System;

namespace App
{
	internal static class StringEventHandlerCastHelper
	{
		internal static EventHandler<string> Cast(Delegate value) { return (EventHandler<string>)value; }
	}
}
