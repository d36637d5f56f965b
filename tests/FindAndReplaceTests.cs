/*
 * Clicks all four buttons on the find-and-replace panel under three fillings of its two boxes and
 * records which events fire. Find and FindNext fire only when the find box holds text. Replace and
 * ReplaceAll fire only when the replace box holds text, even if the find box is empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TalvaVan.MyControls;
using Xunit;

public class FindAndReplaceTests
{
	[Fact]
	public void EachButtonRaisesItsEventOnlyWhenTheBoxItChecksHoldsText()
	{
		FindAndReplace Panel = new FindAndReplace();
		List<string> Raised = new List<string>();
		Panel.Find += FindText => Raised.Add("Find " + FindText);
		Panel.FindNext += FindText => Raised.Add("FindNext " + FindText);
		Panel.Replace += (FindText, ReplaceText) => Raised.Add("Replace " + FindText + ">" + ReplaceText);
		Panel.ReplaceAll += (FindText, ReplaceText) => Raised.Add("ReplaceAll " + FindText + ">" + ReplaceText);
		TextBox ReplaceTextBox = (TextBox)Panel.Controls["ReplaceTextBox"];

		// The passes are find only, replace only, then both; each pass clicks every button.
		foreach (string[] Boxes in new[] { new[] { "a", "" }, new[] { "", "b" }, new[] { "a", "b" } })
		{
			Panel.FindTextBox.Text = Boxes[0];
			ReplaceTextBox.Text = Boxes[1];
			foreach (string Name in new[] { "FindButton", "FindNextButton", "ReplaceButton", "ReplaceAllButton" })
			{
				((Button)Panel.Controls[Name]).PerformClick();
			}
		}

		// Pass one raises only the find events and pass two only the replace events, with an empty
		// find text. Pass three raises all four.
		Assert.Equal(new[] { "Find a", "FindNext a", "Replace >b", "ReplaceAll >b",
			"Find a", "FindNext a", "Replace a>b", "ReplaceAll a>b" }, Raised);
	}
}
