using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorroRia.Controls
{
	/// <summary>
	/// A button that defaultly has an X and closes the form it is on
	/// </summary>
	public class ExitButton : ImageButton
	{
		/// <summary>
		/// Constructs The Button widt nothing else set
		/// </summary>
		public ExitButton() : base()
		{}

		/// <summary>
		/// Creates an instance of <see cref="DorroRia.Controls.ExitButton"/>
		/// </summary>
		/// <param name="initialStateImage">The image to initially set the background state to</param>
		public ExitButton(Image initialStateImage, Image overStateImage, Image downStateImage)
			: base(initialStateImage, overStateImage, downStateImage)
		{ BackgroundImage = ResourceGrabber.GrabEmbeddedImage("DorroRia.Controls.images.exit_button.png"); }

		/// <summary>
		/// Closes the containing form, so the button must be on a form when clicked. base.OnClick
		/// is not called, so Click handlers on this button never run.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{ FindForm().Close(); }
	}
}
