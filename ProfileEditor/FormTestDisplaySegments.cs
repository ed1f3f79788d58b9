/*
 * Lists the console's display segments and sends text, scrolling text or a single '@' symbol to
 * the one chosen, all through m_djConsole.MidiDjConsole. Load fills ListSegments with one
 * description per segment and restricts TextCell to digits through the user32 style calls. Timer1
 * then polls the list selection and turns the three action buttons on or off together. Each click
 * handler passes ListSegments.SelectedIndex straight through as the segment number, so the row
 * order built in Load and the timer's disabling keep that number meaningful.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProfileEditor
{
    /// <summary>
    /// Test window for the console's display segments. m_djConsole must be assigned before the form
    /// is shown, because Load queries it at once.
    /// </summary>
    public class FormTestDisplaySegments : System.Windows.Forms.Form
    {
        #region " Win32 "

        /// <summary>
        /// Index of the window style word, read and written by GetWindowLong and SetWindowLong in
        /// Load together with ES_NUMBER.
        /// </summary>
        public const int GWL_STYLE = (-16);
        /// <summary>
        /// Edit-control style that makes a text box accept only digits. It is applied to TextCell
        /// when the form loads.
        /// </summary>
        public const int ES_NUMBER = 0x2000;

        /// <summary>
        /// ExactSpelling makes the runtime look up the ANSI entry point by this exact name. The
        /// handle parameter is an int, so Load converts the control's IntPtr with ToInt32.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SetWindowLongA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)] 
        public static extern int SetWindowLong(int hWnd,int nIndex,int dwNewLong);
            
        /// <summary>
        /// Load reads the current style here first, so that writing it back changes nothing but the
        /// added bit.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetWindowLongA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        public static extern int GetWindowLong(int hWnd,int nIndex);

        #endregion

        #region " Controls "

        public System.Windows.Forms.TextBox TextCell;
        public System.Windows.Forms.Button CommandSymbolShow;
        public System.Windows.Forms.TextBox TextString;
        public System.Windows.Forms.ListBox ListSegments;
        public System.Windows.Forms.Button CommandStringShow;
        public System.Windows.Forms.Button CommandStringScroll;
        public System.Windows.Forms.Button CommandClose;
        /// <summary>
        /// Owns Timer1, which is constructed with this container, so disposing it also releases the
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label Label1;
        /// <summary>
        /// No Interval is set, so it ticks at the Timer default of 100 ms from the moment the form
        /// is created.
        /// </summary>
        public System.Windows.Forms.Timer Timer1;

        #endregion

        /// <summary>
        /// Set by the opening form. Every handler here uses it without a null check.
        /// </summary>
        internal ActiveDjConsoleNetApi.ActiveDjConsoleNetApi m_djConsole;

        /// <summary>
        /// The container, and Timer1 with it, is released only on explicit disposal, while the base
        /// call runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code "

        /// <summary>
        /// The three action buttons start disabled until a tick sees a selection. TextCell starts
        /// at "1", the lowest cell number CommandSymbolShow_Click accepts. With ControlBox false
        /// the title bar has no close box, so CommandClose, whose DialogResult is Cancel, is the
        /// way out.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TextCell = new System.Windows.Forms.TextBox();
            this.CommandSymbolShow = new System.Windows.Forms.Button();
            this.TextString = new System.Windows.Forms.TextBox();
            this.ListSegments = new System.Windows.Forms.ListBox();
            this.CommandStringShow = new System.Windows.Forms.Button();
            this.CommandStringScroll = new System.Windows.Forms.Button();
            this.CommandClose = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.TextCell.AcceptsReturn = true;
            this.TextCell.BackColor = System.Drawing.SystemColors.Window;
            this.TextCell.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextCell.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextCell.Location = new System.Drawing.Point(277, 295);
            this.TextCell.MaxLength = 0;
            this.TextCell.Name = "TextCell";
            this.TextCell.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextCell.Size = new System.Drawing.Size(25, 20);
            this.TextCell.TabIndex = 17;
            this.TextCell.Text = "1";
            this.CommandSymbolShow.BackColor = System.Drawing.SystemColors.Control;
            this.CommandSymbolShow.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandSymbolShow.Enabled = false;
            this.CommandSymbolShow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandSymbolShow.Location = new System.Drawing.Point(13, 295);
            this.CommandSymbolShow.Name = "CommandSymbolShow";
            this.CommandSymbolShow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandSymbolShow.Size = new System.Drawing.Size(257, 25);
            this.CommandSymbolShow.TabIndex = 16;
            this.CommandSymbolShow.Text = "Display the \' @ \' character on the selected cell --->";
            this.CommandSymbolShow.UseVisualStyleBackColor = false;
            this.CommandSymbolShow.Click += new System.EventHandler(this.CommandSymbolShow_Click);
            this.TextString.AcceptsReturn = true;
            this.TextString.BackColor = System.Drawing.SystemColors.Window;
            this.TextString.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextString.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TextString.Location = new System.Drawing.Point(13, 255);
            this.TextString.MaxLength = 0;
            this.TextString.Name = "TextString";
            this.TextString.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TextString.Size = new System.Drawing.Size(609, 20);
            this.TextString.TabIndex = 14;
            this.ListSegments.BackColor = System.Drawing.SystemColors.Window;
            this.ListSegments.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListSegments.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ListSegments.Location = new System.Drawing.Point(13, 39);
            this.ListSegments.Name = "ListSegments";
            this.ListSegments.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ListSegments.Size = new System.Drawing.Size(609, 160);
            this.ListSegments.TabIndex = 12;
            this.CommandStringShow.BackColor = System.Drawing.SystemColors.Control;
            this.CommandStringShow.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandStringShow.Enabled = false;
            this.CommandStringShow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandStringShow.Location = new System.Drawing.Point(31, 207);
            this.CommandStringShow.Name = "CommandStringShow";
            this.CommandStringShow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandStringShow.Size = new System.Drawing.Size(257, 25);
            this.CommandStringShow.TabIndex = 11;
            this.CommandStringShow.Text = "Display the string below";
            this.CommandStringShow.UseVisualStyleBackColor = false;
            this.CommandStringShow.Click += new System.EventHandler(this.CommandStringShow_Click);
            this.CommandStringScroll.BackColor = System.Drawing.SystemColors.Control;
            this.CommandStringScroll.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandStringScroll.Enabled = false;
            this.CommandStringScroll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandStringScroll.Location = new System.Drawing.Point(343, 207);
            this.CommandStringScroll.Name = "CommandStringScroll";
            this.CommandStringScroll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandStringScroll.Size = new System.Drawing.Size(257, 25);
            this.CommandStringScroll.TabIndex = 10;
            this.CommandStringScroll.Text = "Display and scroll the string below every 300 ms";
            this.CommandStringScroll.UseVisualStyleBackColor = false;
            this.CommandStringScroll.Click += new System.EventHandler(this.CommandStringScroll_Click);
            this.CommandClose.BackColor = System.Drawing.SystemColors.Control;
            this.CommandClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CommandClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandClose.Location = new System.Drawing.Point(549, 7);
            this.CommandClose.Name = "CommandClose";
            this.CommandClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandClose.Size = new System.Drawing.Size(73, 25);
            this.CommandClose.TabIndex = 9;
            this.CommandClose.Text = "Close";
            this.CommandClose.UseVisualStyleBackColor = false;
            this.CommandClose.Click += new System.EventHandler(this.CommandClose_Click);
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(13, 239);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(57, 17);
            this.Label2.TabIndex = 15;
            this.Label2.Text = "String:";
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(13, 15);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(169, 17);
            this.Label1.TabIndex = 13;
            this.Label1.Text = "Select Display Segment to test:";
            this.Timer1.Enabled = true;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 327);
            this.ControlBox = false;
            this.Controls.Add(this.TextCell);
            this.Controls.Add(this.CommandSymbolShow);
            this.Controls.Add(this.TextString);
            this.Controls.Add(this.ListSegments);
            this.Controls.Add(this.CommandStringShow);
            this.Controls.Add(this.CommandStringScroll);
            this.Controls.Add(this.CommandClose);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Name = "FormTestDisplaySegments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Display segments test";
            this.Load += new System.EventHandler(this.FormTestDisplaySegments_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

		/// <summary>
		/// Only builds controls and never touches m_djConsole, so the field can be set after
		/// construction as long as it is set before Load.
		/// </summary>
		public FormTestDisplaySegments()
		{
			InitializeComponent();
		}
		
		private void FormTestDisplaySegments_Load(object sender, System.EventArgs e)
		{
            int numDisplaySegments = 0;
            // The count comes back through the ref argument. If it is zero, the list stays empty
            // and the timer keeps every button disabled.
            m_djConsole.MidiDjConsole.DisplaySegmentCountGet(ref numDisplaySegments);

            short midiChannel = 0;
            int numCells = 0;
            // A list row's position equals its segment index, and the handlers pass SelectedIndex
            // as the segment number. Only the returned description is kept; midiChannel and
            // numCells are overwritten on each pass.
            for (int i = 0; i < numDisplaySegments; i++)
            {
                this.ListSegments.Items.Add(m_djConsole.MidiDjConsole.DisplaySegmentInfoGet(i, ref midiChannel, ref numCells));
            }
            int dwStyle = 0;
			IntPtr hwnd = this.TextCell.Handle;
            // OR-ing keeps the existing style bits and adds only ES_NUMBER. Reading Handle creates
            // the window if it doesn't exist yet.
            try
            {
            dwStyle = GetWindowLong(hwnd.ToInt32(), GWL_STYLE);
            SetWindowLong(TextCell.Handle.ToInt32(), GWL_STYLE, dwStyle | ES_NUMBER); 
            }
            catch (EntryPointNotFoundException)
            {
                // Mono's user32 has no SetWindowLongA: the box then takes any text, and
                // CommandSymbolShow_Click still refuses what isn't a cell number.
            }
        }

        private void CommandClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the text into a char array one character at a time and sends it with its length
        /// to the selected segment. The segment number comes from SelectedIndex, and the timer
        /// keeps the button disabled while that index is -1.
        /// </summary>
        private void CommandStringShow_Click(object sender, System.EventArgs e)
        {
            char[] charactersToDisplay = null;
            // An empty box still calls the API, with a null array and a length of zero.
            if (this.TextString.Text.Length == 0)
            {
                m_djConsole.MidiDjConsole.DisplaySegmentStringShow(this.ListSegments.SelectedIndex, charactersToDisplay, 0);
                return;
            }
            // The length is passed separately from the array. For example, "DJ" becomes ['D','J']
            // with length 2.
            charactersToDisplay = new char[this.TextString.Text.Length]; 
            for (int i = 0; i < this.TextString.Text.Length; i++) { 
                charactersToDisplay[i] = this.TextString.Text[i];
            }
            m_djConsole.MidiDjConsole.DisplaySegmentStringShow(this.ListSegments.SelectedIndex, charactersToDisplay, this.TextString.Text.Length);
        }

        /// <summary>
        /// Builds the array in the same way as CommandStringShow_Click and differs only in the
        /// final call.
        /// </summary>
        private void CommandStringScroll_Click(object sender, System.EventArgs e)
        {
            char[] charactersToDisplay = null;
            // Empty text goes to DisplaySegmentStringShow, not to the scroll call, so no scroll
            // starts with nothing to show.
            if (this.TextString.Text.Length == 0) 
            {
                m_djConsole.MidiDjConsole.DisplaySegmentStringShow(this.ListSegments.SelectedIndex, charactersToDisplay, 0);
                return;
            }
            charactersToDisplay = new char[this.TextString.Text.Length]; 
            for (int i = 0; i < this.TextString.Text.Length; i++) { 
                charactersToDisplay[i] = this.TextString.Text[i];
            }
            // 300 is the scroll step in milliseconds, matching the button caption.
            m_djConsole.MidiDjConsole.DisplaySegmentStringScroll(this.ListSegments.SelectedIndex, charactersToDisplay, this.TextString.Text.Length, 300);
        }

        /// <summary>
        /// If the segment reports numCells 0, no number passes the check, and the message reads
        /// "between 1 and 0".
        /// </summary>
        private void CommandSymbolShow_Click(object sender, System.EventArgs e)
        {
            short midiChannel = 0;
            int numCells = 0;
            // Fetched again for the selected segment so that the cell number can be bounded by
            // numCells.
            m_djConsole.MidiDjConsole.DisplaySegmentInfoGet(this.ListSegments.SelectedIndex, ref midiChannel, ref numCells);
            int cellNumber = 0;
            // If parsing fails, cellNumber stays 0, and the range check below rejects it.
            int.TryParse(this.TextCell.Text, out cellNumber);
            // Cells are 1-based: 1 through numCells inclusive.
            if (cellNumber < 1 || cellNumber > numCells) 
            {
                MessageBox.Show("Please, enter a cell number between 1 and " + numCells);
                // After a rejection the box is reset to the first valid cell and its text
                // selected, so the next keystroke replaces it. SelectionLength 100 is larger than
                // the text and covers all of it.
                this.TextCell.Text = System.Convert.ToString(1);
                this.TextCell.SelectionStart = 0;
                this.TextCell.SelectionLength = 100;
                this.TextCell.Focus();
                return;
            }				
            // The '@' character is sent as its character code in a short.
            m_djConsole.MidiDjConsole.DisplaySegmentSymbolShow(this.ListSegments.SelectedIndex, Convert.ToInt16('@'), cellNumber);
        }

        /// <summary>
        /// Buttons are enabled by polling the selection on each tick, not by a selection event.
        /// </summary>
        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 both with no row chosen and when Load added no rows.
            if (this.ListSegments.SelectedIndex < 0) {
                this.CommandStringShow.Enabled = false;
                this.CommandStringScroll.Enabled = false;
                this.CommandSymbolShow.Enabled = false;
            }
            else
            {
                this.CommandStringShow.Enabled = true;
                this.CommandStringScroll.Enabled = true;
                this.CommandSymbolShow.Enabled = true;
            }		
	    }
    }    
}
