namespace PianoKeyboard
{
    public partial class Form1
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ComboBox ComboPresets;
        public System.Windows.Forms.Button CommandDisconnectDevices;
        public System.Windows.Forms.Button CommandConnectDevices;
        public System.Windows.Forms.GroupBox Frame3;
        public System.Windows.Forms.ComboBox ComboMidiInputs;
        public System.Windows.Forms.GroupBox Frame1;
        public System.Windows.Forms.ComboBox ComboMidiOutputs;
        public System.Windows.Forms.Button CommandReset;
        public System.Windows.Forms.GroupBox Frame2;
        public System.Windows.Forms.PictureBox Picture1;
        public System.Windows.Forms.RadioButton OptionOctaveLow;
        public System.Windows.Forms.RadioButton OptionOctaveHigh;
        public System.Windows.Forms.PictureBox PicturePiano;
        public System.Windows.Forms.Label Label2;
        public System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Timer TimerUI;
        public System.Windows.Forms.Timer Timer1;
        public System.Windows.Forms.Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.ComboPresets = new System.Windows.Forms.ComboBox();
            this.CommandDisconnectDevices = new System.Windows.Forms.Button();
            this.CommandConnectDevices = new System.Windows.Forms.Button();
            this.Frame3 = new System.Windows.Forms.GroupBox();
            this.ComboMidiInputs = new System.Windows.Forms.ComboBox();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this.ComboMidiOutputs = new System.Windows.Forms.ComboBox();
            this.CommandReset = new System.Windows.Forms.Button();
            this.Frame2 = new System.Windows.Forms.GroupBox();
            this.Picture1 = new System.Windows.Forms.PictureBox();
            this.OptionOctaveLow = new System.Windows.Forms.RadioButton();
            this.OptionOctaveHigh = new System.Windows.Forms.RadioButton();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.TimerUI = new System.Windows.Forms.Timer(this.components);
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.PicturePiano = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Frame3.SuspendLayout();
            this.Frame1.SuspendLayout();
            this.Frame2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicturePiano)).BeginInit();
            this.SuspendLayout();
            // 
            // ComboPresets
            // 
            this.ComboPresets.BackColor = System.Drawing.SystemColors.Window;
            this.ComboPresets.Cursor = System.Windows.Forms.Cursors.Default;
            this.ComboPresets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboPresets.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboPresets.Items.AddRange(new object[] {
            "Acoustic Grand Piano  ",
            "Bright Acoustic Piano",
            "Electric Grand Piano",
            "Honky-tonk Piano",
            "Electric Piano 1",
            "Electric Piano 2",
            "Harpsichord",
            "Clavi",
            "Celesta",
            "Glockenspiel",
            "Music Box",
            "Vibraphone",
            "Marimba",
            "Xylophone",
            "Tubular Bells",
            "Dulcimer",
            "Drawbar Organ",
            "Percussive Organ",
            "Rock Organ",
            "Church Organ",
            "Reed Organ",
            "Accordion",
            "Harmonica",
            "Tango Accordion",
            "Acoustic Guitar (nylon)",
            "Acoustic Guitar (steel)",
            "Electric Guitar (jazz)",
            "Electric Guitar (clean)",
            "Electric Guitar (muted)",
            "Overdriven Guitar",
            "Distortion Guitar",
            "Guitar harmonics",
            "Acoustic Bass",
            "Electric Bass (finger)",
            "Electric Bass (pick)",
            "Fretless Bass",
            "Slap Bass 1 ",
            "Slap Bass 2",
            "Synth Bass 1",
            "Synth Bass 2",
            "Violin ",
            "Viola",
            "Cello",
            "Contrabass",
            "Tremolo Strings",
            "Pizzicato Strings",
            "Orchestral Harp",
            "Timpani",
            "String Ensemble 1",
            "String Ensemble 2",
            "SynthStrings 1",
            "SynthStrings 2",
            "Choir Aahs",
            "Voice Oohs",
            "Synth Voice",
            "Orchestra Hit",
            "Trumpet",
            "Trombone",
            "Tuba",
            "Muted Trumpet",
            "French Horn",
            "Brass Section",
            "SynthBrass 1",
            "SynthBrass 2",
            "Soprano Sax",
            "Alto Sax",
            "Tenor Sax",
            "Baritone Sax",
            "Oboe",
            "English Horn",
            "Bassoon",
            "Clarinet",
            "Piccolo",
            "Flute",
            "Recorder",
            "Pan Flute",
            "Blown Bottle",
            "Shakuhachi",
            "Whistle",
            "Ocarina",
            "Lead 1 (square)",
            "Lead 2 (sawtooth)",
            "Lead 3 (calliope)",
            "Lead 4 (chiff)",
            "Lead 5 (charang)",
            "Lead 6 (voice)",
            "Lead 7 (fifths)",
            "Lead 8 (bass + lead)",
            "Pad 1 (new age)",
            "Pad 2 (warm)",
            "Pad 3 (polysynth)",
            "Pad 4 (choir)",
            "Pad 5 (bowed)",
            "Pad 6 (metallic)",
            "Pad 7 (halo)",
            "Pad 8 (sweep)",
            "FX 1 (rain)",
            "FX 2 (soundtrack)",
            "FX 3 (crystal)",
            "FX 4 (atmosphere)",
            "FX 5 (brightness)",
            "FX 6 (goblins)",
            "FX 7 (echoes)",
            "FX 8 (sci-fi)",
            "Sitar",
            "Banjo",
            "Shamisen",
            "Koto",
            "Kalimba",
            "Bag pipe",
            "Fiddle",
            "Shanai",
            "Tinkle Bell",
            "Agogo",
            "Steel Drums",
            "Woodblock",
            "Taiko Drum",
            "Melodic Tom",
            "Synth Drum",
            "Reverse Cymbal",
            "Guitar Fret Noise",
            "Breath Noise",
            "Seashore",
            "Bird Tweet",
            "Telephone Ring",
            "Helicopter",
            "Applause",
            "Gunshot"});
            this.ComboPresets.Location = new System.Drawing.Point(249, 247);
            this.ComboPresets.Name = "ComboPresets";
            this.ComboPresets.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ComboPresets.Size = new System.Drawing.Size(193, 21);
            this.ComboPresets.TabIndex = 6;
            this.ComboPresets.SelectedIndexChanged += new System.EventHandler(this.ComboPresets_SelectedIndexChanged);
            // 
            // CommandDisconnectDevices
            // 
            this.CommandDisconnectDevices.BackColor = System.Drawing.SystemColors.Control;
            this.CommandDisconnectDevices.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandDisconnectDevices.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandDisconnectDevices.Location = new System.Drawing.Point(231, 169);
            this.CommandDisconnectDevices.Name = "CommandDisconnectDevices";
            this.CommandDisconnectDevices.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandDisconnectDevices.Size = new System.Drawing.Size(113, 41);
            this.CommandDisconnectDevices.TabIndex = 2;
            this.CommandDisconnectDevices.Text = "Disconnect devices";
            this.CommandDisconnectDevices.UseVisualStyleBackColor = false;
            this.CommandDisconnectDevices.Click += new System.EventHandler(this.CommandDisconnectDevices_Click);
            // 
            // CommandConnectDevices
            // 
            this.CommandConnectDevices.BackColor = System.Drawing.SystemColors.Control;
            this.CommandConnectDevices.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandConnectDevices.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandConnectDevices.Location = new System.Drawing.Point(99, 169);
            this.CommandConnectDevices.Name = "CommandConnectDevices";
            this.CommandConnectDevices.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandConnectDevices.Size = new System.Drawing.Size(113, 41);
            this.CommandConnectDevices.TabIndex = 1;
            this.CommandConnectDevices.Text = "Connect devices";
            this.CommandConnectDevices.UseVisualStyleBackColor = false;
            this.CommandConnectDevices.Click += new System.EventHandler(this.CommandConnectDevices_Click);
            // 
            // Frame3
            // 
            this.Frame3.BackColor = System.Drawing.SystemColors.Control;
            this.Frame3.Controls.Add(this.ComboMidiInputs);
            this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame3.Location = new System.Drawing.Point(75, 81);
            this.Frame3.Name = "Frame3";
            this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame3.Size = new System.Drawing.Size(209, 65);
            this.Frame3.TabIndex = 20;
            this.Frame3.TabStop = false;
            this.Frame3.Text = "MIDI input devices";
            // 
            // ComboMidiInputs
            // 
            this.ComboMidiInputs.BackColor = System.Drawing.SystemColors.Window;
            this.ComboMidiInputs.Cursor = System.Windows.Forms.Cursors.Default;
            this.ComboMidiInputs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboMidiInputs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboMidiInputs.Location = new System.Drawing.Point(8, 24);
            this.ComboMidiInputs.Name = "ComboMidiInputs";
            this.ComboMidiInputs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ComboMidiInputs.Size = new System.Drawing.Size(185, 21);
            this.ComboMidiInputs.TabIndex = 4;
            // 
            // Frame1
            // 
            this.Frame1.BackColor = System.Drawing.SystemColors.Control;
            this.Frame1.Controls.Add(this.ComboMidiOutputs);
            this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame1.Location = new System.Drawing.Point(291, 81);
            this.Frame1.Name = "Frame1";
            this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame1.Size = new System.Drawing.Size(209, 65);
            this.Frame1.TabIndex = 19;
            this.Frame1.TabStop = false;
            this.Frame1.Text = "MIDI Output devices";
            // 
            // ComboMidiOutputs
            // 
            this.ComboMidiOutputs.BackColor = System.Drawing.SystemColors.Window;
            this.ComboMidiOutputs.Cursor = System.Windows.Forms.Cursors.Default;
            this.ComboMidiOutputs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboMidiOutputs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ComboMidiOutputs.Location = new System.Drawing.Point(8, 24);
            this.ComboMidiOutputs.Name = "ComboMidiOutputs";
            this.ComboMidiOutputs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ComboMidiOutputs.Size = new System.Drawing.Size(185, 21);
            this.ComboMidiOutputs.TabIndex = 5;
            // 
            // CommandReset
            // 
            this.CommandReset.BackColor = System.Drawing.SystemColors.Control;
            this.CommandReset.Cursor = System.Windows.Forms.Cursors.Default;
            this.CommandReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommandReset.Location = new System.Drawing.Point(363, 169);
            this.CommandReset.Name = "CommandReset";
            this.CommandReset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommandReset.Size = new System.Drawing.Size(113, 41);
            this.CommandReset.TabIndex = 3;
            this.CommandReset.Text = "Reset devices";
            this.CommandReset.UseVisualStyleBackColor = false;
            this.CommandReset.Click += new System.EventHandler(this.CommandReset_Click);
            // 
            // Frame2
            // 
            this.Frame2.BackColor = System.Drawing.SystemColors.Control;
            this.Frame2.Controls.Add(this.Picture1);
            this.Frame2.Controls.Add(this.OptionOctaveLow);
            this.Frame2.Controls.Add(this.OptionOctaveHigh);
            this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Frame2.Location = new System.Drawing.Point(121, 289);
            this.Frame2.Name = "Frame2";
            this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame2.Size = new System.Drawing.Size(345, 161);
            this.Frame2.TabIndex = 17;
            this.Frame2.TabStop = false;
            this.Frame2.Text = "Keyboard keys that will generate a note when pressed";
            // 
            // Picture1
            // 
            this.Picture1.BackColor = System.Drawing.SystemColors.Control;
            this.Picture1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture1.Image = ((System.Drawing.Image)(resources.GetObject("Picture1.Image")));
            this.Picture1.Location = new System.Drawing.Point(120, 24);
            this.Picture1.Name = "Picture1";
            this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture1.Size = new System.Drawing.Size(217, 129);
            this.Picture1.TabIndex = 4;
            this.Picture1.TabStop = false;
            // 
            // OptionOctaveLow
            // 
            this.OptionOctaveLow.BackColor = System.Drawing.SystemColors.Control;
            this.OptionOctaveLow.Cursor = System.Windows.Forms.Cursors.Default;
            this.OptionOctaveLow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.OptionOctaveLow.Location = new System.Drawing.Point(8, 24);
            this.OptionOctaveLow.Name = "OptionOctaveLow";
            this.OptionOctaveLow.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.OptionOctaveLow.Size = new System.Drawing.Size(105, 17);
            this.OptionOctaveLow.TabIndex = 7;
            this.OptionOctaveLow.TabStop = true;
            this.OptionOctaveLow.Text = "Lower Octave";
            this.OptionOctaveLow.UseVisualStyleBackColor = false;
            this.OptionOctaveLow.CheckedChanged += new System.EventHandler(this.OptionOctaveLow_CheckedChanged);
            // 
            // OptionOctaveHigh
            // 
            this.OptionOctaveHigh.BackColor = System.Drawing.SystemColors.Control;
            this.OptionOctaveHigh.Cursor = System.Windows.Forms.Cursors.Default;
            this.OptionOctaveHigh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.OptionOctaveHigh.Location = new System.Drawing.Point(8, 48);
            this.OptionOctaveHigh.Name = "OptionOctaveHigh";
            this.OptionOctaveHigh.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.OptionOctaveHigh.Size = new System.Drawing.Size(105, 17);
            this.OptionOctaveHigh.TabIndex = 8;
            this.OptionOctaveHigh.TabStop = true;
            this.OptionOctaveHigh.Text = "Higher Octave";
            this.OptionOctaveHigh.UseVisualStyleBackColor = false;
            this.OptionOctaveHigh.CheckedChanged += new System.EventHandler(this.OptionOctaveHigh_CheckedChanged);
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(177, 249);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(57, 17);
            this.Label2.TabIndex = 25;
            this.Label2.Text = "Presets:";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(45, 17);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(497, 17);
            this.Label1.TabIndex = 23;
            this.Label1.Text = "This sample shows how to use the embedded virtual MIDI piano keyboard.";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TimerUI
            // 
            this.TimerUI.Enabled = true;
            this.TimerUI.Tick += new System.EventHandler(this.TimerUI_Tick);
            // 
            // Timer1
            // 
            this.Timer1.Interval = 50;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // PicturePiano
            // 
            this.PicturePiano.BackColor = System.Drawing.Color.Black;
            this.PicturePiano.Cursor = System.Windows.Forms.Cursors.Default;
            this.PicturePiano.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PicturePiano.Location = new System.Drawing.Point(17, 465);
            this.PicturePiano.Name = "PicturePiano";
            this.PicturePiano.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PicturePiano.Size = new System.Drawing.Size(553, 89);
            this.PicturePiano.TabIndex = 16;
            this.PicturePiano.TabStop = false;
            this.PicturePiano.Visible = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Cursor = System.Windows.Forms.Cursors.Default;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(45, 34);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(497, 34);
            this.label3.TabIndex = 26;
            this.label3.Text = "In order to get the best from this sample it's strongly suggested connecting a physical MIDI keyboard as the input device and a physical synthesizer or a wavetable synthesizer as the output device.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 570);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ComboPresets);
            this.Controls.Add(this.CommandDisconnectDevices);
            this.Controls.Add(this.CommandConnectDevices);
            this.Controls.Add(this.Frame3);
            this.Controls.Add(this.Frame1);
            this.Controls.Add(this.CommandReset);
            this.Controls.Add(this.Frame2);
            this.Controls.Add(this.PicturePiano);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Simple Piano Keyboard";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.Frame3.ResumeLayout(false);
            this.Frame1.ResumeLayout(false);
            this.Frame2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicturePiano)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
