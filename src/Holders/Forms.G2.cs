using System;
using System.Windows.Forms;

namespace App
{
	internal static class Translator
	{
		internal static string Call(string prompt, string title, string defaultResponse, int xPos, int yPos) { return Microsoft.VisualBasic.Interaction.InputBox(prompt, title, defaultResponse, xPos, yPos); }
	}

	internal static class DataGridViewTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(DataGridView).TypeHandle; }
	}

	internal static class TextBoxTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(TextBox).TypeHandle; }
	}

	internal static class ComboBoxTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(ComboBox).TypeHandle; }
	}

	internal static class CheckBoxTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(CheckBox).TypeHandle; }
	}

	internal static class DateTimePickerTypeHandleProvider
	{
		internal static RuntimeTypeHandle GetTypeHandle() { return typeof(DateTimePicker).TypeHandle; }
	}

	internal static class SingletonHolder068
	{
		internal static void Invoke(DataGridView grid, bool readOnly) { grid.ReadOnly = readOnly; }
	}

	internal static class InstanceHolder066
	{
		internal static int Invoke(Control.ControlCollection controls) { return controls.Count; }
	}

	internal static class TypeArrayFactory
	{
		internal static Type[] CreateTypeArray(int length) { return new Type[length]; }
	}

	internal static class TextBoxCast
	{
		internal static TextBox CastTo(object value) { return (TextBox)value; }
	}

	internal static class CheckStateSetter
	{
		internal static void Invoke(Control control, bool enabled) { control.Enabled = enabled; }
	}

	internal static class ControlCast
	{
		internal static Control CastToControl(object value) { return (Control)value; }
	}

	internal static class ControlTupleArrayLength
	{
		internal static int GetLength(Array array) { return array.Length; }
	}

	internal static class InstanceHolder232
	{
		internal static T1 Invoke<T1, T2>(Tuple<T1, T2> tuple) { return tuple.Item1; }
	}

	internal static class SingletonHolder0122
	{
		internal static T2 Invoke<T1, T2>(Tuple<T1, T2> tuple) { return tuple.Item2; }
	}

	internal static class SharedHolder1252
	{
		internal static bool Invoke(Control control) { return control.InvokeRequired; }
	}

	internal static class InstanceHolder0313
	{
		internal static object Invoke(object control, Delegate method, object[] args) { return ((Control)control).Invoke(method, args); }
	}
}
