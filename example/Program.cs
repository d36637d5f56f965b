/*
 * Runs the editor window and routes its controls to the document in the selected tab. Each
 * command-line path is made absolute, opened in its own tab and recorded in the recent list. With
 * no arguments, the recent list is pruned of missing files and each remaining path is reopened.
 * Save, find and replace act on the selected tab's Editor, and replace-all goes through the file
 * on disk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalvaVan.MyControls;

namespace TalvaVan.Example
{
	/// <summary>
	/// Holds the controls as a program would: an Editor tab for each file, a Save button, a
	/// gradient band and the find-and-replace panel, with the recent files kept in recent.txt.
	/// </summary>
	public class Program : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton SaveButton;
		private System.Windows.Forms.Panel GradientPanel;
		private System.Windows.Forms.TabControl tabControl1;
		private TalvaVan.MyControls.FindAndReplace findAndReplace1;
		private FileArrayList _RecentFiles = new FileArrayList("recent.txt");

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main(string[] FilePaths)
		{
			Application.Run(new Program(FilePaths));
		}

		public Program(string[] FilePaths)
		{
			InitializeComponent();
			foreach (string FileName in FilePaths)
			{
				// Makes a relative argument absolute against the current directory, so the tab and
				// the recent list hold a path that still resolves later.
				string FilePath = Path.GetFullPath(FileName);
				this.OpenTab(FilePath);
				this._RecentFiles.Add(FilePath);
			}
			// The recent list only supplies the tabs when no paths were passed; VerifyAsFileList
			// first drops entries whose file no longer exists.
			if (FilePaths.Length == 0)
			{
				this._RecentFiles.VerifyAsFileList();
				// OpenTab does not add to the recent list, so the list is not changed while it is
				// being enumerated.
				foreach (string FilePath in this._RecentFiles._FileList) this.OpenTab(FilePath);
			}
		}
		private void OpenTab(string FilePath)
		{
			TabPage Tab = new TabPage();
			// The Editor keeps the tab so it can set its caption: the file name, prefixed with "*"
			// while there are unsaved edits.
			Editor Document = new Editor(Tab);
			Document.Dock = System.Windows.Forms.DockStyle.Fill;
			Tab.Controls.Add(Document);
			this.tabControl1.TabPages.Add(Tab);
			Document.OpenDocument(FilePath, Path.GetFileName(FilePath));
		}
		private Editor SelectedEditor
		{
			// Relies on OpenTab placing the Editor as the first control of every tab page; null
			// when no tab is open.
			get {return this.tabControl1.SelectedTab == null ? null : (Editor)this.tabControl1.SelectedTab.Controls[0];}
		}
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.SelectedEditor != null) this.SelectedEditor.JustGotFocus();
		}
		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			if (this.SelectedEditor != null) this.SelectedEditor.SaveDocument();
		}
		private void GradientPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// While the device context is held, the Graphics object must not draw; it is released
			// right after the fill.
			IntPtr Hdc = e.Graphics.GetHdc();
			// With false the band runs left to right, from white at the left edge to steel blue at
			// the right.
			new GraphicsPower().GradientFill(Hdc, this.GradientPanel.ClientRectangle, Color.White, Color.SteelBlue, false);
			e.Graphics.ReleaseHdc(Hdc);
		}
		private void findAndReplace1_Find(string FindText)
		{
			if (this.SelectedEditor != null) this.SelectedEditor.FindFirst(FindText);
		}
		private void findAndReplace1_FindNext(string FindText)
		{
			if (this.SelectedEditor != null) this.SelectedEditor.FindNext(FindText);
		}
		private void findAndReplace1_Replace(string FindText, string ReplaceText)
		{
			// Replace maps to ReplaceNext, which searches from the start of the selection, so a
			// match just selected by Find is the one replaced.
			if (this.SelectedEditor != null) this.SelectedEditor.ReplaceNext(FindText, ReplaceText);
		}
		private void findAndReplace1_ReplaceAll(string FindText, string ReplaceText)
		{
			// The Editor has no replace-all: save, replace in the file, and read it back.
			Editor Document = this.SelectedEditor;
			// String.Replace throws on an empty search string, so an empty find box does nothing.
			if (Document == null || FindText == "") return;
			// Saving first puts unsaved edits into the file; otherwise the reload below would
			// discard them.
			Document.SaveDocument();
			// Replaces every non-overlapping, case-sensitive match: "a b a" with "a" to "Y"
			// becomes "Y b Y".
			File.WriteAllText(Document.FilePath, File.ReadAllText(Document.FilePath).Replace(FindText, ReplaceText));
			// Reloading shows the new text with the caret at the start and the document marked
			// unsaved-free.
			Document.ReloadCurrentDocument();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.SaveButton = new System.Windows.Forms.ToolStripButton();
			this.GradientPanel = new System.Windows.Forms.Panel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.findAndReplace1 = new TalvaVan.MyControls.FindAndReplace();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.SaveButton});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// SaveButton
			// 
			this.SaveButton.Image = TalvaVan.Resources.Images.FileSave32;
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Text = "Save";
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// GradientPanel
			// 
			this.GradientPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.GradientPanel.Name = "GradientPanel";
			this.GradientPanel.Size = new System.Drawing.Size(480, 8);
			this.GradientPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.GradientPanel_Paint);
			// 
			// tabControl1
			// 
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// findAndReplace1
			// 
			this.findAndReplace1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.findAndReplace1.Name = "findAndReplace1";
			this.findAndReplace1.Find += new TalvaVan.MyControls.FindEventHandler(this.findAndReplace1_Find);
			this.findAndReplace1.FindNext += new TalvaVan.MyControls.FindNextEventHandler(this.findAndReplace1_FindNext);
			this.findAndReplace1.Replace += new TalvaVan.MyControls.ReplaceEventHandler(this.findAndReplace1_Replace);
			this.findAndReplace1.ReplaceAll += new TalvaVan.MyControls.ReplaceAllEventHandler(this.findAndReplace1_ReplaceAll);
			// 
			// Program
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.findAndReplace1);
			this.Controls.Add(this.GradientPanel);
			this.Controls.Add(this.toolStrip1);
			this.Name = "Program";
			this.Text = "TalvaVan";
			this.toolStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
