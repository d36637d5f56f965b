/*
 * Finds every public static Bitmap property of Images by reflection and checks the count. Names
 * ending in 64 must be 64 pixels square and all others 32.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using TalvaVan.Resources;
using Xunit;

public class ImagesTests
{
	[Fact]
	public void EveryIconIsABitmapOfTheSizeInItsName()
	{
		PropertyInfo[] Icons = typeof(Images).GetProperties(BindingFlags.Public | BindingFlags.Static)
			.Where(Property => Property.PropertyType == typeof(Bitmap)).ToArray();
		Assert.Equal(24, Icons.Length);
		foreach (PropertyInfo Icon in Icons)
		{
			int Size = Icon.Name.EndsWith("64") ? 64 : 32;
			Assert.Equal(new Size(Size, Size), ((Bitmap)Icon.GetValue(null)).Size);
		}
	}
}
