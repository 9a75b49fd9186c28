/*
 * Describes tracking of edited Windows Forms controls: a form is registered, single controls are
 * marked or cleared, and pending changes queried or reset.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
	internal interface IDirtyControlTracker
	{
		List<Control> DirtyControls
		{
			get;
			set;
		}

		bool HasChanges
		{
			get;
		}

		void TrackForm(Form form);

		void MarkDirty(Control control);

		void ClearDirty(Control control);

		bool IsDirty();

		void ClearAll();

		void Refresh(Control control = null);
	}
}
