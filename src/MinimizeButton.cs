using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorroRia.Controls
{
	/// <summary>
	/// A button that parents the form it is on to the minimized (but not system tray; restore at will) state
	/// </summary>
	public class MinimizeButton : ImageButton
	{
		/// <summary>
		/// Constructs The Button widt nothing else set
		/// </summary>
		public MinimizeButton() : base()
		{}

		/// <summary>
		/// Creates an instance of <see cref="DorroRia.Controls.MinimizeButton"/>
		/// </summary>
		/// <param name="initialStateImage">The image to initially set the background state to</param>
		public MinimizeButton(Image initialStateImage, Image overStateImage, Image downStateImage)
			: base(initialStateImage, overStateImage, downStateImage)
		{ BackgroundImage = ResourceGrabber.GrabEmbeddedImage("DorroRia.Controls.images.minimize_button.png"); }

		#region Overrides
		/// <summary>
		/// Minimizes the containing form, which must exist when clicked. base.OnClick is not
		/// called, so Click handlers on this button do not run.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{ FindForm().WindowState = FormWindowState.Minimized; }
		#endregion
	}
}
