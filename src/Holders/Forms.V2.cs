using System.Windows.Forms;

namespace App
{
	internal static class DefaultHolder120 { internal static void Invoke(ComboBox.ObjectCollection items) { items.Clear(); } }
	internal static class SharedHolder93 { internal static void Invoke(ComboBox.ObjectCollection items, object[] values) { items.AddRange(values); } }
}
