using System.Drawing;

namespace BrideTor.Properties
{
	// The images of the pause/resume button and of the grid/browser toggle. The art is missing, so each is a blank (transparent) 16x16 placeholder,
	// made once and shared.
	internal static class Resources
	{
		private static readonly Bitmap resumeImage = Blank();
		private static readonly Bitmap pauseImage = Blank();
		private static readonly Bitmap internetExplorerImage = Blank();
		private static readonly Bitmap gridImage = Blank();

		private static Bitmap Blank()
		{
			Bitmap bitmap = new Bitmap(16, 16);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.Transparent);
			}
			return bitmap;
		}

		internal static Bitmap resume
		{
			get { return resumeImage; }
		}

		internal static Bitmap pause
		{
			get { return pauseImage; }
		}

		internal static Bitmap internet_explorer
		{
			get { return internetExplorerImage; }
		}

		internal static Bitmap grid_16
		{
			get { return gridImage; }
		}
	}
}
