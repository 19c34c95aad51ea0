using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorroRia.Controls
{
	/// <summary>
	/// A Button that parent the form it is on to the max or restored sizes
	/// </summary>
	public class MaximizeButton : ImageButton
	{
		#region Constructors
		/// <summary>
		/// Constructs The Button widt nothing else set
		/// </summary>
		public MaximizeButton() : base()
		{ }

		/// <summary>
		/// Creates an instance of <see cref="DorroRia.Controls.MaximizeButton"/>
		/// </summary>
		/// <param name="initialStateImage">The image to initially set the background state to</param>
		public MaximizeButton(Image initialStateImage, Image overStateImage, Image downStateImage)
			: base(initialStateImage, overStateImage, downStateImage)
		{ }
		#endregion

		#region Overrides
		/// <summary>
		/// Any state other than Normal, including Minimized, goes to Normal. The button must be on
		/// a form. base.OnClick is not called, so Click handlers never run.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (FindForm().WindowState == FormWindowState.Normal)
			{ FindForm().WindowState = FormWindowState.Maximized; }
			else
			{ FindForm().WindowState = FormWindowState.Normal; }
		}
		#endregion
	}
}
