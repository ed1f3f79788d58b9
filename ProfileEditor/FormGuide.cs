using System;
using System.Windows.Forms;

namespace ProfileEditor
{
	/// <summary>
	/// Help > Guide: a short guide to the editor.
	/// </summary>
	public class FormGuide : System.Windows.Forms.Form
	{
		#region " Windows Form Designer generated code "
		public System.Windows.Forms.TextBox TextGuide;
		public System.Windows.Forms.Button CommandClose;

		private void InitializeComponent ()
		{
			this.TextGuide = new System.Windows.Forms.TextBox ();
			this.CommandClose = new System.Windows.Forms.Button ();
			this.SuspendLayout ();
			// 
			// TextGuide
			// 
			this.TextGuide.Location = new System.Drawing.Point ( 10 , 10 );
			this.TextGuide.Multiline = true;
			this.TextGuide.Name = "TextGuide";
			this.TextGuide.ReadOnly = true;
			this.TextGuide.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextGuide.Size = new System.Drawing.Size ( 480 , 300 );
			this.TextGuide.TabIndex = 1;
			this.TextGuide.Text =
				"1. Connecting the console: choose its MIDI input and output (both must have the same name) and check 'Connect DJ console'.\r\n\r\n" +
				"2. Adding items: 'Add a new item to the profile...' (or Items > Add new...). Give the item a unique name, a type, a description and a tag, " +
				"then type its MIDI values in hex, or detect them: with the console connected, move or press the control (a button: press, then release).\r\n\r\n" +
				"3. Editing and removing: select an item in the list and use the buttons, the Items menu or a double-click. The type buttons above the list filter it.\r\n\r\n" +
				"4. Testing: with the console connected, the Test menu logs the input events, switches and blinks leds, sets display elements and shows text on the display segments.\r\n\r\n" +
				"5. Saving: give the profile a name, then Profile > Save or Save As... Profiles are loaded from files or from the engine's internal profiles.";
			// 
			// CommandClose
			// 
			this.CommandClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CommandClose.Location = new System.Drawing.Point ( 417 , 320 );
			this.CommandClose.Name = "CommandClose";
			this.CommandClose.Size = new System.Drawing.Size ( 73 , 25 );
			this.CommandClose.TabIndex = 0;
			this.CommandClose.Text = "Close";
			this.CommandClose.Click += new System.EventHandler ( this.CommandClose_Click );
			// 
			// FormGuide
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F , 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CommandClose;
			this.ClientSize = new System.Drawing.Size ( 500 , 355 );
			this.Controls.Add ( this.TextGuide );
			this.Controls.Add ( this.CommandClose );
			this.Name = "FormGuide";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Profile editor guide";
			this.ResumeLayout ( false );
			this.PerformLayout ();
		}
		#endregion

		public FormGuide ()
		{
			InitializeComponent ();
		}

		private void CommandClose_Click ( object sender , EventArgs e )
		{
			this.Close ();
		}
	}
}
