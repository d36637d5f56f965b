/*
 * Presents find and replace text boxes with four buttons and turns each button click into an event
 * carrying the current box text. Each click handler tests one box for emptiness and then invokes
 * its event directly, so a host has to attach handlers to every event before the buttons are used.
 * The control does no searching itself; the host decides what each event does to the text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalvaVan.MyControls
{
	/// <summary>
	/// Find and FindNext pass only the search text; the two replace delegates pass the search text
	/// first, then the replacement.
	/// </summary>
	public delegate void FindEventHandler(string FindText);
	public delegate void FindNextEventHandler(string FindText);
	public delegate void ReplaceEventHandler(string FindText, string ReplaceText);
	public delegate void ReplaceAllEventHandler(string FindText, string ReplaceText);

	/// <summary>
	/// Summary description for FindAndReplace.
	/// </summary>
	public class FindAndReplace : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Public, unlike the replacement box, so the host can read or set the search text
		/// directly.
		/// </summary>
		public System.Windows.Forms.TextBox FindTextBox;
		private System.Windows.Forms.TextBox ReplaceTextBox;
		private System.Windows.Forms.Button FindButton;
		private System.Windows.Forms.Button ReplaceButton;
		private System.Windows.Forms.Button FindNextButton;
		private System.Windows.Forms.Button ReplaceAllButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// Each button raises its event with the text box contents, and only when the box it checks
		/// is not empty.
		/// </summary>
		public event FindEventHandler Find;
		/// <summary>
		/// Raised by the Find Again button, while Find is raised by Find First.
		/// </summary>
		public event FindNextEventHandler FindNext;
		public event ReplaceEventHandler Replace;
		public event ReplaceAllEventHandler ReplaceAll;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FindAndReplace()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not when called from a
			// finalizer.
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
			this.label1 = new System.Windows.Forms.Label();
			this.FindTextBox = new System.Windows.Forms.TextBox();
			this.ReplaceTextBox = new System.Windows.Forms.TextBox();
			this.FindButton = new System.Windows.Forms.Button();
			this.ReplaceButton = new System.Windows.Forms.Button();
			this.FindNextButton = new System.Windows.Forms.Button();
			this.ReplaceAllButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(24, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 20);
			this.label1.Text = "Find:";
			// 
			// FindTextBox
			// 
			this.FindTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.FindTextBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.FindTextBox.Location = new System.Drawing.Point(56, 1);
			this.FindTextBox.Name = "FindTextBox";
			this.FindTextBox.Size = new System.Drawing.Size(182, 19);
			this.FindTextBox.TabIndex = 1;
			// 
			// ReplaceTextBox
			// 
			this.ReplaceTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ReplaceTextBox.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.ReplaceTextBox.Location = new System.Drawing.Point(56, 23);
			this.ReplaceTextBox.Name = "ReplaceTextBox";
			this.ReplaceTextBox.Size = new System.Drawing.Size(182, 19);
			this.ReplaceTextBox.TabIndex = 3;
			// 
			// FindButton
			// 
			this.FindButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.FindButton.Location = new System.Drawing.Point(1, 44);
			this.FindButton.Name = "FindButton";
			this.FindButton.Size = new System.Drawing.Size(59, 18);
			this.FindButton.TabIndex = 4;
			this.FindButton.Text = "Find First";
			this.FindButton.Click += new System.EventHandler(this.FindButton_Click);
			// 
			// ReplaceButton
			// 
			this.ReplaceButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.ReplaceButton.Location = new System.Drawing.Point(122, 44);
			this.ReplaceButton.Name = "ReplaceButton";
			this.ReplaceButton.Size = new System.Drawing.Size(56, 18);
			this.ReplaceButton.TabIndex = 6;
			this.ReplaceButton.Text = "Replace";
			this.ReplaceButton.Click += new System.EventHandler(this.ReplaceButton_Click);
			// 
			// FindNextButton
			// 
			this.FindNextButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.FindNextButton.Location = new System.Drawing.Point(61, 44);
			this.FindNextButton.Name = "FindNextButton";
			this.FindNextButton.Size = new System.Drawing.Size(59, 18);
			this.FindNextButton.TabIndex = 5;
			this.FindNextButton.Text = "Find Again";
			this.FindNextButton.Click += new System.EventHandler(this.FindNextButton_Click);
			// 
			// ReplaceAllButton
			// 
			this.ReplaceAllButton.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.ReplaceAllButton.Location = new System.Drawing.Point(179, 44);
			this.ReplaceAllButton.Name = "ReplaceAllButton";
			this.ReplaceAllButton.Size = new System.Drawing.Size(59, 18);
			this.ReplaceAllButton.TabIndex = 7;
			this.ReplaceAllButton.Text = "Replace All";
			this.ReplaceAllButton.Click += new System.EventHandler(this.ReplaceAllButton_Click);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(6, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 20);
			this.label2.Text = "Replace:";
			// 
			// FindAndReplace
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ReplaceAllButton);
			this.Controls.Add(this.FindNextButton);
			this.Controls.Add(this.ReplaceButton);
			this.Controls.Add(this.FindButton);
			this.Controls.Add(this.ReplaceTextBox);
			this.Controls.Add(this.FindTextBox);
			this.Controls.Add(this.label1);
			this.Name = "FindAndReplace";
			this.Size = new System.Drawing.Size(240, 63);
			this.ResumeLayout(false);

		}
		#endregion

		private void FindButton_Click(object sender, System.EventArgs e)
		{
			// Find First and Find Again do nothing while the search box is empty.
			if (FindTextBox.Text != "") Find(FindTextBox.Text);
		}

		private void FindNextButton_Click(object sender, System.EventArgs e)
		{
			if (FindTextBox.Text != "") FindNext(FindTextBox.Text);
		}

		private void ReplaceButton_Click(object sender, System.EventArgs e)
		{
			// Only the replacement box is checked here, so an empty replacement raises nothing,
			// while the find text is passed on as it stands.
			if (ReplaceTextBox.Text != "") Replace(FindTextBox.Text, ReplaceTextBox.Text);
		}

		private void ReplaceAllButton_Click(object sender, System.EventArgs e)
		{
			if (ReplaceTextBox.Text != "") ReplaceAll(FindTextBox.Text, ReplaceTextBox.Text);
		}
	}
}
