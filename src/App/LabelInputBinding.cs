/*
 * Pairs a caption with its label and input controls, plus read-only, hidden and feature flags; the
 * feature flag comes from embedded data at construction.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App
{
	internal sealed class LabelInputBinding
	{
		public LabelInputBinding(string caption, Control labelControl, Control inputControl)
		{
			// Any nonzero stored value enables the feature.
			this.IsFeatureEnabled = (EmbeddedDataReader.ReadInt32(70812) != 0);
			this.Caption = caption;
			this.LabelControl = labelControl;
			this.InputControl = inputControl;
		}

		public string Caption;

		public Control LabelControl;

		public Control InputControl;

		public bool IsReadOnly;

		public bool IsFeatureEnabled;

		public bool IsHidden;
	}

}
