/*
 * Both tests use temporary files as the settings file. The first checks most-recent-first order
 * without duplicates and that a fresh instance reads the order back. The second checks that
 * VerifyAsFileList and Clear rewrite the file.
 */
using System;
using System.IO;
using Xunit;

public class FileArrayListTests
{
	[Fact]
	public void AddPutsTheNewestFirstOnceAndANewListReadsItBack()
	{
		string Settings = Path.GetTempFileName();
		FileArrayList Recent = new FileArrayList(Settings);
		Recent.Add("a.txt");
		Recent.Add("b.txt");
		// Re-adding a.txt moves it to the front rather than adding a second entry, giving a.txt,
		// b.txt.
		Recent.Add("a.txt");

		FileArrayList Reread = new FileArrayList(Settings);
		Assert.Equal(new object[] { "a.txt", "b.txt" }, Reread._FileList.ToArray());
		Assert.Equal("b.txt", Reread.GetFileNameByIndex(1));
		Assert.Throws<ArgumentOutOfRangeException>(() => Reread.GetFileNameByIndex(2));
	}

	[Fact]
	public void VerifyDropsMissingFilesAndClearEmptiesTheSettingsFile()
	{
		string Settings = Path.GetTempFileName();
		string Kept = Path.GetTempFileName();
		FileArrayList Recent = new FileArrayList(Settings);
		Recent.Add(Kept);
		// This path names a file that is never created, so verification drops it.
		Recent.Add(Kept + ".gone");

		Recent.VerifyAsFileList();
		Assert.Equal(new[] { Kept }, File.ReadAllLines(Settings));

		Recent.Clear();
		Assert.Equal(0, Recent.Count);
		Assert.Equal("", File.ReadAllText(Settings));
	}
}
