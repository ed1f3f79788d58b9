namespace ProfileEditor {
   partial class FormMain {
      /// <summary>
      /// Variabile di progettazione necessaria.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Pulire le risorse in uso.
      /// </summary>
      /// <param name="disposing">ora è true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Codice generato da Progettazione Windows Form

      /// <summary>
      /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
      /// il contenuto del metodo con l'editor di codice.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
         this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
         this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
         this.Frame1 = new System.Windows.Forms.GroupBox();
         this.OptionDisplay = new System.Windows.Forms.RadioButton();
         this.CommandAddItem = new System.Windows.Forms.Button();
         this.CommandRemoveItem = new System.Windows.Forms.Button();
         this.CommandEditItem = new System.Windows.Forms.Button();
         this.OptionButtonsWithLed = new System.Windows.Forms.RadioButton();
         this.OptionAllTypes = new System.Windows.Forms.RadioButton();
         this.OptionLeds = new System.Windows.Forms.RadioButton();
         this.OptionRangeControls = new System.Windows.Forms.RadioButton();
         this.OptionButtons = new System.Windows.Forms.RadioButton();
         this.ListItems = new System.Windows.Forms.ListBox();
         this.TextDescription = new System.Windows.Forms.TextBox();
         this.TextProfileAuthor = new System.Windows.Forms.TextBox();
         this.TextProfileName = new System.Windows.Forms.TextBox();
         this.Frame3 = new System.Windows.Forms.GroupBox();
         this.ComboMidiOutputs = new System.Windows.Forms.ComboBox();
         this.CheckConnect = new System.Windows.Forms.CheckBox();
         this.ComboMidiInputs = new System.Windows.Forms.ComboBox();
         this.Label2 = new System.Windows.Forms.Label();
         this.Label1 = new System.Windows.Forms.Label();
         this.Label5 = new System.Windows.Forms.Label();
         this.Label4 = new System.Windows.Forms.Label();
         this.Label3 = new System.Windows.Forms.Label();
         this.MainMenu1 = new System.Windows.Forms.MenuStrip();
         this.mnuProfile = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuProfileNew = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuSep0 = new System.Windows.Forms.ToolStripSeparator();
         this.mnuProfileLoad = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuProfileLoadInternal = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuProfileSave = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuProfileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
         this.mnuProfileExit = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuItems = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuItemsAddNew = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuItemsEdit = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuItemsRemove = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuItems0 = new System.Windows.Forms.ToolStripSeparator();
         this.mnuItemsRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuTest = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuTestStartInput = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuTestStartOutput = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuTestStartDisplaySegments = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuHelpGuide = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
         this.Timer1 = new System.Windows.Forms.Timer(this.components);
         this.TimerUserInterface = new System.Windows.Forms.Timer(this.components);
         this.Frame1.SuspendLayout();
         this.Frame3.SuspendLayout();
         this.MainMenu1.SuspendLayout();
         this.SuspendLayout();
         // 
         // openFileDialog1
         // 
         this.openFileDialog1.FileName = "openFileDialog1";
         // 
         // Frame1
         // 
         this.Frame1.BackColor = System.Drawing.SystemColors.Control;
         this.Frame1.Controls.Add(this.OptionDisplay);
         this.Frame1.Controls.Add(this.CommandAddItem);
         this.Frame1.Controls.Add(this.CommandRemoveItem);
         this.Frame1.Controls.Add(this.CommandEditItem);
         this.Frame1.Controls.Add(this.OptionButtonsWithLed);
         this.Frame1.Controls.Add(this.OptionAllTypes);
         this.Frame1.Controls.Add(this.OptionLeds);
         this.Frame1.Controls.Add(this.OptionRangeControls);
         this.Frame1.Controls.Add(this.OptionButtons);
         this.Frame1.Controls.Add(this.ListItems);
         this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
         this.Frame1.Location = new System.Drawing.Point(17, 275);
         this.Frame1.Name = "Frame1";
         this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.Frame1.Size = new System.Drawing.Size(665, 305);
         this.Frame1.TabIndex = 22;
         this.Frame1.TabStop = false;
         this.Frame1.Text = "Items inside the profile";
         // 
         // OptionDisplay
         // 
         this.OptionDisplay.Appearance = System.Windows.Forms.Appearance.Button;
         this.OptionDisplay.BackColor = System.Drawing.SystemColors.Control;
         this.OptionDisplay.Cursor = System.Windows.Forms.Cursors.Default;
         this.OptionDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
         this.OptionDisplay.Location = new System.Drawing.Point(450, 16);
         this.OptionDisplay.Name = "OptionDisplay";
         this.OptionDisplay.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.OptionDisplay.Size = new System.Drawing.Size(97, 25);
         this.OptionDisplay.TabIndex = 23;
         this.OptionDisplay.TabStop = true;
         this.OptionDisplay.Text = "Display elements";
         this.OptionDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.OptionDisplay.UseVisualStyleBackColor = false;
         this.OptionDisplay.CheckedChanged += new System.EventHandler(this.OptionDisplay_CheckedChanged);
         // 
         // CommandAddItem
         // 
         this.CommandAddItem.BackColor = System.Drawing.SystemColors.Control;
         this.CommandAddItem.Cursor = System.Windows.Forms.Cursors.Default;
         this.CommandAddItem.ForeColor = System.Drawing.SystemColors.ControlText;
         this.CommandAddItem.Location = new System.Drawing.Point(8, 264);
         this.CommandAddItem.Name = "CommandAddItem";
         this.CommandAddItem.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.CommandAddItem.Size = new System.Drawing.Size(169, 25);
         this.CommandAddItem.TabIndex = 22;
         this.CommandAddItem.Text = "Add a new item to the profile...";
         this.CommandAddItem.UseVisualStyleBackColor = false;
         this.CommandAddItem.Click += new System.EventHandler(this.CommandAddItem_Click);
         // 
         // CommandRemoveItem
         // 
         this.CommandRemoveItem.BackColor = System.Drawing.SystemColors.Control;
         this.CommandRemoveItem.Cursor = System.Windows.Forms.Cursors.Default;
         this.CommandRemoveItem.Enabled = false;
         this.CommandRemoveItem.ForeColor = System.Drawing.SystemColors.ControlText;
         this.CommandRemoveItem.Location = new System.Drawing.Point(488, 264);
         this.CommandRemoveItem.Name = "CommandRemoveItem";
         this.CommandRemoveItem.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.CommandRemoveItem.Size = new System.Drawing.Size(169, 25);
         this.CommandRemoveItem.TabIndex = 21;
         this.CommandRemoveItem.Text = "Remove selected item";
         this.CommandRemoveItem.UseVisualStyleBackColor = false;
         this.CommandRemoveItem.Click += new System.EventHandler(this.CommandRemoveItem_Click);
         // 
         // CommandEditItem
         // 
         this.CommandEditItem.BackColor = System.Drawing.SystemColors.Control;
         this.CommandEditItem.Cursor = System.Windows.Forms.Cursors.Default;
         this.CommandEditItem.Enabled = false;
         this.CommandEditItem.ForeColor = System.Drawing.SystemColors.ControlText;
         this.CommandEditItem.Location = new System.Drawing.Point(248, 264);
         this.CommandEditItem.Name = "CommandEditItem";
         this.CommandEditItem.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.CommandEditItem.Size = new System.Drawing.Size(169, 25);
         this.CommandEditItem.TabIndex = 20;
         this.CommandEditItem.Text = "Edit selected item...";
         this.CommandEditItem.UseVisualStyleBackColor = false;
         this.CommandEditItem.Click += new System.EventHandler(this.CommandEditItem_Click);
         // 
         // OptionButtonsWithLed
         // 
         this.OptionButtonsWithLed.Appearance = System.Windows.Forms.Appearance.Button;
         this.OptionButtonsWithLed.BackColor = System.Drawing.SystemColors.Control;
         this.OptionButtonsWithLed.Cursor = System.Windows.Forms.Cursors.Default;
         this.OptionButtonsWithLed.ForeColor = System.Drawing.SystemColors.ControlText;
         this.OptionButtonsWithLed.Location = new System.Drawing.Point(119, 16);
         this.OptionButtonsWithLed.Name = "OptionButtonsWithLed";
         this.OptionButtonsWithLed.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.OptionButtonsWithLed.Size = new System.Drawing.Size(97, 25);
         this.OptionButtonsWithLed.TabIndex = 19;
         this.OptionButtonsWithLed.TabStop = true;
         this.OptionButtonsWithLed.Text = "Buttons with led";
         this.OptionButtonsWithLed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.OptionButtonsWithLed.UseVisualStyleBackColor = false;
         this.OptionButtonsWithLed.CheckedChanged += new System.EventHandler(this.OptionButtonsWithLed_CheckedChanged);
         // 
         // OptionAllTypes
         // 
         this.OptionAllTypes.Appearance = System.Windows.Forms.Appearance.Button;
         this.OptionAllTypes.BackColor = System.Drawing.SystemColors.Control;
         this.OptionAllTypes.Cursor = System.Windows.Forms.Cursors.Default;
         this.OptionAllTypes.ForeColor = System.Drawing.SystemColors.ControlText;
         this.OptionAllTypes.Location = new System.Drawing.Point(560, 16);
         this.OptionAllTypes.Name = "OptionAllTypes";
         this.OptionAllTypes.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.OptionAllTypes.Size = new System.Drawing.Size(97, 25);
         this.OptionAllTypes.TabIndex = 18;
         this.OptionAllTypes.TabStop = true;
         this.OptionAllTypes.Text = "All types";
         this.OptionAllTypes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.OptionAllTypes.UseVisualStyleBackColor = false;
         this.OptionAllTypes.CheckedChanged += new System.EventHandler(this.OptionAllTypes_CheckedChanged);
         // 
         // OptionLeds
         // 
         this.OptionLeds.Appearance = System.Windows.Forms.Appearance.Button;
         this.OptionLeds.BackColor = System.Drawing.SystemColors.Control;
         this.OptionLeds.Cursor = System.Windows.Forms.Cursors.Default;
         this.OptionLeds.ForeColor = System.Drawing.SystemColors.ControlText;
         this.OptionLeds.Location = new System.Drawing.Point(340, 16);
         this.OptionLeds.Name = "OptionLeds";
         this.OptionLeds.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.OptionLeds.Size = new System.Drawing.Size(97, 25);
         this.OptionLeds.TabIndex = 17;
         this.OptionLeds.TabStop = true;
         this.OptionLeds.Text = "Leds";
         this.OptionLeds.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.OptionLeds.UseVisualStyleBackColor = false;
         this.OptionLeds.CheckedChanged += new System.EventHandler(this.OptionLeds_CheckedChanged);
         // 
         // OptionRangeControls
         // 
         this.OptionRangeControls.Appearance = System.Windows.Forms.Appearance.Button;
         this.OptionRangeControls.BackColor = System.Drawing.SystemColors.Control;
         this.OptionRangeControls.Cursor = System.Windows.Forms.Cursors.Default;
         this.OptionRangeControls.ForeColor = System.Drawing.SystemColors.ControlText;
         this.OptionRangeControls.Location = new System.Drawing.Point(229, 16);
         this.OptionRangeControls.Name = "OptionRangeControls";
         this.OptionRangeControls.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.OptionRangeControls.Size = new System.Drawing.Size(97, 25);
         this.OptionRangeControls.TabIndex = 16;
         this.OptionRangeControls.TabStop = true;
         this.OptionRangeControls.Text = "Range controls";
         this.OptionRangeControls.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.OptionRangeControls.UseVisualStyleBackColor = false;
         this.OptionRangeControls.CheckedChanged += new System.EventHandler(this.OptionRangeControls_CheckedChanged);
         // 
         // OptionButtons
         // 
         this.OptionButtons.Appearance = System.Windows.Forms.Appearance.Button;
         this.OptionButtons.BackColor = System.Drawing.SystemColors.Control;
         this.OptionButtons.Cursor = System.Windows.Forms.Cursors.Default;
         this.OptionButtons.ForeColor = System.Drawing.SystemColors.ControlText;
         this.OptionButtons.Location = new System.Drawing.Point(8, 16);
         this.OptionButtons.Name = "OptionButtons";
         this.OptionButtons.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.OptionButtons.Size = new System.Drawing.Size(97, 25);
         this.OptionButtons.TabIndex = 15;
         this.OptionButtons.TabStop = true;
         this.OptionButtons.Text = "Buttons";
         this.OptionButtons.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.OptionButtons.UseVisualStyleBackColor = false;
         this.OptionButtons.CheckedChanged += new System.EventHandler(this.OptionButtons_CheckedChanged);
         // 
         // ListItems
         // 
         this.ListItems.BackColor = System.Drawing.SystemColors.Window;
         this.ListItems.Cursor = System.Windows.Forms.Cursors.Default;
         this.ListItems.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ListItems.Location = new System.Drawing.Point(8, 48);
         this.ListItems.Name = "ListItems";
         this.ListItems.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.ListItems.Size = new System.Drawing.Size(649, 199);
         this.ListItems.TabIndex = 14;
         this.ListItems.DoubleClick += new System.EventHandler(this.ListItems_DoubleClick);
         // 
         // TextDescription
         // 
         this.TextDescription.AcceptsReturn = true;
         this.TextDescription.BackColor = System.Drawing.SystemColors.Window;
         this.TextDescription.Cursor = System.Windows.Forms.Cursors.IBeam;
         this.TextDescription.ForeColor = System.Drawing.SystemColors.WindowText;
         this.TextDescription.Location = new System.Drawing.Point(153, 199);
         this.TextDescription.MaxLength = 0;
         this.TextDescription.Name = "TextDescription";
         this.TextDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.TextDescription.Size = new System.Drawing.Size(393, 20);
         this.TextDescription.TabIndex = 17;
         // 
         // TextProfileAuthor
         // 
         this.TextProfileAuthor.AcceptsReturn = true;
         this.TextProfileAuthor.BackColor = System.Drawing.SystemColors.Window;
         this.TextProfileAuthor.Cursor = System.Windows.Forms.Cursors.IBeam;
         this.TextProfileAuthor.ForeColor = System.Drawing.SystemColors.WindowText;
         this.TextProfileAuthor.Location = new System.Drawing.Point(153, 243);
         this.TextProfileAuthor.MaxLength = 0;
         this.TextProfileAuthor.Name = "TextProfileAuthor";
         this.TextProfileAuthor.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.TextProfileAuthor.Size = new System.Drawing.Size(393, 20);
         this.TextProfileAuthor.TabIndex = 18;
         // 
         // TextProfileName
         // 
         this.TextProfileName.AcceptsReturn = true;
         this.TextProfileName.BackColor = System.Drawing.SystemColors.Window;
         this.TextProfileName.Cursor = System.Windows.Forms.Cursors.IBeam;
         this.TextProfileName.ForeColor = System.Drawing.SystemColors.WindowText;
         this.TextProfileName.Location = new System.Drawing.Point(153, 155);
         this.TextProfileName.MaxLength = 0;
         this.TextProfileName.Name = "TextProfileName";
         this.TextProfileName.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.TextProfileName.Size = new System.Drawing.Size(393, 20);
         this.TextProfileName.TabIndex = 16;
         // 
         // Frame3
         // 
         this.Frame3.BackColor = System.Drawing.SystemColors.Control;
         this.Frame3.Controls.Add(this.ComboMidiOutputs);
         this.Frame3.Controls.Add(this.CheckConnect);
         this.Frame3.Controls.Add(this.ComboMidiInputs);
         this.Frame3.Controls.Add(this.Label2);
         this.Frame3.Controls.Add(this.Label1);
         this.Frame3.ForeColor = System.Drawing.SystemColors.ControlText;
         this.Frame3.Location = new System.Drawing.Point(153, 35);
         this.Frame3.Name = "Frame3";
         this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.Frame3.Size = new System.Drawing.Size(393, 97);
         this.Frame3.TabIndex = 15;
         this.Frame3.TabStop = false;
         this.Frame3.Text = "MIDI DJ Console";
         // 
         // ComboMidiOutputs
         // 
         this.ComboMidiOutputs.BackColor = System.Drawing.SystemColors.Window;
         this.ComboMidiOutputs.Cursor = System.Windows.Forms.Cursors.Default;
         this.ComboMidiOutputs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.ComboMidiOutputs.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ComboMidiOutputs.Location = new System.Drawing.Point(200, 40);
         this.ComboMidiOutputs.Name = "ComboMidiOutputs";
         this.ComboMidiOutputs.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.ComboMidiOutputs.Size = new System.Drawing.Size(185, 21);
         this.ComboMidiOutputs.TabIndex = 3;
         // 
         // CheckConnect
         // 
         this.CheckConnect.Appearance = System.Windows.Forms.Appearance.Button;
         this.CheckConnect.BackColor = System.Drawing.SystemColors.Control;
         this.CheckConnect.Cursor = System.Windows.Forms.Cursors.Default;
         this.CheckConnect.ForeColor = System.Drawing.SystemColors.ControlText;
         this.CheckConnect.Location = new System.Drawing.Point(120, 64);
         this.CheckConnect.Name = "CheckConnect";
         this.CheckConnect.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.CheckConnect.Size = new System.Drawing.Size(153, 25);
         this.CheckConnect.TabIndex = 4;
         this.CheckConnect.Text = "Connect DJ console";
         this.CheckConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.CheckConnect.UseVisualStyleBackColor = false;
         this.CheckConnect.CheckedChanged += new System.EventHandler(this.CheckConnect_CheckedChanged);
         // 
         // ComboMidiInputs
         // 
         this.ComboMidiInputs.BackColor = System.Drawing.SystemColors.Window;
         this.ComboMidiInputs.Cursor = System.Windows.Forms.Cursors.Default;
         this.ComboMidiInputs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.ComboMidiInputs.ForeColor = System.Drawing.SystemColors.WindowText;
         this.ComboMidiInputs.Location = new System.Drawing.Point(8, 40);
         this.ComboMidiInputs.Name = "ComboMidiInputs";
         this.ComboMidiInputs.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.ComboMidiInputs.Size = new System.Drawing.Size(185, 21);
         this.ComboMidiInputs.TabIndex = 2;
         // 
         // Label2
         // 
         this.Label2.BackColor = System.Drawing.SystemColors.Control;
         this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
         this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
         this.Label2.Location = new System.Drawing.Point(200, 24);
         this.Label2.Name = "Label2";
         this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.Label2.Size = new System.Drawing.Size(177, 17);
         this.Label2.TabIndex = 9;
         this.Label2.Text = "MIDI output devices";
         // 
         // Label1
         // 
         this.Label1.BackColor = System.Drawing.SystemColors.Control;
         this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
         this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
         this.Label1.Location = new System.Drawing.Point(8, 24);
         this.Label1.Name = "Label1";
         this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.Label1.Size = new System.Drawing.Size(177, 17);
         this.Label1.TabIndex = 8;
         this.Label1.Text = "MIDI input devices";
         // 
         // Label5
         // 
         this.Label5.BackColor = System.Drawing.SystemColors.Control;
         this.Label5.Cursor = System.Windows.Forms.Cursors.Default;
         this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
         this.Label5.Location = new System.Drawing.Point(154, 183);
         this.Label5.Name = "Label5";
         this.Label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.Label5.Size = new System.Drawing.Size(225, 17);
         this.Label5.TabIndex = 21;
         this.Label5.Text = "Profile description:";
         // 
         // Label4
         // 
         this.Label4.BackColor = System.Drawing.SystemColors.Control;
         this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
         this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
         this.Label4.Location = new System.Drawing.Point(154, 227);
         this.Label4.Name = "Label4";
         this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.Label4.Size = new System.Drawing.Size(225, 17);
         this.Label4.TabIndex = 20;
         this.Label4.Text = "Profile author:";
         // 
         // Label3
         // 
         this.Label3.BackColor = System.Drawing.SystemColors.Control;
         this.Label3.Cursor = System.Windows.Forms.Cursors.Default;
         this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
         this.Label3.Location = new System.Drawing.Point(154, 139);
         this.Label3.Name = "Label3";
         this.Label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.Label3.Size = new System.Drawing.Size(321, 17);
         this.Label3.TabIndex = 19;
         this.Label3.Text = "Profile name (mandatory for saving the profile):";
         // 
         // MainMenu1
         // 
         this.MainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProfile,
            this.mnuItems,
            this.mnuTest,
            this.mnuHelp});
         this.MainMenu1.Location = new System.Drawing.Point(0, 0);
         this.MainMenu1.Name = "MainMenu1";
         this.MainMenu1.Size = new System.Drawing.Size(698, 24);
         this.MainMenu1.TabIndex = 23;
         // 
         // mnuProfile
         // 
         this.mnuProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProfileNew,
            this.mnuSep0,
            this.mnuProfileLoad,
            this.mnuProfileLoadInternal,
            this.mnuProfileSave,
            this.mnuProfileSaveAs,
            this.mnuSep1,
            this.mnuProfileExit});
         this.mnuProfile.Name = "mnuProfile";
         this.mnuProfile.Size = new System.Drawing.Size(53, 20);
         this.mnuProfile.Text = "&Profile";
         // 
         // mnuProfileNew
         // 
         this.mnuProfileNew.Name = "mnuProfileNew";
         this.mnuProfileNew.Size = new System.Drawing.Size(157, 22);
         this.mnuProfileNew.Text = "&New";
         this.mnuProfileNew.Click += new System.EventHandler(this.mnuProfileNew_Click);
         // 
         // mnuSep0
         // 
         this.mnuSep0.Name = "mnuSep0";
         this.mnuSep0.Size = new System.Drawing.Size(154, 6);
         // 
         // mnuProfileLoad
         // 
         this.mnuProfileLoad.Name = "mnuProfileLoad";
         this.mnuProfileLoad.Size = new System.Drawing.Size(157, 22);
         this.mnuProfileLoad.Text = "Load from &file...";
         this.mnuProfileLoad.Click += new System.EventHandler(this.mnuProfileLoad_Click);
         // 
         // mnuProfileLoadInternal
         // 
         this.mnuProfileLoadInternal.Name = "mnuProfileLoadInternal";
         this.mnuProfileLoadInternal.Size = new System.Drawing.Size(157, 22);
         this.mnuProfileLoadInternal.Text = "&Load internal...";
         this.mnuProfileLoadInternal.Click += new System.EventHandler(this.mnuProfileLoadInternal_Click);
         // 
         // mnuProfileSave
         // 
         this.mnuProfileSave.Name = "mnuProfileSave";
         this.mnuProfileSave.Size = new System.Drawing.Size(157, 22);
         this.mnuProfileSave.Text = "&Save";
         this.mnuProfileSave.Click += new System.EventHandler(this.mnuProfileSave_Click);
         // 
         // mnuProfileSaveAs
         // 
         this.mnuProfileSaveAs.Name = "mnuProfileSaveAs";
         this.mnuProfileSaveAs.Size = new System.Drawing.Size(157, 22);
         this.mnuProfileSaveAs.Text = "Save &As...";
         this.mnuProfileSaveAs.Click += new System.EventHandler(this.mnuProfileSaveAs_Click);
         // 
         // mnuSep1
         // 
         this.mnuSep1.Name = "mnuSep1";
         this.mnuSep1.Size = new System.Drawing.Size(154, 6);
         // 
         // mnuProfileExit
         // 
         this.mnuProfileExit.Name = "mnuProfileExit";
         this.mnuProfileExit.Size = new System.Drawing.Size(157, 22);
         this.mnuProfileExit.Text = "&Exit";
         this.mnuProfileExit.Click += new System.EventHandler(this.mnuProfileExit_Click);
         // 
         // mnuItems
         // 
         this.mnuItems.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItemsAddNew,
            this.mnuItemsEdit,
            this.mnuItemsRemove,
            this.mnuItems0,
            this.mnuItemsRemoveAll});
         this.mnuItems.Name = "mnuItems";
         this.mnuItems.Size = new System.Drawing.Size(48, 20);
         this.mnuItems.Text = "&Items";
         // 
         // mnuItemsAddNew
         // 
         this.mnuItemsAddNew.Name = "mnuItemsAddNew";
         this.mnuItemsAddNew.Size = new System.Drawing.Size(164, 22);
         this.mnuItemsAddNew.Text = "&Add new...";
         this.mnuItemsAddNew.Click += new System.EventHandler(this.mnuItemsAddNew_Click);
         // 
         // mnuItemsEdit
         // 
         this.mnuItemsEdit.Name = "mnuItemsEdit";
         this.mnuItemsEdit.Size = new System.Drawing.Size(164, 22);
         this.mnuItemsEdit.Text = "&Edit selected...";
         this.mnuItemsEdit.Click += new System.EventHandler(this.mnuItemsEdit_Click);
         // 
         // mnuItemsRemove
         // 
         this.mnuItemsRemove.Name = "mnuItemsRemove";
         this.mnuItemsRemove.Size = new System.Drawing.Size(164, 22);
         this.mnuItemsRemove.Text = "&Remove selected";
         this.mnuItemsRemove.Click += new System.EventHandler(this.mnuItemsRemove_Click);
         // 
         // mnuItems0
         // 
         this.mnuItems0.Name = "mnuItems0";
         this.mnuItems0.Size = new System.Drawing.Size(161, 6);
         // 
         // mnuItemsRemoveAll
         // 
         this.mnuItemsRemoveAll.Name = "mnuItemsRemoveAll";
         this.mnuItemsRemoveAll.Size = new System.Drawing.Size(164, 22);
         this.mnuItemsRemoveAll.Text = "Remove all &items";
         this.mnuItemsRemoveAll.Click += new System.EventHandler(this.mnuItemsRemoveAll_Click);
         // 
         // mnuTest
         // 
         this.mnuTest.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTestStartInput,
            this.mnuTestStartOutput,
            this.mnuTestStartDisplaySegments});
         this.mnuTest.Name = "mnuTest";
         this.mnuTest.Size = new System.Drawing.Size(41, 20);
         this.mnuTest.Text = "&Test";
         // 
         // mnuTestStartInput
         // 
         this.mnuTestStartInput.Name = "mnuTestStartInput";
         this.mnuTestStartInput.Size = new System.Drawing.Size(228, 22);
         this.mnuTestStartInput.Text = "Start &input controls tests...";
         this.mnuTestStartInput.Click += new System.EventHandler(this.mnuTestStartInput_Click);
         // 
         // mnuTestStartOutput
         // 
         this.mnuTestStartOutput.Name = "mnuTestStartOutput";
         this.mnuTestStartOutput.Size = new System.Drawing.Size(228, 22);
         this.mnuTestStartOutput.Text = "Start &output leds tests...";
         this.mnuTestStartOutput.Click += new System.EventHandler(this.mnuTestStartOutput_Click);
         // 
         // mnuTestStartDisplaySegments
         // 
         this.mnuTestStartDisplaySegments.Name = "mnuTestStartDisplaySegments";
         this.mnuTestStartDisplaySegments.Size = new System.Drawing.Size(228, 22);
         this.mnuTestStartDisplaySegments.Text = "Start display &segments tests...";
         this.mnuTestStartDisplaySegments.Click += new System.EventHandler(this.mnuTestStartDisplaySegments_Click);
         // 
         // mnuHelp
         // 
         this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpGuide,
            this.mnuHelpAbout});
         this.mnuHelp.Name = "mnuHelp";
         this.mnuHelp.Size = new System.Drawing.Size(44, 20);
         this.mnuHelp.Text = "&Help";
         // 
         // mnuHelpGuide
         // 
         this.mnuHelpGuide.Name = "mnuHelpGuide";
         this.mnuHelpGuide.Size = new System.Drawing.Size(116, 22);
         this.mnuHelpGuide.Text = "&Guide...";
         this.mnuHelpGuide.Click += new System.EventHandler(this.mnuHelpGuide_Click);
         // 
         // mnuHelpAbout
         // 
         this.mnuHelpAbout.Name = "mnuHelpAbout";
         this.mnuHelpAbout.Size = new System.Drawing.Size(116, 22);
         this.mnuHelpAbout.Text = "&About...";
         this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
         // 
         // Timer1
         // 
         this.Timer1.Interval = 50;
         this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
         // 
         // TimerUserInterface
         // 
         this.TimerUserInterface.Enabled = true;
         this.TimerUserInterface.Tick += new System.EventHandler(this.TimerUserInterface_Tick);
         // 
         // FormMain
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(698, 589);
         this.Controls.Add(this.Frame1);
         this.Controls.Add(this.TextDescription);
         this.Controls.Add(this.TextProfileAuthor);
         this.Controls.Add(this.TextProfileName);
         this.Controls.Add(this.Frame3);
         this.Controls.Add(this.Label5);
         this.Controls.Add(this.Label4);
         this.Controls.Add(this.Label3);
         this.Controls.Add(this.MainMenu1);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "FormMain";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "MIDI DJ Console Profile Editor";
         this.Load += new System.EventHandler(this.FormMain_Load);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
         this.Frame1.ResumeLayout(false);
         this.Frame3.ResumeLayout(false);
         this.MainMenu1.ResumeLayout(false);
         this.MainMenu1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      public System.Windows.Forms.Timer Timer1;
      public System.Windows.Forms.Timer TimerUserInterface;
      private System.Windows.Forms.OpenFileDialog openFileDialog1;
      private System.Windows.Forms.SaveFileDialog saveFileDialog1;
      public System.Windows.Forms.GroupBox Frame1;
      public System.Windows.Forms.RadioButton OptionDisplay;
      public System.Windows.Forms.Button CommandAddItem;
      public System.Windows.Forms.Button CommandRemoveItem;
      public System.Windows.Forms.Button CommandEditItem;
      public System.Windows.Forms.RadioButton OptionButtonsWithLed;
      public System.Windows.Forms.RadioButton OptionAllTypes;
      public System.Windows.Forms.RadioButton OptionLeds;
      public System.Windows.Forms.RadioButton OptionRangeControls;
      public System.Windows.Forms.RadioButton OptionButtons;
      public System.Windows.Forms.ListBox ListItems;
      public System.Windows.Forms.TextBox TextDescription;
      public System.Windows.Forms.TextBox TextProfileAuthor;
      public System.Windows.Forms.TextBox TextProfileName;
      public System.Windows.Forms.GroupBox Frame3;
      public System.Windows.Forms.ComboBox ComboMidiOutputs;
      public System.Windows.Forms.CheckBox CheckConnect;
      public System.Windows.Forms.ComboBox ComboMidiInputs;
      public System.Windows.Forms.Label Label2;
      public System.Windows.Forms.Label Label1;
      public System.Windows.Forms.Label Label5;
      public System.Windows.Forms.Label Label4;
      public System.Windows.Forms.Label Label3;
      public System.Windows.Forms.MenuStrip MainMenu1;
      public System.Windows.Forms.ToolStripMenuItem mnuProfile;
      public System.Windows.Forms.ToolStripMenuItem mnuProfileNew;
      public System.Windows.Forms.ToolStripSeparator mnuSep0;
      public System.Windows.Forms.ToolStripMenuItem mnuProfileLoad;
      public System.Windows.Forms.ToolStripMenuItem mnuProfileLoadInternal;
      public System.Windows.Forms.ToolStripMenuItem mnuProfileSave;
      public System.Windows.Forms.ToolStripMenuItem mnuProfileSaveAs;
      public System.Windows.Forms.ToolStripSeparator mnuSep1;
      public System.Windows.Forms.ToolStripMenuItem mnuProfileExit;
      public System.Windows.Forms.ToolStripMenuItem mnuItems;
      public System.Windows.Forms.ToolStripMenuItem mnuItemsAddNew;
      public System.Windows.Forms.ToolStripMenuItem mnuItemsEdit;
      public System.Windows.Forms.ToolStripMenuItem mnuItemsRemove;
      public System.Windows.Forms.ToolStripSeparator mnuItems0;
      public System.Windows.Forms.ToolStripMenuItem mnuItemsRemoveAll;
      public System.Windows.Forms.ToolStripMenuItem mnuTest;
      public System.Windows.Forms.ToolStripMenuItem mnuTestStartInput;
      public System.Windows.Forms.ToolStripMenuItem mnuTestStartOutput;
      public System.Windows.Forms.ToolStripMenuItem mnuTestStartDisplaySegments;
      public System.Windows.Forms.ToolStripMenuItem mnuHelp;
      public System.Windows.Forms.ToolStripMenuItem mnuHelpGuide;
      public System.Windows.Forms.ToolStripMenuItem mnuHelpAbout;
   }
}
