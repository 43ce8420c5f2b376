/*
 * Lets the user set a terrain name and root folder, keeps both in the current user's registry key
 * between runs, and creates a fixed set of project subfolders, writing a terrain.pbl config when
 * source\terrain is newly made. A 10 ms timer polls the form to colour the folder box by whether
 * the path exists and to enable Browse and Create Subfolders. Each action appends a timestamped
 * line to the on-screen log, which can be exported to a text file. OK and closing the form both
 * write the two values back to the registry.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Microsoft.Win32;
using System.IO;


namespace ArmA2ProjectOrganizer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Kept in step with txt_rootFolder by load and Browse, and read from the box again when
        /// Create Subfolders runs, so a path typed by hand is used too.
        /// </summary>
        string rootDirectory;
        /// <summary>
        /// CreateSubKey opens the key, or creates it if absent, so it can be written to; it is
        /// opened once for the form's lifetime.
        /// </summary>
        RegistryKey regRoot = Registry.CurrentUser.CreateSubKey(@"Software\Bohemia Interactive Studio");
        /// <summary>
        /// Paths relative to the root folder; the pbl is written only for the source\terrain entry.
        /// </summary>
        string[] folders = { @"source", @"data", @"objects", @"sounds", @"other", @"source\terrain" };

        public frmMain()
        {
            InitializeComponent();
        }



        private void btn_Exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The colour doubles as state: the Create Subfolders check below reads LightSalmon
            // back instead of testing the path again, so this check must run first.
            if (!Directory.Exists(txt_rootFolder.Text))
                txt_rootFolder.BackColor = Color.LightSalmon;
            else txt_rootFolder.BackColor = Color.LightGreen;

            // Browse is usable only while the path box or the button itself has focus, re-checked
            // on every tick.
            if (txt_rootFolder.Focused || btn_Browse.Focused)
                btn_Browse.Enabled = true;
            else btn_Browse.Enabled = false;

            // Needs a non-empty name and an existing folder; for example, name "abc" with a
            // missing folder keeps the button disabled.
            if (txt_mapName.Text != "" && txt_rootFolder.BackColor != Color.LightSalmon)
                btn_createSubfolders.Enabled = true;
            else btn_createSubfolders.Enabled = false;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // GetValue returns null for a missing value, so ToString throws on a first run and
                // the catch supplies the defaults.
                txt_mapName.Text = regRoot.GetValue("LastTerrain_Name").ToString();
                txt_rootFolder.Text = regRoot.GetValue("LastTerrain_MapRoot").ToString();
                rootDirectory = txt_rootFolder.Text;
                Log("Loaded Succesfully");
            }
            catch (Exception err)
            {
                Log("loaded with Error: " + err.Message);
                // The default is the user's Documents folder plus ArmAWork; it is not created
                // here, so the box shows salmon until it exists.
                txt_rootFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ArmAWork";
                rootDirectory = txt_rootFolder.Text;
            }
        }

        /// <summary>
        /// Writes a fixed-format config with origin 0,0; for example ("terrain", 10, 100, 1000)
        /// gives PNGfilename=terrain.png; squareSize=10; minHeight=100; maxHeight=1000;. A file
        /// already at the path is overwritten.
        /// </summary>
        void CreatePBL(string locationToSave, string PNGFilename, int squareSize, int minHeight, int maxHeight)
        {
            Log("Start PBL Creation at " + locationToSave);
            StreamWriter sw = new StreamWriter(locationToSave);

            sw.WriteLine("class cfg");
            sw.WriteLine("{");
            sw.WriteLine("PNGfilename=" + PNGFilename + ".png;");
            sw.WriteLine("squareSize=" + squareSize + ";");
            sw.WriteLine("originX=0;");
            sw.WriteLine("originY=0;");
            sw.WriteLine("minHeight=" + minHeight + ";");
            sw.WriteLine("maxHeight=" + maxHeight + ";");
            sw.WriteLine("};");

            sw.Close();

            Log("PBL Creation Completed");
        }

        void Log(string dataToLog)
        {
            // Each entry is one list item, so the export writes it back as exactly one line.
            listView_Log.Items.Add(DateTime.Now.ToString() + "  ::  " + dataToLog);
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txt_rootFolder.Text = folderBrowserDialog.SelectedPath;
                rootDirectory = folderBrowserDialog.SelectedPath;
                Log("Terrain Root Path changed to " + folderBrowserDialog.SelectedPath);
            }
        }

        private void btn_createSubfolders_Click(object sender, EventArgs e)
        {
            rootDirectory = txt_rootFolder.Text;
            try
            {
                foreach (string folder in folders)
                {
                    // Existing folders are logged and skipped, so a second run only adds log lines
                    // and leaves an existing terrain.pbl untouched.
                    if (!Directory.Exists(rootDirectory + @"\" + folder))
                    {
                        Directory.CreateDirectory(rootDirectory + @"\" + folder);

                        if (folder == @"source\terrain")
                        {
                            CreatePBL(rootDirectory + @"\" + folder + @"\terrain.pbl", "terrain", 10, 100, 1000);
                        }

                        Log("Created Directory " + folder + " in " + rootDirectory);
                    }
                    else Log("Directory " + folder + " already exists in " + rootDirectory);
                }
                Log(" --- END OPERATION --- ");
            }
            catch (Exception err)
            {
                // A failure ends the loop at that folder; folders made before it stay, and END
                // OPERATION is not logged.
                Log(err.Message);
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Stores the box text as typed, even when the folder does not exist.
            regRoot.SetValue("LastTerrain_Name", txt_mapName.Text);
            regRoot.SetValue("LastTerrain_MapRoot", txt_rootFolder.Text);
            Log("Saved Values to Registry");
            Application.Exit();
        }

        private void btn_exportLog_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(saveFileDialog.FileName);
                foreach (ListViewItem i in listView_Log.Items)
                {
                    sw.WriteLine(i.Text);
                }
                sw.Close();
                MessageBox.Show(this, "Saved Log to " + saveFileDialog.FileName, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            regRoot.SetValue("LastTerrain_Name", txt_mapName.Text);
            regRoot.SetValue("LastTerrain_MapRoot", txt_rootFolder.Text);
            Log("Saved Values to Registry");
        }
    }
}
