using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace DorroRia.Controls
{
	/// <summary>
	/// A title bar panel that lets the user move the form it is on by dragging it
	/// </summary>
	public class TitleBar : Panel
	{
		#region Fields
		/// <summary>
		/// _clientPoint is the cursor's offset from the form's client origin, taken at mouse down
		/// and kept for the whole drag.
		/// </summary>
		protected Point _clientPoint, _lastLocation;
		protected bool _maximizable = true, _mouseDown, _toggled;
		/// <summary>
		/// Gets or sets whether the bar is marked as maximizable
		/// </summary>
		public bool Maximizable { get { return _maximizable; } set { _maximizable = value; } }
		#endregion

		#region Constructors
		public TitleBar()
		{
			AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
			ResetToggles();
			BackColor = Color.CadetBlue;
		}

		public TitleBar(bool maximizable) : this()
		{ _maximizable = maximizable; }
		#endregion

		#region Overrides
		protected override void OnMouseDown(MouseEventArgs e)
		{
			_mouseDown = true;
			// The offset is taken on press so the form keeps the grabbed point under the cursor
			// instead of jumping.
			GetClientPoint();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Ends the drag, so moves are ignored until the next press.
			ResetToggles();
			base.OnMouseUp(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (_mouseDown)
			{
				// Subtracts the offset in the parent form from the Point
				Point loc = Point.Subtract(System.Windows.Forms.Cursor.Position, new Size(_clientPoint));
				// With the cursor at screen (500,300) and an offset of (40,10), the form goes to
				// (460,290). This placement also assumes the form exists.
				FindForm().Location = loc;
			}

			base.OnMouseMove(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if (_maximizable) ToggleWindowState();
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
				case FormWindowState.Maximized:
				GetClientPoint();
				FindForm().WindowState = FormWindowState.Normal;
				_clientPoint = FindForm().PointToClient(_clientPoint);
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
