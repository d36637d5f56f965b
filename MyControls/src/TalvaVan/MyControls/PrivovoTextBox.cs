using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalvaVan.MyControls
{
	public delegate void TextChangedEventHandler(object sender, System.EventArgs e);

	/// <summary>
	/// The Editor's text box: raises PrivovoTextChanged on every change of its text, and finds and
	/// replaces plain, case-sensitive text.
	/// </summary>
	public class PrivovoTextBox : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.TextBox EditorTextBox;

		public event TextChangedEventHandler PrivovoTextChanged;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PrivovoTextBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public void SetTextInTextBox(string NewText)
		{
			this.EditorTextBox.Text = NewText;
		}
		public void SetFont(string FontName, int FontSize)
		{
			this.EditorTextBox.Font = new System.Drawing.Font(FontName, FontSize);
		}
		public void ScrollToCaret()
		{
			this.EditorTextBox.ScrollToCaret();
		}
		public void FindFirst(string FindText)
		{
			this.FindFrom(0, FindText);
		}
		public void FindNext(string FindText)
		{
			this.FindFrom(this.EditorTextBox.SelectionStart + this.EditorTextBox.SelectionLength, FindText);
		}
		public void ReplaceFirst(string FindText, string ReplaceText)
		{
			this.ReplaceFrom(0, FindText, ReplaceText);
		}
		public void ReplaceNext(string FindText, string ReplaceText)
		{
			// From the start of the selection, so a match that Find has just selected is replaced.
			this.ReplaceFrom(this.EditorTextBox.SelectionStart, FindText, ReplaceText);
		}
		private void FindFrom(int StartIndex, string FindText)
		{
			int Index = this.EditorTextBox.Text.IndexOf(FindText, StartIndex, StringComparison.Ordinal);
			if (Index < 0) return;
			this.EditorTextBox.Select(Index, FindText.Length);
			this.EditorTextBox.ScrollToCaret();
		}
		private void ReplaceFrom(int StartIndex, string FindText, string ReplaceText)
		{
			int Index = this.EditorTextBox.Text.IndexOf(FindText, StartIndex, StringComparison.Ordinal);
			if (Index < 0) return;
			this.EditorTextBox.Text = this.EditorTextBox.Text.Remove(Index, FindText.Length).Insert(Index, ReplaceText);
			this.EditorTextBox.Select(Index + ReplaceText.Length, 0);
			this.EditorTextBox.ScrollToCaret();
		}
		private void EditorTextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (PrivovoTextChanged != null) PrivovoTextChanged(this, e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.EditorTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// EditorTextBox
			// 
			this.EditorTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EditorTextBox.Location = new System.Drawing.Point(0, 0);
			this.EditorTextBox.Multiline = true;
			this.EditorTextBox.Name = "EditorTextBox";
			this.EditorTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.EditorTextBox.Size = new System.Drawing.Size(150, 150);
			this.EditorTextBox.TabIndex = 0;
			this.EditorTextBox.TextChanged += new System.EventHandler(this.EditorTextBox_TextChanged);
			// 
			// PrivovoTextBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.EditorTextBox);
			this.Name = "PrivovoTextBox";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
