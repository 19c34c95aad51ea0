using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DorroRia.Controls.Tests
{
	/// <summary>
	/// Shows controls on a real borderless form and drives them as the user's input would
	/// </summary>
	static class Ui
	{
		/// <summary>
		/// Shows a borderless form at (100,100) holding the given controls
		/// </summary>
		public static Form Show(params Control[] controls)
		{
			Form form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), Size = new Size(300, 200) };
			form.Controls.AddRange(controls);
			form.Show();
			Pump();
			return form;
		}

		/// <summary>
		/// Lets the window manager answer a state change
		/// </summary>
		public static void Pump()
		{
			for (int i = 0; i < 15; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Calls a protected handler, such as OnMouseDown, then pumps
		/// </summary>
		public static void Raise(Control control, string handler, EventArgs e = null)
		{
			control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(control, new object[] { e ?? new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
			Pump();
		}
	}
}
