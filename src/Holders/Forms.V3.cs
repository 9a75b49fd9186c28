using System.Drawing;
using System.Windows.Forms;

namespace App
{
	// Vault property dialogs
	internal static class DispatchHolder
	{
		internal static Control Value;
	}

	internal static class BrookHolder
	{
		internal static Color GetColor() { return Color.LightYellow; }
	}
}
