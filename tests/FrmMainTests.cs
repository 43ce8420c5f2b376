/*
 * Drives frmMain through xUnit, which builds a fresh instance of this class per test, so every
 * test gets its own form, a unique temp folder, and the two current-user registry values recorded
 * at construction and put back on Dispose. Tests seed the registry with SetRegistry, invoke
 * private handlers by name with Call, read controls through Field and Box, and check results
 * against the texts of the log ListView's rows. Any modal loop a test enters must be preceded by
 * Press, whose timer is the only thing that can end it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArmA2ProjectOrganizer;
using Microsoft.Win32;
using Xunit;

// The jobs of ../shared/JOBS.md on frmMain as Program creates it. Its handlers are private and its
// dialogs modal: the tests call handlers by reflection and press the dialogs' buttons from a timer.
public class FrmMainTests : IDisposable
{
    // Kept open: under Mono, closing a key also closes the form's own key to the same path.
    static readonly RegistryKey Key = Registry.CurrentUser.CreateSubKey(@"Software\Bohemia Interactive Studio");
    /// <summary>
    /// Static is included so the same flags find Program.Main as well as the form's instance
    /// handlers and fields.
    /// </summary>
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    /// <summary>
    /// Null when the value was absent before the test; Restore then deletes it rather than writing
    /// null.
    /// </summary>
    readonly object savedName, savedRoot;
    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so parallel or repeated runs never share
    /// a folder.
    /// </summary>
    readonly string tmp = Path.Combine(Path.GetTempPath(), "nomad-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Disposed first in Dispose so no pending tick clicks into a disposed form.
    /// </summary>
    readonly List<Timer> timers = new List<Timer>();
    /// <summary>
    /// The Start test ignores this form, since Main builds and runs its own.
    /// </summary>
    readonly frmMain form = new frmMain();

    public FrmMainTests()
    {
        Directory.CreateDirectory(tmp);
        // Read before any test calls SetRegistry, so these are the user's own values.
        savedName = Key.GetValue("LastTerrain_Name");
        savedRoot = Key.GetValue("LastTerrain_MapRoot");
    }

    public void Dispose()
    {
        timers.ForEach(t => t.Dispose());
        form.Dispose();
        Restore("LastTerrain_Name", savedName);
        Restore("LastTerrain_MapRoot", savedRoot);
        // Recursive, removing the folders, terrain.pbl and log.txt the tests created.
        Directory.Delete(tmp, true);
    }

    [Fact]
    public void Start_OpensTheWindowWithItsIcon()
    {
        // The timer must be running before Main, because Application.Run blocks until the Exit
        // click closes the window.
        List<Form> answered = Press("Exit");
        // Program has no access modifier and Main is private, so both are reached by reflection.
        typeof(frmMain).Assembly.GetType("ArmA2ProjectOrganizer.Program").GetMethod("Main", Private).Invoke(null, null);
        // Exactly one window, since each tick returns after its first click and the loop ends with
        // that click.
        Form window = Assert.Single(answered);
        Assert.IsType<frmMain>(window);
        Assert.Equal("Nomad Project Organizer", window.Text);
        Assert.NotNull(window.Icon);
    }

    [Fact]
    public void Load_FillsBothBoxesFromTheRegistry()
    {
        Load(tmp);
        Assert.Equal("Riverland", Box("txt_mapName").Text);
        Assert.Equal(tmp, Box("txt_rootFolder").Text);
        Assert.EndsWith("  ::  Loaded Succesfully", Log().Last());
    }

    [Fact]
    public void Load_WithAValueMissing_LogsTheErrorAndOffersArmAWork()
    {
        // A null root deletes LastTerrain_MapRoot, so Load finds one value missing.
        SetRegistry("Riverland", null);
        Call("frmMain_Load");
        Assert.Contains("  ::  loaded with Error: ", Log().Last());
        // The fallback is joined with a literal backslash, so the expected path uses one too.
        Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ArmAWork", Box("txt_rootFolder").Text);
    }

    [Fact]
    public void Tick_ColoursTheRootBoxAndEnablesOnlyUsableButtons()
    {
        // Focus only takes effect on a visible control, so the form is shown before Tick.
        form.Show();
        Box("txt_mapName").Text = "Riverland";
        Box("txt_rootFolder").Text = tmp;
        Tick(Box("txt_rootFolder"));
        Assert.Equal(Color.LightGreen, Box("txt_rootFolder").BackColor);
        Assert.True(Field<Button>("btn_createSubfolders").Enabled);
        Assert.True(Field<Button>("btn_Browse").Enabled);

        // An empty name disables both buttons even though the folder still exists.
        Box("txt_mapName").Text = "";
        Tick(Box("txt_mapName"));
        Assert.False(Field<Button>("btn_createSubfolders").Enabled);
        Assert.False(Field<Button>("btn_Browse").Enabled);

        Box("txt_mapName").Text = "Riverland";
        // A path that does not exist should turn the box salmon.
        Box("txt_rootFolder").Text = Path.Combine(tmp, "missing");
        Tick(Box("txt_mapName"));
        Assert.Equal(Color.LightSalmon, Box("txt_rootFolder").BackColor);
        Assert.False(Field<Button>("btn_createSubfolders").Enabled);
    }

    [Fact]
    public void Browse_MakesTheDialogsChoiceTheRootFolder()
    {
        // Preset so that pressing OK without navigating returns tmp as the chosen folder.
        Field<FolderBrowserDialog>("folderBrowserDialog").SelectedPath = tmp;
        // Started before the handler, whose ShowDialog blocks until the timer presses OK.
        Press("OK");
        Call("btn_Browse_Click");
        Assert.Equal(tmp, Box("txt_rootFolder").Text);
        Assert.EndsWith("  ::  Terrain Root Path changed to " + tmp, Log().Last());
    }

    [Fact]
    public void CreateSubfolders_LaysOutTheProjectInTheFolderTypedIntoTheBox()
    {
        // Two folders separate the root loaded from the registry from the one typed into the box.
        string loaded = Path.Combine(tmp, "loaded"), typed = Path.Combine(tmp, "typed");
        Directory.CreateDirectory(loaded);
        Directory.CreateDirectory(typed);
        Load(loaded);
        Box("txt_rootFolder").Text = typed;
        Call("btn_createSubfolders_Click");
        foreach (string folder in new[] { "source", "data", "objects", "sounds", "other", "source/terrain" })
            Assert.True(Directory.Exists(Path.Combine(typed, folder)), folder);
        // Nothing may be written under the loaded root.
        Assert.Empty(Directory.GetFileSystemEntries(loaded));
        Assert.Equal(new[] { "class cfg", "{", "PNGfilename=terrain.png;", "squareSize=10;", "originX=0;", "originY=0;", "minHeight=100;", "maxHeight=1000;", "};" },
            File.ReadAllLines(Path.Combine(typed, "source", "terrain", "terrain.pbl")));
        // The log names nested folders with a backslash whatever the platform.
        Assert.Contains(Log(), line => line.EndsWith("  ::  Created Directory source\\terrain in " + typed));
        Assert.EndsWith(" --- END OPERATION --- ", Log().Last());
    }

    [Fact]
    public void CreateSubfolders_Again_LogsWhatExistsAndLeavesTerrainPblAlone()
    {
        Load(tmp);
        Call("btn_createSubfolders_Click");
        string pbl = Path.Combine(tmp, "source", "terrain", "terrain.pbl");
        File.WriteAllText(pbl, "edited");
        Call("btn_createSubfolders_Click");
        Assert.Equal("edited", File.ReadAllText(pbl));
        Assert.Contains(Log(), line => line.EndsWith("  ::  Directory source\\terrain already exists in " + tmp));
    }

    [Fact]
    public void CreateSubfolders_LogsAnErrorAndStopsThere()
    {
        // A plain file named data stands where that directory belongs, so creating it fails.
        File.WriteAllText(Path.Combine(tmp, "data"), "");
        Load(tmp);
        Call("btn_createSubfolders_Click");
        // source is created before data, objects after it: the run stops at the first failure.
        Assert.True(Directory.Exists(Path.Combine(tmp, "source")));
        Assert.False(Directory.Exists(Path.Combine(tmp, "objects")));
        Assert.DoesNotContain(Log(), line => line.Contains("END OPERATION"));
    }

    [Fact]
    public void ExportLog_WritesALineARowAndNamesTheFile()
    {
        Load(tmp);
        Call("btn_createSubfolders_Click");
        string file = Path.Combine(tmp, "log.txt");
        Field<SaveFileDialog>("saveFileDialog").FileName = file;
        // Save answers the file dialog, then OK answers the message that follows, so the last
        // answered window is that message.
        List<Form> answered = Press("Save", "OK");
        Call("btn_exportLog_Click");
        Assert.Equal(Log(), File.ReadAllLines(file));
        Assert.Equal("Information", answered.Last().Text);
    }

    [Fact]
    public void OK_SavesBothValuesLogsItAndExits()
    {
        Run("OK");
        Assert.Equal(new object[] { "Riverland", tmp }, Saved());
        // The save line must appear exactly twice on the way out.
        Assert.Equal(2, Log().Count(line => line.EndsWith("  ::  Saved Values to Registry")));
    }

    [Fact]
    public void Exit_ClosesTheWindowWhichSavesBothValues()
    {
        Run("Exit");
        Assert.Equal(new object[] { "Riverland", tmp }, Saved());
        // Application.Run disposes its main form once it closes.
        Assert.True(form.IsDisposed);
    }

    // Runs the window as Program does, types a name and folder once it shows, then presses a button.
    void Run(string button)
    {
        // Old values differ from the typed ones, so Saved can only match if the typed text was
        // written.
        SetRegistry("Old", Path.GetTempPath());
        // Shown comes after Load, so this text overwrites what Load read from the registry.
        form.Shown += (s, e) => { Box("txt_mapName").Text = "Riverland"; Box("txt_rootFolder").Text = tmp; };
        Press(button);
        // Blocks until the pressed button closes the form.
        Application.Run(form);
    }

    // While a modal loop runs, presses the first of these buttons on an open window; returns the
    // windows it answered.
    List<Form> Press(params string[] buttons)
    {
        var answered = new List<Form>();
        // Ticks every 100 ms and keeps running, so a later dialog with a listed button is answered
        // too.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // Each tick clicks at most one button and returns, so successive dialogs are answered
            // on successive ticks.
            foreach (Form window in Application.OpenForms)
            {
                // Buttons are matched by caption at any depth of nesting.
                Button button = Controls(window).OfType<Button>().FirstOrDefault(b => buttons.Contains(b.Text));
                if (button == null) continue;
                answered.Add(window);
                button.PerformClick();
                return;
            }
        };
        timers.Add(timer);
        timer.Start();
        return answered;
    }

    /// <summary>
    /// Depth-first, yielding each control before its descendants.
    /// </summary>
    static IEnumerable<Control> Controls(Control parent)
    {
        foreach (Control child in parent.Controls)
            foreach (Control c in new[] { child }.Concat(Controls(child)))
                yield return c;
    }

    void Load(string root)
    {
        SetRegistry("Riverland", root);
        Call("frmMain_Load");
    }

    void Tick(Control focused)
    {
        focused.Focus();
        // Pending messages are processed so the focus change is in place before timer_Tick runs.
        Application.DoEvents();
        Call("timer_Tick");
    }

    /// <summary>
    /// Every handler takes sender and EventArgs; sender is passed as null.
    /// </summary>
    void Call(string handler) => typeof(frmMain).GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });

    T Field<T>(string name) => (T)typeof(frmMain).GetField(name, Private).GetValue(form);

    TextBox Box(string name) => Field<TextBox>(name);

    /// <summary>
    /// Each row's Text is its first column, the whole log line.
    /// </summary>
    string[] Log() => Field<ListView>("listView_Log").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

    /// <summary>
    /// A missing value reads as null.
    /// </summary>
    static object[] Saved() => new[] { Key.GetValue("LastTerrain_Name"), Key.GetValue("LastTerrain_MapRoot") };

    static void SetRegistry(string name, string root)
    {
        Restore("LastTerrain_Name", name);
        Restore("LastTerrain_MapRoot", root);
    }

    static void Restore(string name, object value)
    {
        // With false, DeleteValue does not throw when the value is already absent.
        if (value == null) Key.DeleteValue(name, false);
        else Key.SetValue(name, value);
    }
}
