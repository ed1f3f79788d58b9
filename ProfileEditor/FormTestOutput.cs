/*
 * Lists the profile's LED, button-with-LED and display items, and lets the user switch, blink or
 * zero the chosen item through m_djConsole.MidiDjConsole. Load asks for each item type's count,
 * then each item's name and description, and turns them into list rows. Every action handler cuts
 * the selected row back to the bare item name and passes that name, not a list index, to the API.
 * Timer1 re-evaluates both selections on each tick, enabling buttons and, for a selected LED,
 * reading its MIDI command to decide whether the native blink button is offered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProfileEditor
{
    /// <summary>
    /// Test window for profile outputs. LEDs and buttons with led share ListLedItems, and display
    /// elements go in ListDisplayElements. Each row reads "name - long name", and the handlers
    /// recover the name from that text.
    /// </summary>
    public class FormTestOutput : System.Windows.Forms.Form
	{       
        /// <summary>
        /// Unlike the other LED buttons, its enabled state also depends on the blink command read
        /// for the selected LED in Timer1_Tick.
        /// </summary>
        public System.Windows.Forms.Button CommandBlinkNative;
        public System.Windows.Forms.Button CommandSendZero;
        public System.Windows.Forms.ListBox ListDisplayElements;
        public System.Windows.Forms.Button CommandBlink;
        public System.Windows.Forms.Button CommandClose;
        public System.Windows.Forms.Button CommandSwitchOff;
        public System.Windows.Forms.Button CommandSwitchOn;
        public System.Windows.Forms.ListBox ListLedItems;
        /// <summary>
        /// Owns Timer1, so disposing it releases the timer as well.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label Label1;
        /// <summary>
        /// Enabled from creation with the default 100 ms interval. While a LED row is selected,
        /// ProfileLedMidiCommandGet is called about ten times a second.
        /// </summary>
        public System.Windows.Forms.Timer Timer1;

		/// <summary>
		/// The components container, and Timer1 with it, is released only on explicit disposal,
		/// while the base call runs in both cases.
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
		/// No action button is created disabled here. Their Enabled states are first set by a
		/// Timer1 tick. With ControlBox false, CommandClose, whose DialogResult is Cancel, is the
		/// way to leave the form.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.CommandBlinkNative = new System.Windows.Forms.Button();
            this.CommandSendZero = new System.Windows.Forms.Button();
            this.ListDisplayElements = new System.Windows.Forms.ListBox();
            this.CommandBlink = new System.Windows.Forms.Button();
            this.CommandClose = new System.Windows.Forms.Button();
            this.CommandSwitchOff = new System.Windows.Forms.Button();
            this.CommandSwitchOn = new System.Windows.Forms.Button();
            this.ListLedItems = new System.Windows.Forms.ListBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.CommandBlinkNative.BackColor = System.Drawing.SystemColors.Control;
            this.CommandBlinkNative.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandBlinkNative.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandBlinkNative.Location = new System.Drawing.Point(370, 9);
            this.CommandBlinkNative.Name = "CommandBlinkNative";
            this.CommandBlinkNative.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandBlinkNative.Size = new System.Drawing.Size(105, 25);
            this.CommandBlinkNative.TabIndex = 19;
            this.CommandBlinkNative.Text = "Native blink";
            this.CommandBlinkNative.UseVisualStyleBackColor = false;
            this.CommandBlinkNative.Click += new System.EventHandler(this.CommandBlinkNative_Click);
            this.CommandSendZero.BackColor = System.Drawing.SystemColors.Control;
            this.CommandSendZero.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandSendZero.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandSendZero.Location = new System.Drawing.Point(167, 217);
            this.CommandSendZero.Name = "CommandSendZero";
            this.CommandSendZero.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandSendZero.Size = new System.Drawing.Size(105, 25);
            this.CommandSendZero.TabIndex = 17;
            this.CommandSendZero.Text = "Display a \' 0 \'";
            this.CommandSendZero.UseVisualStyleBackColor = false;
            this.CommandSendZero.Click += new System.EventHandler(this.CommandSendZero_Click);
            this.ListDisplayElements.BackColor = System.Drawing.SystemColors.Window;
            this.ListDisplayElements.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListDisplayElements.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ListDisplayElements.Location = new System.Drawing.Point(7, 249);
            this.ListDisplayElements.Name = "ListDisplayElements";
            this.ListDisplayElements.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ListDisplayElements.Size = new System.Drawing.Size(657, 160);
            this.ListDisplayElements.TabIndex = 16;
            this.CommandBlink.BackColor = System.Drawing.SystemColors.Control;
            this.CommandBlink.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandBlink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandBlink.Location = new System.Drawing.Point(479, 9);
            this.CommandBlink.Name = "CommandBlink";
            this.CommandBlink.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandBlink.Size = new System.Drawing.Size(105, 25);
            this.CommandBlink.TabIndex = 15;
            this.CommandBlink.Text = "Blink every 500 ms";
            this.CommandBlink.UseVisualStyleBackColor = false;
            this.CommandBlink.Click += new System.EventHandler(this.CommandBlink_Click);
            this.CommandClose.BackColor = System.Drawing.SystemColors.Control;
            this.CommandClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CommandClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandClose.Location = new System.Drawing.Point(591, 9);
            this.CommandClose.Name = "CommandClose";
            this.CommandClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandClose.Size = new System.Drawing.Size(73, 25);
            this.CommandClose.TabIndex = 14;
            this.CommandClose.Text = "Close";
            this.CommandClose.UseVisualStyleBackColor = false;
            this.CommandClose.Click += new System.EventHandler(this.CommandClose_Click);
            this.CommandSwitchOff.BackColor = System.Drawing.SystemColors.Control;
            this.CommandSwitchOff.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandSwitchOff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandSwitchOff.Location = new System.Drawing.Point(261, 9);
            this.CommandSwitchOff.Name = "CommandSwitchOff";
            this.CommandSwitchOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandSwitchOff.Size = new System.Drawing.Size(105, 25);
            this.CommandSwitchOff.TabIndex = 13;
            this.CommandSwitchOff.Text = "Switch Off";
            this.CommandSwitchOff.UseVisualStyleBackColor = false;
            this.CommandSwitchOff.Click += new System.EventHandler(this.CommandSwitchOff_Click);
            this.CommandSwitchOn.BackColor = System.Drawing.SystemColors.Control;
            this.CommandSwitchOn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandSwitchOn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandSwitchOn.Location = new System.Drawing.Point(151, 9);
            this.CommandSwitchOn.Name = "CommandSwitchOn";
            this.CommandSwitchOn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandSwitchOn.Size = new System.Drawing.Size(105, 25);
            this.CommandSwitchOn.TabIndex = 12;
            this.CommandSwitchOn.Text = "Switch On";
            this.CommandSwitchOn.UseVisualStyleBackColor = false;
            this.CommandSwitchOn.Click += new System.EventHandler(this.CommandSwitchOn_Click);
            this.ListLedItems.BackColor = System.Drawing.SystemColors.Window;
            this.ListLedItems.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListLedItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ListLedItems.Location = new System.Drawing.Point(7, 41);
            this.ListLedItems.Name = "ListLedItems";
            this.ListLedItems.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ListLedItems.Size = new System.Drawing.Size(657, 160);
            this.ListLedItems.TabIndex = 10;
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(7, 225);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(145, 17);
            this.Label2.TabIndex = 18;
            this.Label2.Text = "Select Display item to test:";
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(7, 17);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(129, 17);
            this.Label1.TabIndex = 11;
            this.Label1.Text = "Select Led item to test:";
            this.Timer1.Enabled = true;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 419);
            this.ControlBox = false;
            this.Controls.Add(this.CommandBlinkNative);
            this.Controls.Add(this.CommandSendZero);
            this.Controls.Add(this.ListDisplayElements);
            this.Controls.Add(this.CommandBlink);
            this.Controls.Add(this.CommandClose);
            this.Controls.Add(this.CommandSwitchOff);
            this.Controls.Add(this.CommandSwitchOn);
            this.Controls.Add(this.ListLedItems);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Name = "FormTestOutput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Profile output test";
            this.Load += new System.EventHandler(this.FormTestOutput_Load);
            this.ResumeLayout(false);

        }

		#endregion

        /// <summary>
        /// Set by the opening form before Load runs. It is used without a null check.
        /// </summary>
        internal ActiveDjConsoleNetApi.ActiveDjConsoleNetApi m_djConsole;

		/// <summary>
		/// Only builds the controls. m_djConsole is read first in Load, so it can be assigned after
		/// construction.
		/// </summary>
		public FormTestOutput()
		{
			InitializeComponent();
		}
		
		private void CommandClose_Click(object sender, System.EventArgs e)
		{
            this.Close();
        }
		
		/// <summary>
		/// Rows are added per type in the API's index order: LEDs, then buttons with led, then
		/// displays. The handlers look items up by name, so this order matters only for display.
		/// </summary>
		private void FormTestOutput_Load(object sender, System.EventArgs e)
		{
            // Cleared first so that a second Load doesn't duplicate rows.
            this.ListLedItems.Items.Clear();
            this.ListDisplayElements.Items.Clear();

            int numItems = 0;
            // One counter serves all three loops. Each for statement resets it to 0.
            int i = 0;

            // numItems is reused and overwritten by each count call.
            m_djConsole.MidiDjConsole.ProfileTypedItemCountGet(
                ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_LED,
                ref numItems);   
            for (i = 0; i < numItems; i++)
            {
                // The name comes from the type and the index within that type. The description is
                // then fetched by name alone.
                string ledName =
                    m_djConsole.MidiDjConsole.ProfileTypedItemNameGet(
                        ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_LED, i);
                string ledLongName =
                    m_djConsole.MidiDjConsole.ProfileItemInfoStringGet(
                    ledName, ActiveDjConsoleNetApi.enumProfileItemInfoStringType.DJC_ITEM_STRING_DESCRIPTION);
                string ledDescr = ledName + " - " + ledLongName;
                this.ListLedItems.Items.Add(ledDescr);
            }

            // Buttons with led go into the LED list, so Switch On, Switch Off and both blink
            // buttons act on them too.
            m_djConsole.MidiDjConsole.ProfileTypedItemCountGet(
                ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED,
                ref numItems);   
            for (i = 0; i < numItems; i++)
            {
                string ledName =
                    m_djConsole.MidiDjConsole.ProfileTypedItemNameGet(
                        ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED, i);
                string ledLongName =
                    m_djConsole.MidiDjConsole.ProfileItemInfoStringGet(
                    ledName, ActiveDjConsoleNetApi.enumProfileItemInfoStringType.DJC_ITEM_STRING_DESCRIPTION);
                string ledDescr = ledName + " - " + ledLongName;
                this.ListLedItems.Items.Add(ledDescr);
            }

            // Display items go only to ListDisplayElements, which only CommandSendZero reads.
            m_djConsole.MidiDjConsole.ProfileTypedItemCountGet(
                ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY,
                ref numItems);   
            for (i = 0; i < numItems; i++)
            {
                string digitName =
                    m_djConsole.MidiDjConsole.ProfileTypedItemNameGet(
                        ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY, i);
                string digitLongName =
                    m_djConsole.MidiDjConsole.ProfileItemInfoStringGet(
                    digitName, ActiveDjConsoleNetApi.enumProfileItemInfoStringType.DJC_ITEM_STRING_DESCRIPTION);
                string digitDescr = digitName + " - " + digitLongName;
                this.ListDisplayElements.Items.Add(digitDescr);
            }
        }

        private void CommandSwitchOn_Click(object sender, System.EventArgs e)
        {
            // Indexing with SelectedIndex requires a selection. These handlers rely on the timer
            // disabling their buttons while nothing is selected.
            string selText = ListLedItems.Items[ListLedItems.SelectedIndex].ToString();
            // The name is everything before the first " - ". For example, "LED1 - Play" gives
            // IndexOf 4 and Substring(0, 4) = "LED1". A name that itself contains " - " is cut at
            // that point.
            int separatorPos = selText.IndexOf(" - ", 0);
            selText = selText.Substring(0, separatorPos);
            m_djConsole.MidiDjConsole.ProfileLedSwitch(selText, true);
        }

        /// <summary>
        /// Extracts the name as CommandSwitchOn_Click does and passes false to turn the LED off.
        /// </summary>
        private void CommandSwitchOff_Click(object sender, System.EventArgs e)
        {            
            string selText = ListLedItems.Items[ListLedItems.SelectedIndex].ToString();
            int separatorPos = selText.IndexOf(" - ", 0);
            selText = selText.Substring(0, separatorPos);
            m_djConsole.MidiDjConsole.ProfileLedSwitch(selText, false);
        }

        private void CommandBlinkNative_Click(object sender, System.EventArgs e)
        {
            string selText = ListLedItems.Items[ListLedItems.SelectedIndex].ToString();
            int separatorPos = selText.IndexOf(" - ", 0);
            selText = selText.Substring(0, separatorPos);
            // false with interval 0 asks for the blink defined in the profile rather than a timed
            // one. The timer enables this button only when such a blink command exists.
            m_djConsole.MidiDjConsole.ProfileLedBlink(selText, false, 0);   
        }

        private void CommandBlink_Click(object sender, System.EventArgs e)
        {
            string selText = ListLedItems.Items[ListLedItems.SelectedIndex].ToString();
            int separatorPos = selText.IndexOf(" - ", 0);
            selText = selText.Substring(0, separatorPos);
            // true with 500 blinks at a 500 ms interval, matching the caption.
            m_djConsole.MidiDjConsole.ProfileLedBlink(selText, true, 500);
        }

        /// <summary>
        /// Reads the second list and relies on the timer enabling CommandSendZero only while a row
        /// there is selected.
        /// </summary>
        private void CommandSendZero_Click(object sender, System.EventArgs e)
        {
            string selText = ListDisplayElements.Items[ListDisplayElements.SelectedIndex].ToString();
            int separatorPos = selText.IndexOf(" - ", 0);
            selText = selText.Substring(0, separatorPos);
            // Writes the value 0 to the selected digit item.
            m_djConsole.MidiDjConsole.ProfileDisplayDataSet(selText, 0);
        }

        /// <summary>
        /// Runs on every tick. It refreshes button states from the two selections and reads the
        /// selected LED's MIDI command. Of the out values, only blinkCmd is used: nonzero means the
        /// profile defines a native blink.
        /// </summary>
        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            // All seven out values are reset to 0 on every tick. If the call leaves blinkCmd
            // unwritten, the native blink button therefore stays disabled rather than keeping an
            // earlier tick's value.
            short commandOn = 0;
            short commandOff = 0;
            short blinkCmd = 0;
            short midiChannel = 0;
            short dataOn = 0;
            short dataOff = 0;
            short dataBlink = 0;
            if (this.ListLedItems.SelectedIndex >= 0) 
            {
                this.CommandSwitchOn.Enabled = true;
                this.CommandSwitchOff.Enabled = true;
                this.CommandBlink.Enabled = true;
                string selText = ListLedItems.Items[ListLedItems.SelectedIndex].ToString();
                int separatorPos = selText.IndexOf(" - ", 0);
                selText = selText.Substring(0, separatorPos);
                // The name is cut from the row text in the same way as in the click handlers
                // before the command is queried.
                m_djConsole.MidiDjConsole.ProfileLedMidiCommandGet(selText, ref commandOn, 
                        ref commandOff, ref blinkCmd, ref midiChannel, 
                        ref dataOn, ref dataOff, ref dataBlink);
                if (blinkCmd == 0)
                {
                  this.CommandBlinkNative.Enabled = false;
                }
                else
                {
                  this.CommandBlinkNative.Enabled = true;
                }	
            }
            else
            {
                // With no LED row selected, native blink is disabled along with the rest, and no
                // command query is made.
                this.CommandSwitchOn.Enabled = false;
                this.CommandSwitchOff.Enabled = false;
                this.CommandBlinkNative.Enabled = false;
                this.CommandBlink.Enabled = false;
            }

            // Checked separately from the LED list, so both sets of buttons can be enabled at the
            // same time.
            if (this.ListDisplayElements.SelectedIndex >= 0)
            {
                this.CommandSendZero.Enabled = true;
            }
            else
            {
                this.CommandSendZero.Enabled = false;
            }
        }
    }    
}
