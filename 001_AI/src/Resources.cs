/*
 * Holds one shared 16×16, 8-bit ImageList for tree views; InitializeImageList must run before use,
 * and it places the unchecked image at index 0 and the checked image at index 1.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AI
{
	public static class Resources
	{
		public static ImageList TreeViewImageList;

		public static void InitializeImageList()
		{
			TreeViewImageList = new ImageList
			{
				ColorDepth = ColorDepth.Depth8Bit,
				ImageSize = new Size(16, 16)
			};

			TreeViewImageList.Images.Add(Properties.Resources.UnChecked);
			TreeViewImageList.Images.Add(Properties.Resources.Checked);
		}
	}
}
