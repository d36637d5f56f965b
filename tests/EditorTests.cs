/*
 * Each test opens an Editor on a temporary file under the tab name "note.txt". They check that the
 * tab caption and dirty flag follow edits, saves and reloads. They also check that find and
 * replace sequences give the expected file text, and that JustGotFocus moves keyboard focus into
 * the inner text box.
 */
using System.IO;
using System.Windows.Forms;
using TalvaVan.MyControls;
using Xunit;

public class EditorTests
{
	private static Editor Open(TabPage Tab, string Text, out string FilePath)
	{
		FilePath = Path.GetTempFileName();
		File.WriteAllText(FilePath, Text);
		Editor Document = new Editor(Tab);
		Document.OpenDocument(FilePath, "note.txt");
		return Document;
	}

	[Fact]
	public void OpenEditSaveAndReloadKeepTheTabAndDirtyFlagInStep()
	{
		TabPage Tab = new TabPage();
		string FilePath;
		Editor Document = Open(Tab, "hello", out FilePath);
		Assert.Equal("note.txt", Tab.Text);
		Assert.False(Document.Dirty);

		// The Editor's first control is its PrivovoTextBox; the test edits through its inner
		// TextBox.
		TextBox Box = ((PrivovoTextBox)Document.Controls[0]).EditorTextBox;
		Assert.Equal(0, Box.SelectionStart);
		Box.AppendText(" world");
		Assert.True(Document.Dirty);
		Assert.Equal("*note.txt", Tab.Text);

		Document.SaveDocument();
		Assert.Equal("hello world", File.ReadAllText(FilePath));
		Assert.False(Document.Dirty);
		Assert.Equal("note.txt", Tab.Text);

		File.WriteAllText(FilePath, "from disk");
		Document.ReloadCurrentDocument();
		Assert.Equal("from disk", Box.Text);
		Assert.Equal(0, Box.SelectionStart);
		Assert.False(Document.Dirty);
	}

	[Fact]
	public void FindSelectsAndReplaceNextReplacesTheSelectedMatch()
	{
		string FilePath;
		// Offsets in "a b a b a": FindNext selects b at 6, the missing search leaves it selected,
		// and ReplaceNext gives "a b a X a". ReplaceFirst then gives "Y b a X a" with the caret at
		// 1. ReplaceNext from 1 finds the a at 4, giving "Y b Z X a".
		Editor Document = Open(new TabPage(), "a b a b a", out FilePath);
		Document.FindFirst("b");
		Document.FindNext("b");
		Document.FindNext("missing");
		Document.ReplaceNext("b", "X");
		Document.ReplaceFirst("a", "Y");
		Document.ReplaceNext("a", "Z");
		Document.ReplaceNext("missing", "?");
		Document.SaveDocument();
		Assert.Equal("Y b Z X a", File.ReadAllText(FilePath));
	}

	[Fact]
	public void JustGotFocusPutsTheKeyboardInTheTextBox()
	{
		Form Host = new Form();
		TextBox Other = new TextBox();
		Editor Document = new Editor(new TabPage());
		Host.Controls.Add(Other);
		Host.Controls.Add(Document);
		// The form must be shown before its controls can take focus. Focusing Other first ensures
		// the assertion measures JustGotFocus.
		Host.Show();
		Other.Focus();
		Document.JustGotFocus();
		Assert.True(((PrivovoTextBox)Document.Controls[0]).EditorTextBox.Focused);
		Host.Close();
	}
}
