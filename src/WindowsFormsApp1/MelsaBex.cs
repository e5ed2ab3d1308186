/*
 * Attaches to a chosen game client process, polls its memory, and shows the character, instance
 * and world in a small form, after checking a remote XML file for a newer version. Form1_Load
 * shows the local version, runs the update check, then fills the process list. AttachButton_Click
 * opens the selected process and sets HasAttached, which UpdateData needs before it reads
 * anything. UpdateTimer calls UpdateData from the start, so until a process is attached each tick
 * does nothing. The update check can swap MainPanel for UpdatePanel, whose link is opened by
 * LinkLabel_LinkClicked.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net;
using MelsaBex.Properties;
using System.Xml.Linq;
using Memory;

namespace WindowsFormsApp1
{
    public partial class MelsaBex : Form
    {
        
        /// <summary>
        /// Set only from the result of MemLib.OpenProcess. UpdateData reads nothing while it is
        /// false, and a failed attach sets it back to false.
        /// </summary>
        public bool HasAttached = false;
        /// <summary>
        /// Process ID last passed to MemLib.OpenProcess, the one that UpdateData shows.
        /// </summary>
        int AttachedProcessID;
        /// <summary>
        /// Flags set by CheckForAppUpdate for the two outcomes it shows in UpdateNotice.
        /// </summary>
        public bool IsUpdateAvalible = false;
        public bool UpdateCheckFailed = false;
        /// <summary>
        /// Filled from the remote XML by CheckForAppUpdate. These are static, so every instance of
        /// the form shares them, and AppLocation is the only input to LinkLabel_LinkClicked.
        /// </summary>
        static int AvalibleVersion;
        static string AppName;
        static string AppLocation;
        static string Notes;
        /// <summary>
        /// Local version, compared as a plain integer with the Version element of the remote file.
        /// While the remote number stays higher, the update panel appears on every start.
        /// </summary>
        static int CurrentVersion = 1;
        /// <summary>
        /// Base address of the version file; CheckForAppUpdate appends a question mark and a tick
        /// count to it on each load.
        /// </summary>
        static string XMLLocation = Settings.Default.XMLLocation;

        /// <summary>
        /// Single memory reader for the form. The attach button calls OpenProcess on it, and
        /// UpdateData's reads go to whatever process it last opened.
        /// </summary>
        public Mem MemLib = new Mem();

            public MelsaBex()
            {
                InitializeComponent();
               
            }

        /// <summary>
        /// Downloads the version file, then shows the update panel, flags a failed check, or leaves
        /// the form unchanged when the local version is current. It runs synchronously on the UI
        /// thread from Form1_Load, so a slow download delays the form's first display.
        /// </summary>
        private void CheckForAppUpdate()
        {
            // Turns off caching for every later WebRequest in the process, not only this one.
            WebRequest.DefaultCachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
            XDocument xmlfile;
            try
            {
                // The tick count makes each request URL different, so a cache along the way cannot
                // answer with an older copy.
                xmlfile = XDocument.Load(XMLLocation + "?" + DateTime.Now.Ticks.ToString());
            }
            catch (Exception)
            {
                // Any load or parse failure yields an empty document with no descendants, so all
                // four checks below fail and the failed-check branch runs.
                xmlfile = new XDocument();
            }

            // Descendants searches at any depth, so the elements need not be direct children of
            // the root; all four must exist somewhere.
            bool NameCheck = xmlfile.Descendants("Name").Any();
            // Version must also be a whole number, read as Convert.ToInt32 reads it below.
            bool VersionCheck = int.TryParse(string.Concat(xmlfile.Descendants("Version").Nodes()), out _);
            bool LinkCheck = xmlfile.Descendants("Link").Any();
            bool NotesCheck = xmlfile.Descendants("Notes").Any();


            if (NameCheck && VersionCheck && LinkCheck && NotesCheck)
            {
                var name = xmlfile.Descendants("Name");
                var version = xmlfile.Descendants("Version");
                var link = xmlfile.Descendants("Link");
                var notes = xmlfile.Descendants("Notes");

                // string.Concat of the nodes joins the contents of every matching element, so two
                // Name elements would run together, and any child markup is kept as text.
                AppName = string.Concat(name.Nodes());
                AvalibleVersion = Convert.ToInt32(string.Concat(version.Nodes()));
                AppLocation = string.Concat(link.Nodes());
                Notes = string.Concat(notes.Nodes());


                // With CurrentVersion 1 and a remote Version of 2, 1 < 2, so the update panel
                // replaces the main panel. A remote Version of 1 or less leaves the form as it is.
                if (CurrentVersion < AvalibleVersion)
                {
                    IsUpdateAvalible = true;
                    UpdateNotice.Visible = true;
                    MainPanel.Visible = false;
                    UpdatePanel.Visible = true;
                    NewVersionLabel.Text = Convert.ToString(AvalibleVersion);
                    LinkLabel.Text = AppLocation;
                    NotesLabel.Text = Notes;
                    return;
                }
            }
            else
            {
                // Reached when one of the four elements is missing, which includes a failed
                // download, or when Version is not a whole number; the main panel stays usable.
                UpdateCheckFailed = true;
                UpdateNotice.Visible = true;
                UpdateNotice.Text = "UPDATE CHECK FAILED";

            }


        }

        //Search for processes
        private void UpdateListButton_Click(object sender, EventArgs e)
        {
            // Cleared first so that pressing the button again does not pile up duplicate IDs.
            ProcessListCombo.Items.Clear();
            foreach (Process pk in Process.GetProcesses())
            {
                // ProcessName is the executable name without its extension, so this matches
                // ffxiv_dx11.exe; every running copy is listed by process ID.
                if (pk.ProcessName == "ffxiv_dx11")
                {
                    ProcessListCombo.Items.Add(pk.Id);
                }
            }
        }
        //Attach button
        private void AttachButton_Click(object sender, EventArgs e)
        {
            // Nothing happens when no ID is chosen. The list items are integers, but typed text is
            // parsed too, and text that is not a number is passed over like an empty box.
            int pid;
            if (int.TryParse(ProcessListCombo.Text, out pid))
            {
            HasAttached = MemLib.OpenProcess(pid);
            AttachedProcessID = pid;
            }
        }




        /// <summary>
        /// Runs one refresh on demand, the same work the timer does on each tick.
        /// </summary>
        private void TestButton_Click(object sender, EventArgs e)
        {

            UpdateData();

        }







        
        /// <summary>
        /// Reads the character name, instance number and world number from the attached process,
        /// then writes them into MainPanel's labels along with the world and data centre names.
        /// </summary>
        private void UpdateData()
        {
            // The shown process ID is the one last attached, which the reads go to, whatever the
            // combo box holds now.
            if (ProcessListCombo.Text != null && ProcessListCombo.Text != "" && HasAttached == true)
            {
                // Each address string starts from the ffxiv_dx11.exe module, and where commas
                // follow it continues through further offsets. The name is read with a length of
                // 32, and the two numbers as 2-byte values.
                string CharacterName = MemLib.readString("ffxiv_dx11.exe+0x1929369", "", 32);
                int CurrentInstanceID = MemLib.read2Byte("ffxiv_dx11.exe+0x18DFF10,0x1710,0x8,0x700,0x98,0x114", "");
                int WorldID = MemLib.read2Byte("ffxiv_dx11.exe+018B47F8,0x18,0x288", "");

                CurrentProcess.Text = AttachedProcessID.ToString();
                CurrentCharacter.Text = CharacterName;
                InstanceID.Text = CurrentInstanceID.ToString();

                // Both stay "None" for IDs with no test below, such as 86 to 89 or anything under
                // 23 or over 99. Each test compares the same value, so at most one matches; for
                // example, WorldID 36 sets World to Lich and Datacenter to Chaos. Some IDs set
                // Datacenter to the text INVALID.
                string World = "None";
                string Datacenter = "None";



                //Pulls the Datacenter from the World ID, and then sets those warlds to the accociated Datacenter
                if (WorldID == 23) { Datacenter = "Mana"; World = "Asura"; }
                if (WorldID == 24) { Datacenter = "Mana"; World = "Belias"; }
                if (WorldID == 25) { Datacenter = "INVALID"; World = "Chaos"; }
                if (WorldID == 26) { Datacenter = "INVALID"; World = "Hecatoncheir"; }
                if (WorldID == 27) { Datacenter = "INVALID"; World = "Moomba"; }
                if (WorldID == 28) { Datacenter = "Mana"; World = "Pandaemonium"; }
                if (WorldID == 29) { Datacenter = "Mana"; World = "Shinryu"; }
                if (WorldID == 30) { Datacenter = "Elemental"; World = "Unicorn"; }
                if (WorldID == 31) { Datacenter = "Gaia"; World = "Yojimbo"; }
                if (WorldID == 32) { Datacenter = "Gaia"; World = "Zeromus"; }
                if (WorldID == 33) { Datacenter = "INVALID"; World = "Twintania"; }
                if (WorldID == 34) { Datacenter = "Primal"; World = "Brynhildr"; }
                if (WorldID == 35) { Datacenter = "Primal"; World = "Famfrit"; }
                if (WorldID == 36) { Datacenter = "Chaos"; World = "Lich"; }
                if (WorldID == 37) { Datacenter = "Aether"; World = "Mateus"; }
                if (WorldID == 38) { Datacenter = "INVALID"; World = "Shemhazai"; }
                if (WorldID == 39) { Datacenter = "Chaos"; World = "Omega"; }
                if (WorldID == 40) { Datacenter = "Aether"; World = "Jenova"; }
                if (WorldID == 41) { Datacenter = "Aether"; World = "Zalera"; }
                if (WorldID == 42) { Datacenter = "Chaos"; World = "Zodiark"; }
                if (WorldID == 43) { Datacenter = "Gaia"; World = "Alexander"; }
                if (WorldID == 44) { Datacenter = "Mana"; World = "Anima"; }
                if (WorldID == 45) { Datacenter = "Elemental"; World = "Carbuncle"; }
                if (WorldID == 46) { Datacenter = "Gaia"; World = "Fenrir"; }
                if (WorldID == 47) { Datacenter = "Mana"; World = "Hades"; }
                if (WorldID == 48) { Datacenter = "Mana"; World = "Ixion"; }
                if (WorldID == 49) { Datacenter = "Elemental"; World = "Kujata"; }
                if (WorldID == 50) { Datacenter = "Elemental"; World = "Typhon"; }
                if (WorldID == 51) { Datacenter = "Gaia"; World = "Ultima"; }
                if (WorldID == 52) { Datacenter = "Gaia"; World = "Valefor"; }
                if (WorldID == 53) { Datacenter = "Primal"; World = "Exodus"; }
                if (WorldID == 54) { Datacenter = "Aether"; World = "Faerie"; }
                if (WorldID == 55) { Datacenter = "Primal"; World = "Lamia"; }
                if (WorldID == 56) { Datacenter = "Chaos"; World = "Phoenix"; }
                if (WorldID == 57) { Datacenter = "Aether"; World = "Siren"; }
                if (WorldID == 58) { Datacenter = "Elemental"; World = "Garuda"; }
                if (WorldID == 59) { Datacenter = "Gaia"; World = "Ifrit"; }
                if (WorldID == 60) { Datacenter = "Elemental"; World = "Ramuh"; }
                if (WorldID == 61) { Datacenter = "Mana"; World = "Titan"; }
                if (WorldID == 62) { Datacenter = "Primal"; World = "Diabolos"; }
                if (WorldID == 63) { Datacenter = "Aether"; World = "Gilgamesh"; }
                if (WorldID == 64) { Datacenter = "Primal"; World = "Leviathan"; }
                if (WorldID == 65) { Datacenter = "Aether"; World = "Midgardsormr"; }
                if (WorldID == 66) { Datacenter = "Chaos"; World = "Odin"; }
                if (WorldID == 67) { Datacenter = "Chaos"; World = "Shiva"; }
                if (WorldID == 68) { Datacenter = "Elemental"; World = "Atomos"; }
                if (WorldID == 69) { Datacenter = "Gaia"; World = "Bahamut"; }
                if (WorldID == 70) { Datacenter = "Mana"; World = "Chocobo"; }
                if (WorldID == 71) { Datacenter = "Chaos"; World = "Moogle"; }
                if (WorldID == 72) { Datacenter = "Elemental"; World = "Tonberry"; }
                if (WorldID == 73) { Datacenter = "Aether"; World = "Adamantoise"; }
                if (WorldID == 74) { Datacenter = "Aether"; World = "Coeurl"; }
                if (WorldID == 75) { Datacenter = "Primal"; World = "Malboro"; }
                if (WorldID == 76) { Datacenter = "Gaia"; World = "Tiamat"; }
                if (WorldID == 77) { Datacenter = "Primal"; World = "Ultros"; }
                if (WorldID == 78) { Datacenter = "Primal"; World = "Behemoth"; }
                if (WorldID == 79) { Datacenter = "Aether"; World = "Cactuar"; }
                if (WorldID == 80) { Datacenter = "Chaos"; World = "Cerberus"; }
                if (WorldID == 81) { Datacenter = "Aether"; World = "Goblin"; }
                if (WorldID == 82) { Datacenter = "Mana"; World = "Mandragora"; }
                if (WorldID == 83) { Datacenter = "Chaos"; World = "Louisoix"; }
                if (WorldID == 84) { Datacenter = "INVALID"; World = "Syldra"; }
                if (WorldID == 85) { Datacenter = "INVALID"; World = "Spriggan"; }
                if (WorldID == 90) { Datacenter = "Elemental"; World = "Aegis"; }
                if (WorldID == 91) { Datacenter = "Aether"; World = "Balmung"; }
                if (WorldID == 92) { Datacenter = "Gaia"; World = "Durandal"; }
                if (WorldID == 93) { Datacenter = "Primal"; World = "Excalibur"; }
                if (WorldID == 94) { Datacenter = "Elemental"; World = "Gungnir"; }
                if (WorldID == 95) { Datacenter = "Primal"; World = "Hyperion"; }
                if (WorldID == 96) { Datacenter = "Mana"; World = "Masamune"; }
                if (WorldID == 97) { Datacenter = "Chaos"; World = "Ragnarok"; }
                if (WorldID == 98) { Datacenter = "Gaia"; World = "Ridill"; }
                if (WorldID == 99) { Datacenter = "Aether"; World = "Sargatanas"; }

                // Written on every call, so a world that is not recognised shows None again on the
                // next tick.
                CurrentServer.Text = World;
                CurrentDatacenter.Text = Datacenter;


            }
        }


        /// <summary>
        /// Shows the local version, runs the update check, then lists running game clients the same
        /// way UpdateListButton_Click does.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            VersionNumberLabel.Text = Convert.ToString(CurrentVersion);
            CheckForAppUpdate();
            //Search for processes
            ProcessListCombo.Items.Clear();
            foreach (Process pk in Process.GetProcesses())
            {
                if (pk.ProcessName == "ffxiv_dx11")
                {
                    ProcessListCombo.Items.Add(pk.Id);
                }
            }
        }



        /// <summary>
        /// Fires every 500 ms because the designer enables UpdateTimer with that interval;
        /// UpdateData returns at once until a process is attached.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            UpdateData();
        }

        private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Uri link;
            // Only an absolute http or https address from the version file is passed to
            // Process.Start; anything else, including a null AppLocation, is ignored.
            if (Uri.TryCreate(AppLocation, UriKind.Absolute, out link) && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
        }
    }
}
