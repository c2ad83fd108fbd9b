using System.Drawing;

namespace LivestreamAddin.Properties
{
	/// <summary>
	/// The add-in's images. The artwork is not in the project: each is a blank placeholder of
	/// the right size, made anew on each get because the form disposes the one it shows.
	/// </summary>
	internal class Resources
	{
		internal static Bitmap _16x16_Livestream
		{
			get { return new Bitmap(16, 16); }
		}

		internal static Bitmap Vert_Livestream
		{
			get { return new Bitmap(56, 237); }
		}

		internal static Bitmap livestream_icon
		{
			get { return new Bitmap(32, 32); }
		}
	}
}
