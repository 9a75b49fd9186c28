using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
	internal static class ControlExtensions
	{
		private static Color missingDataEntryValueBackColor = Color.FromKnownColor(KnownColor.ControlLight);
		public static Color MissingDataEntryValueBackColor { get => missingDataEntryValueBackColor; set => missingDataEntryValueBackColor = value; }
		public static Color GetDefaultBackColor(this Control control) => MissingDataEntryValueBackColor;

		/// <summary>Gets the back color that a new control of the same type has</summary>
		public static Color GetEffectiveBackColor(this Control control) =>
			((Control)Activator.CreateInstance(control.GetType())).BackColor;

		/// <returns>The <see cref="Control.BackColor"/> of the control after setting it</returns>
		public static Color ApplyBackColor(this Control control) =>
			control.BackColor = StringExtensions.IsNullOrEmpty(control.Text) ? MissingDataEntryValueBackColor : control.GetEffectiveBackColor();

		/// <summary>Shows the wait cursor on the control, lets pending UI messages be processed and runs the given code before restoring the cursor</summary>
		/// <param name="control">The control that shows the wait cursor</param>
		/// <param name="updateUiCode">The code to run while the wait cursor is shown</param>
		public static void RunSuspended(this Control control, Action updateUiCode)
		{
			control.Cursor = Cursors.WaitCursor;
			try {
				Application.DoEvents();
				updateUiCode?.Invoke();
			} finally {
				control.Cursor = Cursors.Default;
			}
		}

		public static string PromptForInput(string message, string label = "Enter a value", string defaultValue = "") =>
			Interaction.InputBox(message, label, defaultValue);

		/// <summary>Checks whether a form / dialog lies on one of the screens</summary>
		/// <param name="form">The form to check</param>
		/// <param name="checkWholeForm">Whether the whole form must lie on a screen, rather than only its top left corner</param>
		/// <returns><see langword="true"/> if the form lies on a screen, otherwise <see langword="false"/></returns>
		public static bool IsVisibleOnAnyScreen(this Form form, bool checkWholeForm = true)
		{
			if (checkWholeForm) {
				var origin = new Rectangle(form.Left, form.Top, form.Width, form.Height);
				return Screen.AllScreens.Any(s => s.Bounds.Contains(origin));
			} else {
				var cursorPosition = new Point(form.Left, form.Top);
				return Screen.AllScreens.Any(s => s.Bounds.Contains(cursorPosition));
			}
		}

		/// <summary>
		///     Toggles the read only state of UI fields (to ensure data integrity).
		/// </summary>
		public static void SetReadOnlyRecursive(this Control control, bool readOnly)
		{
			if (control is DataGridView dataGridView) {
				dataGridView.ReadOnly = readOnly;
			} else if (control.Controls.Count == 0) {
				var types = new[] { typeof(TextBox), typeof(ComboBox), typeof(CheckBox), typeof(DateTimePicker) };
				if (types.Contains(control.GetType())) {
					if (control is TextBox textBox) { // textbox
						textBox.ReadOnly = readOnly;
					} else { // everything else
						control.Enabled = !readOnly;
					}
				}
			} else {
				foreach (Control childControl in control.Controls) {
					childControl.SetReadOnlyRecursive(readOnly);
				}
			}
		}

		/// <summary>Gets ALL the controls nested on the underlying form.</summary>
		/// <param name="control">The form hosting the controls to retrieve</param>
		/// <param name="includeSelf">If <see langword="true"/>, includes the current control (the control on which this function is called upon) in the returned IEnumerable</param>
		public static IEnumerable<Control> GetDescendantControls(this Control control, bool includeSelf)
		{
			var allControls = new List<Control>();
			if (includeSelf) {
				allControls.Add(control);
			}

			if (control.Controls.Count > 0) {
				foreach (Control c in control.Controls) {
					allControls.AddRange(c.GetDescendantControls(true));
				}
			}

			return allControls;
		}

		/// <summary>
		///     Ensure those controls have values (for saving). Report those that don't.
		/// </summary>
		/// <param name="controlsAndMessages">
		///     The list of properties we are validating, contains the control itself and the message that should
		///     be attached to it.
		/// </param>
		/// <param name="additionalInformation">
		///     Any additional information to be displayed in the messagebox.
		/// </param>
		/// <returns>
		///     <see langword="true" /> if validation was successful and all required controls contain a non-empty value; otherwise, <see langword="false" />
		/// </returns>
		public static bool ValidateControls(IEnumerable<Tuple<Control, string>> controlsAndMessages, bool report, IEnumerable<string> additionalInformation, out List<string> unfilledControlsMessages, bool revert = false)
		{
			controlsAndMessages = controlsAndMessages ?? new Tuple<Control, string>[0];
			if (revert) {
				foreach (var control in controlsAndMessages.Select(tuple => tuple.Item1)) {
					control.ApplyBackColor();
				}
			}

			var messagesToDisplay = controlsAndMessages
				.Where(t => string.IsNullOrEmpty(t.Item1?.Text.Trim()))
				.Select(t => "- " + t.Item2);
			unfilledControlsMessages = (additionalInformation ?? Enumerable.Empty<string>()).Union(messagesToDisplay).ToList();

			if (report) {
				if (unfilledControlsMessages.Any()) {
					MessageDialogs.ShowError(string.Join(Environment.NewLine, unfilledControlsMessages), "Records could not be saved");
				}
			}

			return unfilledControlsMessages.Any() == false;
		}

		[Obsolete("See method summary for new method to use.", true)]
		public static bool ValidateControls(Tuple<Control, string>[] controlsAndMessages, bool report = true) =>
			throw new NotSupportedException();

		[Obsolete("See method summary for new method to use.", true)]
		public static bool ValidateControls(Tuple<Control, string>[] controlsAndMessages, ref List<string> unfilledControlsMessages, bool report = true) =>
			throw new NotSupportedException();

		/// <summary>
		///     Runs <paramref name="retrieveCode" /> on the control's thread and returns its result.
		/// </summary>
		public static TResult Transform<TIn, TResult>(this TIn control, Func<TIn, TResult> retrieveCode) where TIn : Control
		{
			if (control.InvokeRequired) {
				return (TResult)control.Invoke(retrieveCode, control);
			}
			return retrieveCode(control);
		}

		/// <summary>
		///     Runs <paramref name="setCode" /> on the control's thread.
		/// </summary>
		/// <typeparam name="TIn"></typeparam>
		/// <param name="control"></param>
		/// <param name="setCode"></param>
		public static void Apply<TIn>(this TIn control, Action<TIn> setCode) where TIn : Control
		{
			if (control.InvokeRequired) {
				control.Invoke(setCode, control);
				return;
			}
			setCode(control);
		}

		public static class ControlEventHandlers
		{
			/// <summary>Enables or disables the sibling controls of the sender according to its checked state</summary>
			public static void HandleControlEvent(object sender, EventArgs e)
			{
				var target = (Control)sender;
				bool isChecked = ((dynamic)target).Checked;
				foreach (var sibling in target.Parent.Controls.Cast<Control>().Where(control => control != target)) {
					sibling.Enabled = isChecked;
				}
			}
		}
	}
}
