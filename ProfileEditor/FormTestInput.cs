/*
 * Displays a running log of controller input events. A caller hands each event to
 * ManageDjConsoleEvent, which appends one timestamped line to TextLog and writes raw MIDI values
 * for unmapped events in hex through HexFormatted. The log is emptied when the form loads and
 * whenever the clear button is pressed. The window has no title-bar close box, so it is closed
 * with the Close button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ProfileEditor
{
	public class FormTestInput : System.Windows.Forms.Form
	{
		#region "Hex converter" 
		/// <summary>
		/// Produces uppercase hex of at least two digits from the "X2" format: 144 gives "90", 5
		/// gives "05" and 300 gives "12C".
		/// </summary>
		public static string HexFormatted ( int nDeciValue , short nLengthStr ) 
		{
			return nDeciValue.ToString ( "X2" );
		}
		#endregion 

		#region " Windows Form Designer generated code "
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Button CommandClose;
		public System.Windows.Forms.Button CommandClear;
		public System.Windows.Forms.TextBox TextLog;
		public System.Windows.Forms.Label Label1;

		/// <summary>
		/// The designer container is released only on an explicit dispose, not from a finalizer
		/// call.
		/// </summary>
		protected override void Dispose ( bool disposing ) 
		{
			if ( disposing && components != null ) 
			{
				components.Dispose ();
			}
			base.Dispose ( disposing );
		}

		private void InitializeComponent ()
		{
			this.CommandClose = new System.Windows.Forms.Button ();
			this.CommandClear = new System.Windows.Forms.Button ();
			this.TextLog = new System.Windows.Forms.TextBox ();
			this.Label1 = new System.Windows.Forms.Label ();
			// Layout is suspended while the controls are configured and added, then resumed at the
			// end, so the form lays out once instead of once per property change.
			this.SuspendLayout ();
			// 
			// CommandClose
			// 
			this.CommandClose.BackColor = System.Drawing.SystemColors.Control;
			this.CommandClose.Cursor = System.Windows.Forms.Cursors.Default;
			// Clicking this button also sets the form's DialogResult to Cancel, so a caller that
			// opened the form with ShowDialog sees Cancel.
			this.CommandClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CommandClose.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandClose.Location = new System.Drawing.Point ( 594 , 14 );
			this.CommandClose.Name = "CommandClose";
			this.CommandClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandClose.Size = new System.Drawing.Size ( 73 , 25 );
			this.CommandClose.TabIndex = 7;
			this.CommandClose.Text = "Close";
			this.CommandClose.UseVisualStyleBackColor = false;
			this.CommandClose.Click += new System.EventHandler ( this.CommandClose_Click );
			// 
			// CommandClear
			// 
			this.CommandClear.BackColor = System.Drawing.SystemColors.Control;
			this.CommandClear.Cursor = System.Windows.Forms.Cursors.Default;
			this.CommandClear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommandClear.Location = new System.Drawing.Point ( 130 , 14 );
			this.CommandClear.Name = "CommandClear";
			this.CommandClear.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CommandClear.Size = new System.Drawing.Size ( 97 , 25 );
			this.CommandClear.TabIndex = 6;
			this.CommandClear.Text = "Clear log window";
			this.CommandClear.UseVisualStyleBackColor = false;
			this.CommandClear.Click += new System.EventHandler ( this.CommandClear_Click );
			// 
			// TextLog
			// 
			this.TextLog.AcceptsReturn = true;
			this.TextLog.BackColor = System.Drawing.SystemColors.Window;
			this.TextLog.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.TextLog.ForeColor = System.Drawing.SystemColors.WindowText;
			this.TextLog.Location = new System.Drawing.Point ( 10 , 46 );
			this.TextLog.MaxLength = 0;
			// With Multiline and a vertical scroll bar, the log can grow past the visible
			// 553-pixel height and still be scrolled through.
			this.TextLog.Multiline = true;
			this.TextLog.Name = "TextLog";
			this.TextLog.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.TextLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TextLog.Size = new System.Drawing.Size ( 657 , 553 );
			this.TextLog.TabIndex = 4;
			// 
			// Label1
			// 
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point ( 10 , 18 );
			this.Label1.Name = "Label1";
			this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Label1.Size = new System.Drawing.Size ( 105 , 17 );
			this.Label1.TabIndex = 5;
			this.Label1.Text = "Events log";
			// 
			// FormTestInput
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F , 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size ( 676 , 612 );
			// Turning off the control box removes the title-bar close button, which leaves
			// CommandClose to close the window.
			this.ControlBox = false;
			this.Controls.Add ( this.CommandClose );
			this.Controls.Add ( this.CommandClear );
			this.Controls.Add ( this.TextLog );
			this.Controls.Add ( this.Label1 );
			this.Name = "FormTestInput";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Profile input test";
			this.Load += new System.EventHandler ( this.FormTestInput_Load );
			this.ResumeLayout ( false );
			this.PerformLayout ();
		}
		#endregion 

		public FormTestInput ()
		{
			InitializeComponent ();
		}
		internal ActiveDjConsoleNetApi.ActiveDjConsoleNetApi m_djConsole;
		
		/// <summary>
		/// Each event adds a line that begins with a line break, so the log's first entry follows
		/// an empty line. Event types that match none of the four strings are dropped without
		/// output. The match is exact and case-sensitive.
		/// </summary>
		public void ManageDjConsoleEvent ( string strEventType , string strItemName , short nMidiCommand , 
			short nMidiChannel , short nMidiData1 , short nMidiData2 , int nTimeStamp ) 
		{
			if ( strEventType == "Button pressed" ) 
			{
				TextLog.AppendText ( "\r\n[" + nTimeStamp + "] " + strEventType + ": " + strItemName );
			}
			else if ( strEventType == "Button released" ) 
			{
				TextLog.AppendText ( "\r\n[" + nTimeStamp + "] " + strEventType + ": " + strItemName );
			}
			else if ( strEventType == "Range control moved" ) 
			{
				// For range controls the second MIDI data byte is the position, written in
				// decimal. For example, data2 = 64 appears as " Value: 64".
				TextLog.AppendText ( "\r\n[" + nTimeStamp + "] " + strEventType + ": " + strItemName + " Value: " + nMidiData2 );
			}

			if ( strEventType == "Unmapped event" ) 
			{
				// The short MIDI fields widen to int for HexFormatted. For example, command 144,
				// channel 0, data1 60 and data2 127 log as 0x90, 0x00, 0x3C and 0x7F.
				TextLog.AppendText ( "\r\n[" + nTimeStamp + "] " + strEventType + ": " + 
					" -        " + "MIDI Command: 0x" + HexFormatted ( nMidiCommand , 2 ) + 
					" -        " + "Channel: 0x" + HexFormatted ( nMidiChannel , 2 ) + 
					" -        " + "Data1: 0x" + HexFormatted ( nMidiData1 , 2 ) + 
					" -        " + "Data2: 0x" + HexFormatted ( nMidiData2 , 2 ) );
			}
		}
		private void FormTestInput_Load ( System.Object eventSender , System.EventArgs eventArgs ) 
		{
			// Clears the log text each time the form loads, so every showing starts with an empty
			// log.
			TextLog.Text = "";
		}
		
		private void CommandClose_Click ( System.Object eventSender , System.EventArgs eventArgs ) 
		{
			this.Close ();
		}
		private void CommandClear_Click ( System.Object eventSender , System.EventArgs eventArgs ) 
		{
			TextLog.Text = "";
		}
	}
}
