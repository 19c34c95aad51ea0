using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorroRia.Controls.Example
{
	/// <summary>
	/// Shows the controls on a borderless form
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Form form = new Form { FormBorderStyle = FormBorderStyle.None, Size = new Size(400, 300) };
			TitleBar bar = new TitleBar { Dock = DockStyle.Top, Height = 20 };
			// Null state images keep the embedded image the constructor shows. The last one added docks
			// outermost, so the exit button ends up at the right.
			bar.Controls.Add(new MinimizeButton(null, null, null) { Size = new Size(20, 20), Dock = DockStyle.Right });
			bar.Controls.Add(new MaximizeButton { Size = new Size(20, 20), Dock = DockStyle.Right });
			bar.Controls.Add(new ExitButton(null, null, null) { Size = new Size(20, 20), Dock = DockStyle.Right });
			bar.Controls.Add(new TitleBarLabel { Text = "DorroRia.Controls", Maximizable = true, AutoSize = true, Location = new Point(4, 3) });
			form.Controls.Add(bar);
			Application.Run(form);
		}
	}
}
