/*
 * Checks that TitleBar and TitleBarLabel move their form while pressed, toggle maximize on
 * double-click when allowed, and that dragging the label near the screen top maximizes once per
 * press. The real cursor is moved through Cursor.Position before each handler is raised, so the
 * results depend on screen coordinates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DorroRia.Controls.Tests
{
	public class TitleBarTests
	{
		/// <summary>
		/// Presses at (40,10) in the form, then moves the cursor to screen (500,300)
		/// </summary>
		static void Drag(Control bar, Form form)
		{
			// Ui.Show places the borderless form at (100,100), so this presses at screen (140,110)
			// with a grab offset of (40,10).
			Cursor.Position = form.PointToScreen(new Point(40, 10));
			Ui.Raise(bar, "OnMouseDown");
			MoveTo(bar, 500, 300);
		}

		static void MoveTo(Control bar, int x, int y)
		{
			Cursor.Position = new Point(x, y);
			Ui.Raise(bar, "OnMouseMove");
		}

		/// <summary>
		/// A drag keeps the grab offset, and after release a move leaves the form where it is
		/// </summary>
		static void AssertDragsItsForm(Control bar)
		{
			using (Form form = Ui.Show(bar))
			{
				Drag(bar, form);
				// The cursor at (500,300) minus the offset (40,10) gives (460,290).
				Assert.Equal(new Point(460, 290), form.Location);
				Ui.Raise(bar, "OnMouseUp");
				// After release, a move no longer drags the form.
				MoveTo(bar, 600, 400);
				Assert.Equal(new Point(460, 290), form.Location);
			}
		}

		[Fact]
		public void TitleBarDragsItsForm()
		{ AssertDragsItsForm(new TitleBar { Dock = DockStyle.Top }); }

		[Fact]
		public void TitleBarLabelDragsItsForm()
		{ AssertDragsItsForm(new TitleBarLabel()); }

		[Fact]
		public void TitleBarDoubleClickTogglesWhenMaximizable()
		{
			TitleBar bar = new TitleBar(), fixedBar = new TitleBar(false) { Top = 50 };
			using (Form form = Ui.Show(bar, fixedBar))
			{
				// The bar built with false ignores the double-click.
				Ui.Raise(fixedBar, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(FormWindowState.Normal, form.WindowState);
				Ui.Raise(bar, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(FormWindowState.Maximized, form.WindowState);
				Ui.Raise(bar, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(FormWindowState.Normal, form.WindowState);
			}
		}

		[Fact]
		public void TitleBarLabelDragToTopTogglesOncePerPress()
		{
			TitleBarLabel label = new TitleBarLabel();
			using (Form form = Ui.Show(label))
			{
				Drag(label, form);
				// Reaching y = 25 maximizes, and moving higher within the same press does not
				// toggle again.
				MoveTo(label, 500, 25);
				Assert.Equal(FormWindowState.Maximized, form.WindowState);
				MoveTo(label, 500, 15);
				Assert.Equal(FormWindowState.Maximized, form.WindowState);
				// Moving on while maximized leaves where the form restores to
				MoveTo(label, 600, 200);
				// The restore location stays where the drag left the form before it was maximized.
				Assert.Equal(new Point(460, 290), form.RestoreBounds.Location);
				Ui.Raise(label, "OnMouseUp");
				// A new press lets the next move to the top toggle the form back to Normal.
				Ui.Raise(label, "OnMouseDown");
				MoveTo(label, 500, 15);
				Assert.Equal(FormWindowState.Normal, form.WindowState);
			}
		}

		[Fact]
		public void TitleBarLabelDoubleClickTogglesOnlyWhenMaximizable()
		{
			TitleBarLabel label = new TitleBarLabel();
			using (Form form = Ui.Show(label))
			{
				// A new label does not toggle until Maximizable is set.
				Ui.Raise(label, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(FormWindowState.Normal, form.WindowState);
				label.Maximizable = true;
				Ui.Raise(label, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(FormWindowState.Maximized, form.WindowState);
				Ui.Raise(label, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(FormWindowState.Normal, form.WindowState);
			}
		}
	}
}
