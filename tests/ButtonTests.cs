/*
 * Checks the image buttons by showing each on a real form through Ui, raising its protected mouse
 * handlers or clicking it, and then asserting on the shown BackgroundImage or on the form's
 * WindowState.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DorroRia.Controls.Tests
{
	public class ButtonTests
	{
		/// <summary>
		/// The three bitmaps are separate objects of one size, so only the reference check of
		/// Assert.Same tells which state image is showing.
		/// </summary>
		Image idle = new Bitmap(5, 5), over = new Bitmap(5, 5), down = new Bitmap(5, 5);

		[Fact]
		public void ImageButtonFollowsTheMouse()
		{
			ImageButton button = new ImageButton(idle, over, down);
			using (Ui.Show(button))
			{
				Assert.Same(idle, button.BackgroundImage);
				Ui.Raise(button, "OnMouseEnter");
				Assert.Same(over, button.BackgroundImage);
				Ui.Raise(button, "OnMouseDown");
				Assert.Same(down, button.BackgroundImage);
				Ui.Raise(button, "OnMouseUp");
				Assert.Same(idle, button.BackgroundImage);
				// Entering and then leaving without a press must fall back to the idle image.
				Ui.Raise(button, "OnMouseEnter");
				Ui.Raise(button, "OnMouseLeave");
				Assert.Same(idle, button.BackgroundImage);
			}
		}

		[Fact]
		public void ImageButtonWithoutImagesKeepsItsBackground()
		{
			// Built with no state images and with the background set directly, so every handler
			// must leave that background untouched.
			ImageButton button = new ImageButton { BackgroundImage = idle };
			using (Ui.Show(button))
			{
				foreach (string handler in new[] { "OnMouseEnter", "OnMouseDown", "OnMouseUp", "OnMouseLeave" })
				{
					Ui.Raise(button, handler);
					Assert.Same(idle, button.BackgroundImage);
				}
			}
		}

		[Fact]
		public void ExitButtonClosesItsForm()
		{
			ExitButton button = new ExitButton(idle, over, down);
			// The passed idle image is not what shows; the button starts with a 20x20 image, the
			// size of the exit_button.png resource checked in ResourceGrabberTests.
			Assert.NotSame(idle, button.BackgroundImage);
			Assert.Equal(new Size(20, 20), button.BackgroundImage.Size);
			Form form = Ui.Show(button);
			bool closed = false;
			form.FormClosed += (s, e) => closed = true;
			button.PerformClick();
			Assert.True(closed);
		}

		[Fact]
		public void MinimizeButtonMinimizesItsForm()
		{
			MinimizeButton button = new MinimizeButton(idle, over, down);
			Assert.NotSame(idle, button.BackgroundImage);
			Assert.Equal(new Size(20, 20), button.BackgroundImage.Size);
			using (Form form = Ui.Show(button))
			{
				button.PerformClick();
				// Pump gives the window manager time to apply the state change before WindowState
				// is read.
				Ui.Pump();
				Assert.Equal(FormWindowState.Minimized, form.WindowState);
			}
		}

		[Fact]
		public void MaximizeButtonTogglesAndRestores()
		{
			MaximizeButton button = new MaximizeButton();
			using (Form form = Ui.Show(button))
			{
				button.PerformClick();
				Ui.Pump();
				Assert.Equal(FormWindowState.Maximized, form.WindowState);
				button.PerformClick();
				Ui.Pump();
				Assert.Equal(FormWindowState.Normal, form.WindowState);
				// Clicking while minimized restores the form to Normal rather than maximizing it.
				form.WindowState = FormWindowState.Minimized;
				Ui.Pump();
				button.PerformClick();
				Ui.Pump();
				Assert.Equal(FormWindowState.Normal, form.WindowState);
			}
		}
	}
}
