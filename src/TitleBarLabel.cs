using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace DorroRia.Controls
{
	/// <summary>
	/// A title label that lets the user drag the form it is on and toggle it between maximized and normal state
	/// </summary>
	public class TitleBarLabel : Label
	{
		#region Fields
		public Point _clientPoint, _lastLocation;
		protected bool _mouseDown, _toggled;
		private TitleBar _parentBar;
		bool _maximizable;
		/// <summary>
		/// Gets or sets whether double clicking the control changes between max or normal state
		/// </summary>
		public bool Maximizable { get { return _maximizable; } set { _maximizable = value; } }
		#endregion

		#region Constructors
		public TitleBarLabel()
		{
			ResetToggles();
			ForeColor = Color.White;
		}
		#endregion

		protected override void OnParentChanged(EventArgs e)
		{
			// Null whenever the parent is not a TitleBar.
			_parentBar = Parent as TitleBar;
			base.OnParentChanged(e);
		}

		#region Overrides
		protected override void OnMouseDown(MouseEventArgs e)
		{
			_mouseDown = true;
			GetClientPoint();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Also clears _toggled, so the next drag can toggle the window state again.
			ResetToggles();
			base.OnMouseUp(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (_mouseDown)
			{
				// Subtracts the offset in the parent form from the Point
				Point loc = Point.Subtract(System.Windows.Forms.Cursor.Position, new Size(_clientPoint));
				// Dragging the form's top within 20 px of the screen's top edge toggles the state
				// once per press. On a screen with Bounds.Y 0, loc.Y 15 toggles. _toggled blocks
				// repeats until mouse up.
				if (loc.Y < Screen.FromControl(this).Bounds.Y + 20 && !_toggled)
				{
					ToggleWindowState();
					_toggled = true;
				}
				else if (FindForm().WindowState != FormWindowState.Maximized)
				{
					// The cursor minus the offset taken at mouse down.
					FindForm().Location = loc;
				}
			}

			base.OnMouseMove(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			// Toggles only when Maximizable is set, which defaults to false here, unlike TitleBar.
			// The drag-to-top toggle does not check it.
			if (_maximizable)
			{
				ToggleWindowState();
			}

			base.OnDoubleClick(e);
		}
		#endregion
		
		#region Member Methods
		/// <summary>
		/// Changes between maximized and normal forms
		/// </summary>
		private void ToggleWindowState()
		{
			switch (FindForm().WindowState)
			{
				// Restoring retakes _clientPoint, the cursor's offset in the maximized form, which the
				// ongoing drag in OnMouseMove then uses to place the restored form under the cursor.
				case FormWindowState.Maximized:
				GetClientPoint();
				FindForm().WindowState = FormWindowState.Normal;
				break;

				case FormWindowState.Normal:
				FindForm().WindowState = FormWindowState.Maximized;
				break;
			}
		}

		private void ResetToggles()
		{ _toggled = _mouseDown = false; }

		private void GetClientPoint()
		{ _clientPoint = FindForm().PointToClient(Cursor.Position); }
		#endregion
	}
}
