/*
 * Checks which assembly ResourceGrabber reads and what its instance and static readers return,
 * using a text list and an icon embedded in this test assembly and the two PNGs of the controls
 * assembly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Xunit;

namespace DorroRia.Controls.Tests
{
	public class ResourceGrabberTests
	{
		const string List = "DorroRia.Controls.Tests.data.list.txt", Icon = "DorroRia.Controls.Tests.data.icon.ico";
		/// <summary>
		/// Icon sorts before List, so this array matches the OrderBy results it is compared with.
		/// </summary>
		static readonly string[] Names = { Icon, List };

		[Fact]
		public void TargetsTheGivenOrCallingAssembly()
		{
			Assert.Equal(new[] { "DorroRia.Controls.images.exit_button.png", "DorroRia.Controls.images.minimize_button.png" },
				new ResourceGrabber(typeof(ExitButton)).ResourceNames.OrderBy(n => n));
			Assert.Equal(Names, new ResourceGrabber(typeof(ResourceGrabberTests).Assembly).ResourceNames.OrderBy(n => n));
			// Both no argument and a null Assembly fall back to the calling assembly, which here
			// is the tests.
			Assert.Equal(Names, new ResourceGrabber().ResourceNames.OrderBy(n => n));
			Assert.Equal(Names, new ResourceGrabber((Assembly)null).ResourceNames.OrderBy(n => n));
		}

		[Fact]
		public void InstanceReadsItsTarget()
		{
			ResourceGrabber grabber = new ResourceGrabber();
			// The list text checked below is 5 + 2 + 2 + 4 + 2 = 15 bytes.
			Assert.Equal(15, grabber.GetResourceStream(List).Length);
			Assert.Equal(new Size(20, 20), new ResourceGrabber(typeof(ExitButton)).GetEmbeddedImage("DorroRia.Controls.images.exit_button.png").Size);
			Assert.Equal(new Size(16, 16), grabber.GetEmbeddedIcon(Icon).Size);
			Assert.Equal("alpha\r\n\r\nbeta\r\n", grabber.ReadEmbeddedFile(List));
			// Split on Environment.NewLine, so here "\n" leaves the "\r"s in place.
			Assert.Equal(Environment.NewLine == "\r\n" ? new[] { "alpha", "beta" } : new[] { "alpha\r", "\r", "beta\r" },
				grabber.ReadEmbeddedList(List));
		}

		[Fact]
		public void StaticReadsTheCallingAssembly()
		{
			Assert.Equal(15, ResourceGrabber.GrabResourceStream(List).Length);
			// The static readers look in the calling assembly, so a name from the controls
			// assembly gives null instead of throwing.
			Assert.Null(ResourceGrabber.GrabResourceStream("DorroRia.Controls.images.exit_button.png"));
			Assert.Equal(new Size(16, 16), ResourceGrabber.GrabEmbeddedIcon(Icon).Size);
			Assert.Equal(new Size(16, 16), ResourceGrabber.GrabEmbeddedImage(Icon).Size);
			Assert.Equal("alpha\r\n\r\nbeta\r\n", ResourceGrabber.GrabEmbeddedText(List));
			// Unlike the instance list above, this expectation holds on every platform, and the
			// blank line is dropped.
			Assert.Equal(new[] { "alpha", "beta" }, ResourceGrabber.GrabEmbeddedList(List));
			// A missing name makes the text reader throw, though the stream reader returns null
			// for one.
			Assert.Throws<ArgumentNullException>(() => ResourceGrabber.GrabEmbeddedText("missing.txt"));
		}
	}
}
