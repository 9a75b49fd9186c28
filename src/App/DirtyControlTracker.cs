/*
 * Records which controls on a form the user has changed. TrackForm stores the form, resets the
 * list and calls SetHandlers, which walks the control tree and hooks a change event per control
 * type. Every hooked event ends in OnControlChanged, which adds the control to _dirtyControls
 * once. Refresh marks controls that already hold a value, ClearAll empties the list, and IsDirty
 * turns HasChanges into a ConfirmAbandon prompt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace App
{
	internal sealed class DirtyControlTracker : IDirtyControlTracker
	{
		private Form _form;

		/// <summary>
		/// Holds each control at most once because of the Contains check in OnControlChanged;
		/// TrackForm or the DirtyControls setter replace it.
		/// </summary>
		private List<Control> _dirtyControls;

		public DirtyControlTracker(Form form)
		{
			this.TrackForm(form);
		}

		public event DirtyControlTracker.DirtyHandler DirtyChanged;

		public event DirtyControlTracker.DirtyHandler Cleared;

		public void OnControlChanged(object sender, EventArgs e)
		{
			Control control = (Control)sender;
			// A repeated event from a control already in the list does nothing, so DirtyChanged is
			// raised once per control until ClearAll empties the list.
			if (!this._dirtyControls.Contains(control))
			{
				this._dirtyControls.Add(control);
				if (this.DirtyChanged != null)
				{
					this.DirtyChanged();
				}
			}
		}

		public bool HasChanges
		{
			get
			{
				return this._dirtyControls.Count > EmbeddedDataReader.ReadInt32(71136);
			}
		}

		public List<Control> DirtyControls
		{
			get
			{
				return this._dirtyControls;
			}
			set
			{
				this._dirtyControls = value;
			}
		}

		public void HandleControlChanged(object sender, EventArgs e)
		{
			this.OnControlChanged(sender, e);
		}

		public void TrackForm(Form form)
		{
			this._form = form;
			this.DirtyControls = new List<Control>();
			// SetHandlers subscribes when the embedded value read here is nonzero and unsubscribes
			// when it is zero.
			this.SetHandlers(this._form, EmbeddedDataReader.ReadInt32(71140) != 0);
		}

		public bool IsDirty()
		{
			// The prompt appears only when the form's DialogResult differs from an embedded value
			// and HasChanges is true; in every other case the result is an embedded flag.
			if ((int)this._form.DialogResult != EmbeddedDataReader.ReadInt32(71152))
			{
				if (this.HasChanges)
				{
					return MessageDialogs2.ConfirmAbandon(EmbeddedStringReader.ReadString(266477), EmbeddedStringReader.ReadString(26371));
				}
			}
			return EmbeddedDataReader.ReadInt32(71156) != 0;
		}

		public void ClearAll()
		{
			this._dirtyControls.Clear();
			if (this.Cleared != null)
			{
				this.Cleared();
			}
		}

		public void Refresh(Control control = null)
		{
			if (control == null)
			{
				control = this._form;
			}
			// A checked CheckBox is marked and the method returns; an unchecked one is skipped.
			// Only controls outside the listed types reach the else branch and have their children
			// walked.
			if (control as CheckBox != null)
			{
				if (((CheckBox)control).Checked)
				{
					this.HandleControlChanged(control, EventArgs.Empty);
					return;
				}
			}
			else if (control as CheckedListBox != null)
			{
				if (((CheckedListBox)control).CheckedIndices.Count > EmbeddedDataReader.ReadInt32(71160))
				{
					this.HandleControlChanged(control, EventArgs.Empty);
					return;
				}
			}
			else if (control as TextBox != null || control as ComboBox != null || control as DateTimePicker != null)
			{
				if (control.Text != "")
				{
					this.OnControlChanged(control, EventArgs.Empty);
					return;
				}
			}
			else
			{
				IEnumerator enumerator = control.Controls.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Control child = (Control)enumerator.Current;
						// Recursion reaches nested containers, since each child is tested against
						// the same type checks.
						this.Refresh(child);
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// The DataGridView branch is tested first, so a grid's own child controls are never walked
		/// and only CellValueChanged is hooked on it.
		/// </summary>
		private void SetHandlers(Control control, bool attach)
		{
			if (control as DataGridView != null)
			{
				if (attach)
				{
					((DataGridView)control).CellValueChanged += this.OnControlChanged;
					return;
				}
				((DataGridView)control).CellValueChanged -= this.OnControlChanged;
				return;
			}
			else if (control as CheckBox != null)
			{
				if (attach)
				{
					((CheckBox)control).CheckedChanged += this.HandleControlChanged;
					return;
				}
				((CheckBox)control).CheckedChanged -= this.HandleControlChanged;
				return;
			}
			else if (control as CheckedListBox != null)
			{
				if (attach)
				{
					((CheckedListBox)control).ItemCheck += this.HandleControlChanged;
					return;
				}
				((CheckedListBox)control).ItemCheck -= this.HandleControlChanged;
				return;
			}
			else if (control as NumericUpDown != null)
			{
				if (attach)
				{
					((NumericUpDown)control).ValueChanged += this.OnControlChanged;
					return;
				}
				((NumericUpDown)control).ValueChanged -= this.OnControlChanged;
				return;
			}
			else
			{
				// Only leaf controls get a TextChanged handler, so a container's own text changes
				// are never tracked.
				if (control.Controls.Count == 0)
				{
					if (attach)
					{
						control.TextChanged += new EventHandler(this.OnControlChanged);
						return;
					}
					control.TextChanged -= new EventHandler(this.OnControlChanged);
					return;
				}
				IEnumerator enumerator = control.Controls.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Control child = (Control)enumerator.Current;
						this.SetHandlers(child, attach);
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
		}

		public void MarkDirty(Control control)
		{
			// The embedded value decides whether this call subscribes or unsubscribes the
			// control's subtree.
			this.SetHandlers(control, EmbeddedDataReader.ReadInt32(71144) != 0);
		}

		public void ClearDirty(Control control)
		{
			this.SetHandlers(control, EmbeddedDataReader.ReadInt32(71148) != 0);
		}

		public delegate void DirtyHandler();
	}
}
