/*
 * Wraps common WinForms chores: an input prompt, recursive enabling or disabling of a control
 * tree, empty-value checks over lists of controls with an optional error dialog, and running a
 * delegate against a control through a check that chooses between a routed call and a direct one.
 * SetControlsEnabled calls itself for each child control, so a control with children is never
 * changed itself unless it is of the grid type. The two ValidateControls overloads share one loop
 * and differ only in who owns the error list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
	internal static class FormControls
	{
		public static string ShowInputBox(string prompt, string title = "Enter a value", string defaultValue = "")
		{
			// Returns whatever Translator.Call yields for the prompt, title and default value,
			// which it receives along with two embedded numbers.
			return Translator.Call(prompt, title, defaultValue, EmbeddedDataReader.ReadInt32(71380), EmbeddedDataReader.ReadInt32(71384));
		}

		/// <summary>
		/// The grid check comes first, so a grid is handled directly even when it has child
		/// controls.
		/// </summary>
		public static void SetControlsEnabled(Control control, bool enabled)
		{
			if (StaticHolder46.Call(QueueRegistry.Invoke(control), Sentinel054.FromGuid(DataGridViewTypeHandle.GetTypeHandle())))
			{
				// The flag passed here is the result of comparing enabled, taken as 0 or 1, with
				// an embedded number; it is not enabled itself.
				SingletonHolder068.Invoke(DataGridViewCaster.CastToDataGridView(control), (enabled ? 1 : 0) == EmbeddedDataReader.ReadInt32(71388));
			}
			else if (InstanceHolder066.Invoke(ControlsAccessor.Invoke(control)) == 0)
			{
				// Contains compares Type values for equality, so a subclass of one of these four
				// types does not match and is left unchanged.
				Type[] array = TypeArrayFactory.CreateTypeArray(EmbeddedDataReader.ReadInt32(71392));
				array[EmbeddedDataReader.ReadInt32(71396)] = Sentinel054.FromGuid(TextBoxTypeHandle.GetTypeHandle());
				array[EmbeddedDataReader.ReadInt32(71400)] = Sentinel054.FromGuid(ComboBoxTypeHandle.GetTypeHandle());
				array[EmbeddedDataReader.ReadInt32(71404)] = Sentinel054.FromGuid(CheckBoxTypeHandle.GetTypeHandle());
				array[EmbeddedDataReader.ReadInt32(71408)] = Sentinel054.FromGuid(DateTimePickerTypeHandleProvider.GetTypeHandle());
				if (array.Contains(QueueRegistry.Invoke(control)))
				{
					if (StaticHolder46.Call(QueueRegistry.Invoke(control), Sentinel054.FromGuid(TextBoxTypeHandle.GetTypeHandle())))
					{
						// Text boxes take enabled as given and return early, so they never reach
						// the flag comparison below, which only the other three types reach.
						Quilt.Invoke(TextBoxCast.CastTo(control), enabled);
						return;
					}
					CheckStateSetter.Invoke(control, (enabled ? 1 : 0) == EmbeddedDataReader.ReadInt32(71412));
				}
			}
			else
			{
				IEnumerator enumerator = Slot75.Invoke(ControlsAccessor.Invoke(control));
				try 
				{
					while (ConstantHolder1272.Invoke(enumerator))
					{
						SetControlsEnabled(ControlCast.CastToControl(EnumeratorCurrent.Invoke(enumerator)), enabled);
					}
				}
				finally
				{
					// Disposing the enumerator in finally releases it even when a recursive call
					// throws.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						ComponentDisposer.Invoke(disposable);
					}
				}
			}
		}

		public static bool ValidateControls(Tuple<Control, string>[] controls, bool showMessage = true)
		{
			// The list is new for each call, so the result reflects only the controls passed in.
			List<string> list = TaskSentinel05.Call();
			for (int i = EmbeddedDataReader.ReadInt32(71416); i < (int)ControlTupleArrayLength.GetLength(controls); i += EmbeddedDataReader.ReadInt32(71420))
			{
				Tuple<Control, string> tuple = controls[i];
				// A tuple counts as invalid when a string derived from its control equals the
				// empty string; its message is a stored string joined with a value taken from the
				// same tuple.
				if (StringMatcher.Equals2(Zephyr2.Invoke(InstanceHolder019.Invoke(InstanceHolder232.Invoke(tuple))), ""))
				{
					BeaconProvider.Invoke(list, Aurora.Call(EmbeddedStringReader.ReadString(266814), SingletonHolder0122.Invoke(tuple)));
				}
			}
			// With showMessage false no dialog appears, but the result is still computed from the
			// list count.
			if (showMessage && InstanceHolder0110.Invoke(list) > EmbeddedDataReader.ReadInt32(71424))
			{
				MessageDialogs2.ShowError(ShadowToken.Call(SingletonHolder1176.Call(), InstanceHolder028.Invoke(list)), EmbeddedStringReader.ReadString(59937));
			}
			return InstanceHolder0110.Invoke(list) == EmbeddedDataReader.ReadInt32(71428);
		}

		/// <summary>
		/// Appends to the caller's list without clearing it, so entries already present are joined
		/// into the dialog and included in the count compared for the result.
		/// </summary>
		public static bool ValidateControls(Tuple<Control, string>[] controls, ref List<string> errors, bool showMessage = true)
		{
			for (int i = EmbeddedDataReader.ReadInt32(71432); i < (int)ControlTupleArrayLength.GetLength(controls); i += EmbeddedDataReader.ReadInt32(71436))
			{
				Tuple<Control, string> tuple = controls[i];
				if (StringMatcher.Equals2(Zephyr2.Invoke(InstanceHolder019.Invoke(InstanceHolder232.Invoke(tuple))), ""))
				{
					BeaconProvider.Invoke(errors, Aurora.Call(EmbeddedStringReader.ReadString(266814), SingletonHolder0122.Invoke(tuple)));
				}
			}
			if (showMessage)
			{
				if (InstanceHolder0110.Invoke(errors) > EmbeddedDataReader.ReadInt32(71440))
				{
					MessageDialogs2.ShowError(ShadowToken.Call(SingletonHolder1176.Call(), InstanceHolder028.Invoke(errors)), EmbeddedStringReader.ReadString(59937));
				}
			}
			return InstanceHolder0110.Invoke(errors) == EmbeddedDataReader.ReadInt32(71444);
		}

		/// <summary>
		/// When the check on the control holds, the delegate and an argument array holding the
		/// control go to InstanceHolder0313.Invoke with the control as target, and its object
		/// result is cast to TResult; otherwise transform runs directly on the calling thread.
		/// </summary>
		public static TResult TransformControl<TControl, TResult>(TControl control, Func<TControl, TResult> transform) where TControl : Control
		{
			if (SharedHolder1252.Invoke(control))
			{
				object obj = control;
				Func<TControl, TResult> target = transform;
				object[] array = ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(71448));
				array[EmbeddedDataReader.ReadInt32(71452)] = control;
				return (TResult)InstanceHolder0313.Invoke(obj, target, array);
			}
			return transform(control);
		}

		/// <summary>
		/// Uses the same routing as TransformControl, but discards any result of the routed call.
		/// </summary>
		public static void RunOnControl<TControl>(TControl control, Action<TControl> action) where TControl : Control
		{
			if (SharedHolder1252.Invoke(control))
			{
				object obj = control;
				Action<TControl> target = action;
				object[] array = ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(71456));
				array[EmbeddedDataReader.ReadInt32(71460)] = control;
				InstanceHolder0313.Invoke(obj, target, array);
				return;
			}
			action(control);
		}
	}
}
