/*
 * Wraps a PrivovoTextBox in a user control that edits one text file shown on a given tab page,
 * keeping the tab caption in step with the file name and an unsaved-changes flag. Open, reload and
 * save read or write the whole file at FilePath and clear the flag, while the inner box's change
 * event sets it and adds an asterisk to the caption. Find, replace, font and wrap calls pass
 * straight through to the inner box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace TalvaVan.MyControls
{
	/// <summary>
	/// Summary description for Editor.
	/// </summary>
	public class Editor : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TabPage _MyTab;
		private string _FileName = "[NewFile]";
		private string _FilePath = "";
		/// <summary>
		/// Set only by the change handler, and cleared by every open, reload or save.
		/// </summary>
		private bool _Dirty;
		private PrivovoTextBox privovoTextBox1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public string FileName
		{
			get {return _FileName;}
			set
			{
				_FileName = value;
				// Renaming rewrites the caption at once, which drops any asterisk even while the
				// editor stays dirty.
				_MyTab.Text = value;
			}
		}
		public string FilePath
		{
			get {return _FilePath;}
			set {_FilePath = value;}
		}
		public bool Dirty 
		{
			get {return _Dirty;}
		}
		public Editor(TabPage MyTab)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_MyTab = MyTab;
			// The caption stays blank until a file is opened or FileName is set.
			_MyTab.Text = "   ";
		}
		public void JustGotFocus()
		{
			privovoTextBox1.Focus();
		}
		public void OpenDocument(string OpenFilePath, string OpenFileName)
		{
			this.FileName   = OpenFileName;
			this.FilePath   = OpenFilePath;
			_MyTab.Text     = FileName;

			// If the file cannot be read, the exception leaves FileName, FilePath and the caption
			// already changed.
			TextReader sr   = new StreamReader(FilePath);
			privovoTextBox1.SetTextInTextBox(sr.ReadToEnd());
			sr.Close();
			
			this.privovoTextBox1.EditorTextBox.SelectionStart  = 0;
			this.privovoTextBox1.EditorTextBox.SelectionLength = 0;
			
			sr              = null;

			_MyTab.Text     = FileName;
			// Clearing the flag after the text is set means any change event raised by the load
			// still leaves the editor clean.
			_Dirty          = false;
		}
		public void ReloadCurrentDocument()
		{
			_MyTab.Text                     = FileName;
			
			TextReader sr                   = new StreamReader(FilePath);
			this.privovoTextBox1.EditorTextBox.Text = sr.ReadToEnd();
			sr.Close();

			this.privovoTextBox1.EditorTextBox.SelectionStart  = 0;
			this.privovoTextBox1.EditorTextBox.SelectionLength = 0;
			
			sr                              = null;

			_MyTab.Text                     = FileName;
			_Dirty                          = false;
		}
		public void SaveDocument()
		{
			// Overwrites the file; with the default empty FilePath the StreamWriter constructor
			// throws.
			TextWriter sw       = new StreamWriter(this.FilePath);
			sw.Write(this.privovoTextBox1.EditorTextBox.Text);
			sw.Close();
			
			sw                  = null;

			_MyTab.Text         = FileName;
			_Dirty              = false;
		}
		private void privovoTextBox1_PrivovoTextChanged(object sender, System.EventArgs e)
		{
			// Only the first edit after a clean state touches the caption, so further keystrokes
			// cost no repaint.
			if (!_Dirty)
			{
				_Dirty              = true;
				_MyTab.Text         = "*" + FileName;
				// Refresh and Update make the asterisk show at once.
				_MyTab.Refresh();
				_MyTab.Update();
			}
		}
		public void SetFont(string FontName, int FontSize)
		{
			privovoTextBox1.SetFont(FontName, FontSize);
		}
		public bool WordWrap
		{
			set {privovoTextBox1.EditorTextBox.WordWrap = value;}
		}
		public void ScrollToCaret()
		{
			privovoTextBox1.ScrollToCaret();
		}
		public void FindFirst(string FindText)
		{
			privovoTextBox1.FindFirst(FindText);
		}
		public void FindNext(string FindText)
		{
			privovoTextBox1.FindNext(FindText);
		}
		public void ReplaceFirst(string FindText, string ReplaceText)
		{
			privovoTextBox1.ReplaceFirst(FindText, ReplaceText);
		}
		public void ReplaceNext(string FindText, string ReplaceText)
		{
			privovoTextBox1.ReplaceNext(FindText, ReplaceText);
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
			this.privovoTextBox1 = new TalvaVan.MyControls.PrivovoTextBox();
			this.SuspendLayout();
			// 
			// privovoTextBox1
			// 
			this.privovoTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.privovoTextBox1.Location = new System.Drawing.Point(0, 0);
			this.privovoTextBox1.Name = "privovoTextBox1";
			this.privovoTextBox1.Size = new System.Drawing.Size(150, 150);
			this.privovoTextBox1.TabIndex = 0;
			this.privovoTextBox1.PrivovoTextChanged += new TalvaVan.MyControls.TextChangedEventHandler(this.privovoTextBox1_PrivovoTextChanged);
			// 
			// Editor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.privovoTextBox1);
			this.Name = "Editor";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
