using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace DorroRia.Controls
{
	/// <summary>
	/// An easy way to grab embedded resources in an assembly
	/// </summary>
	public class ResourceGrabber
	{
		public const string ListResourcePath = "TalneTo.Resources.Lists.";

		#region Fields
		private Assembly _target;
		/// <summary>
		/// Gets the target assembly for the grabber to search in and stores it
		/// </summary>
		public Assembly TargetAssembly
		{
			get { return _target; }
			// Setting the target rebuilds the name list, so ResourceNames always matches
			// TargetAssembly. A null value throws here; only the constructor falls back to the
			// caller.
			protected set { _target = value; _resourceNames = new List<string>(_target.GetManifestResourceNames()); }
		}

		private List<string> _resourceNames;
		/// <summary>
		/// Gets an enumeration of all of the resource names searchable in the target assembly
		/// </summary>
		public IEnumerable<string> ResourceNames
		{ get { return _resourceNames; } }
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a Resource instance targetting the calling assembly
		/// </summary>
		public ResourceGrabber() : this(Assembly.GetCallingAssembly()) { }

		/// <summary>
		/// Creates a Resource Grabber instance targetting the specified assembwly
		/// </summary>
		/// <param name="targetAssembly">The assembly to target</param>
		public ResourceGrabber(Assembly targetAssembly)
		{
			// A null assembly falls back to the assembly that called this constructor.
			_target = targetAssembly ?? Assembly.GetCallingAssembly();

			// Names are read once here. Lookups need the exact, case-sensitive full name, such as
			// "DorroRia.Controls.images.exit_button.png".
			_resourceNames = new List<string>(_target.GetManifestResourceNames());
		}

		/// <summary>
		/// Creates a Resource instance targetting the assembly containing the specified type
		/// </summary>
		/// <param name="targetMember">The type whose assembly is being targeted</param>
		public ResourceGrabber(Type targetMember) : this(Assembly.GetAssembly(targetMember)) { }
		#endregion

		#region Instanced Methods
		#region Type-Based Methods
		/// <summary>
		/// Grabs the stream of a resource from the current target
		/// </summary>
		/// <param name="itemPath">The resource path/name</param>
		/// <returns>The resource stream</returns>
		public Stream GetResourceStream(string itemPath)
		{ return _target.GetManifestResourceStream(itemPath); }

		/// <summary>
		/// Gets a Bitmap object from the target's specified resource
		/// </summary>
		/// <param name="itemPath">The resource name/path</param>
		/// <returns>A Bitmap object</returns>
		public Bitmap GetEmbeddedImage(string itemPath)
		{ return new Bitmap(GetResourceStream(itemPath)); }

		/// <summary>
		/// Gets an Icon object from the target's specified resource
		/// </summary>
		/// <param name="itemPath">The resource name/path</param>
		/// <returns>An Icon object</returns>
		public Icon GetEmbeddedIcon(string itemPath)
		{ return new Icon(GetResourceStream(itemPath)); }

		/// <summary>
		/// Gets the text inside a stream item (text file)
		/// </summary>
		/// <param name="itemPath">The path to the embedded item</param>
		/// <returns>The text stored there</returns>
		public string ReadEmbeddedFile(string itemPath)
		{ return ReadText(GetResourceStream(itemPath)); }

		/// <summary>
		/// Reads a file assuming a newline seperated list and returns the result
		/// </summary>
		/// <param name="itemPath">The path to the list</param>
		/// <returns>An enumerable string of the items in the list</returns>
		public IEnumerable<string> ReadEmbeddedList(string itemPath)
		{
			// Splits on Environment.NewLine and drops empty entries. On Windows, "a\r\n\r\nb"
			// gives "a" and "b", while a file with only "\n" line endings comes back as one item.
			return ReadEmbeddedFile(itemPath)
				.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
		}
		#endregion

		#region Static Methods
		#region Type-Based Methods
		/// <summary>
		/// Grabs the stream of a resource from the current target
		/// </summary>
		/// <param name="itemPath">The resource path/name</param>
		/// <returns>The resource stream</returns>
		public static Stream GrabResourceStream(string itemPath)
		{ return Assembly.GetCallingAssembly().GetManifestResourceStream(itemPath); }

		/// <summary>
		/// Gets a Bitmap object from the target's specified resource
		/// </summary>
		/// <param name="itemPath">The resource name/path</param>
		/// <returns>A Bitmap object</returns>
		public static Bitmap GrabEmbeddedImage(string itemPath)
		{ return new Bitmap(Assembly.GetCallingAssembly().GetManifestResourceStream(itemPath)); }

		/// <summary>
		/// Gets an Icon object from the target's specified resource
		/// </summary>
		/// <param name="itemPath">The resource name/path</param>
		/// <returns>An Icon object</returns>
		public static Icon GrabEmbeddedIcon(string itemPath)
		{ return new Icon(Assembly.GetCallingAssembly().GetManifestResourceStream(itemPath)); }

		/// <summary>
		/// Gets the text inside a stream item (text file)
		/// </summary>
		/// <param name="itemPath">The path to the embedded item</param>
		/// <returns>The text stored there</returns>
		public static string GrabEmbeddedText(string itemPath)
		{ return ReadText(Assembly.GetCallingAssembly().GetManifestResourceStream(itemPath)); }

		/// <summary>
		/// Reads a file assuming a newline seperated list and returns the result
		/// </summary>
		/// <param name="itemPath">The path to the list</param>
		/// <returns>An enumerable string of the items in the list</returns>
		public static IEnumerable<string> GrabEmbeddedList(string itemPath)
		{
			// GetCallingAssembly is the assembly that called this method, so the list must be
			// embedded there. The split is always on "\r\n", whatever Environment.NewLine is, and
			// empty lines are dropped.
			return ReadText(Assembly.GetCallingAssembly().GetManifestResourceStream(itemPath))
				.Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// The static Grab methods resolve names against the caller's assembly. When ExitButton
		/// calls them, that is this library, so its images must be embedded here.
		/// </summary>
		private static string ReadText(Stream textStream)
		{
			// A missing resource gives a null stream, and this constructor then throws
			// ArgumentNullException. Encoding comes from a byte order mark, else UTF-8.
			using (StreamReader reader = new StreamReader(textStream))
				return reader.ReadToEnd();
		}
		#endregion
		#endregion
		#endregion
	}
}
