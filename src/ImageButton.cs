/*
 * Flat, hand-cursor button whose background swaps among three optional state images as the mouse
 * enters, leaves, presses and releases. Only the three-image constructor sets a background, and
 * each mouse override keeps the current image when its state image is null.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DorroRia.Controls
{
	/// <summary>
	/// A Button with symple style defaults and image background config
	/// </summary>
    public class ImageButton : Button
	{
		#region Fields
		/// <summary>
		/// All three stay null after the parameterless constructor, so hovering and clicking then
		/// never change the background.
		/// </summary>
		public Image InitialStateImage { get; set; }
		public Image OverStateImage { get; set; }
		public Image DownStateImage { get; set; }
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an instance of <see cref="DorroRia.Controls.ImageButton"/>
		/// </summary>
		public ImageButton()
			: base()
		{
			Size = new Size(20, 20);
			Text = "";
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.MouseOverBackColor = Color.Transparent;
			Cursor = Cursors.Hand;
		}

		/// <summary>
		/// Creates an instance of <see cref="DorroRia.Controls.ImageButton"/>
		/// </summary>
		public ImageButton(Image initialStateImage, Image overStateImage, Image downStateImage)
			: base()
		{
			InitialStateImage = initialStateImage;
			OverStateImage = overStateImage;
			DownStateImage = downStateImage;
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderSize = 0;
			Cursor = Cursors.Hand;
			BackgroundImageLayout = ImageLayout.Stretch;

			// Shows the initial state before any mouse event; a subclass constructor may still
			// replace it.
			BackgroundImage = InitialStateImage;
		}
		#endregion

		#region Overrides for Button State Images ;)
		protected override void OnMouseEnter(EventArgs e)
		{
			if (OverStateImage != null)
				BackgroundImage = OverStateImage;

			// The base call comes after the swap, so MouseEnter handlers already see the new
			// background.
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if (InitialStateImage != null)
				BackgroundImage = InitialStateImage;

			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (DownStateImage != null)
				BackgroundImage = DownStateImage;

			base.OnMouseDown(e);
		}

		/// <summary>
		/// Release restores the initial image rather than the over image, even while the cursor
		/// stays on the button.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (InitialStateImage != null)
				BackgroundImage = InitialStateImage;

			base.OnMouseUp(e);
		}
		#endregion
    }
}
