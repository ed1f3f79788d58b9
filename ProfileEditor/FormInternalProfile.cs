/*
 * Lists the console's internal profiles by name and loads the chosen one on OK. Load fills the
 * combo box from m_djConsole in index order, and OK casts the selected index back to
 * enumInternalProfiles, so item i must stay profile i.
 */
using System;
using System.Windows.Forms;
using ActiveDjConsoleNetApi;

namespace ProfileEditor
{
    public partial class FormInternalProfile : Form
    {
        /// <summary>
        /// Must be set before the form loads, since Load and OK use it.
        /// </summary>
        internal ActiveDjConsoleNetApi.ActiveDjConsoleNetApi m_djConsole;

        public FormInternalProfile()
        {
            InitializeComponent();
        }

        private void FormInternalProfile_Load(object sender, EventArgs e)
        {
            int iProfileCount = 0;

            // The count comes back through the ref argument; if it stays 0, the list stays empty
            // and nothing is selected.
            m_djConsole.MidiDjConsole.ProfileInternalCountGet(ref iProfileCount);
            if (iProfileCount > 0)
            {
                for (short shCount = 0; shCount < iProfileCount; shCount++)
                {
                    ComboProfiles.Items.Add(m_djConsole.MidiDjConsole.ProfileInternalNameGet((enumInternalProfiles)shCount));
                }
                ComboProfiles.SelectedIndex = 0;
            }
        }

        private void CommandOK_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the list is empty, so nothing is loaded then.
            if (ComboProfiles.SelectedIndex >= 0)
            {
                m_djConsole.MidiDjConsole.ProfileInternalLoad((enumInternalProfiles)ComboProfiles.SelectedIndex);
            }
            Close();
        }

        private void CommandCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
