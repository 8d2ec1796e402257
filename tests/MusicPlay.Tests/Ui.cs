using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MusicPlay;
using Xunit;

/// <summary>Drives the program's forms as a user does: menus, dialogs and message boxes.</summary>
static class Ui
{
    public static readonly string Dir = Path.GetDirectoryName(typeof(Ui).Assembly.Location) + "/";
    public static readonly string ListFile = Dir + "List.music";
    public static readonly List<string> Messages = new List<string>();
    public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
    public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

    /// <summary>
    /// The program's BaseDirectory is the exe's folder: make this test host's (Mono keeps the domain's
    /// setup in SetupInformationNoCopy) the tests' folder, where MusicPlay.exe lies too.
    /// </summary>
    static Ui()
    {
        PropertyInfo setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
        ((AppDomainSetup)setup.GetValue(AppDomain.CurrentDomain)).ApplicationBase = Dir;
    }

    /// <summary>Starts Main with List.music holding these "name◆url" lines (none: no file).</summary>
    public static Main Start(params string[] lines)
    {
        if (lines.Length > 0) File.WriteAllLines(ListFile, lines); else File.Delete(ListFile);
        Messages.Clear();
        Main main = new Main();
        main.Show();
        Pump(100);
        Guard(main);
        return main;
    }

    /// <summary>Closes a dialog that no step has answered in five seconds, so that a broken job fails instead of blocking.</summary>
    static void Guard(Main main)
    {
        HashSet<Form> before = new HashSet<Form>();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 5000 };
        timer.Tick += delegate
        {
            List<Form> open = Application.OpenForms.Cast<Form>().Where(f => !(f is Main) && f.Visible).ToList();
            foreach (Form f in open.Where(before.Contains)) { Messages.Add("unanswered: " + f.Text); f.DialogResult = DialogResult.Cancel; }
            before = new HashSet<Form>(open);
        };
        main.Disposed += delegate { timer.Dispose(); };
        timer.Start();
    }

    public static void Pump(int ms)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
    }

    public static void Until(Func<bool> done, int ms = 10000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
        Assert.True(done());
    }

    public static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true)[0];
    }

    public static AxWMPLib.AxWindowsMediaPlayer Player(Main main)
    {
        return Find<AxWMPLib.AxWindowsMediaPlayer>(main, "axPlayMp3");
    }

    /// <summary>Waits for the playing song to end, and gives the address that plays next.</summary>
    public static string NextSong(Main main)
    {
        string playing = Player(main).URL;
        Until(() => Player(main).URL != playing);
        return Player(main).URL;
    }

    public static void Click(ListView list, string menuText)
    {
        list.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == menuText).PerformClick();
    }

    public static void Select(ListView list, params int[] rows)
    {
        foreach (ListViewItem item in list.Items) item.Selected = rows.Contains(item.Index);
    }

    public static string[] Column(ListView list, int column)
    {
        return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
    }

    /// <summary>Calls a control's protected On... method, as the mouse would.</summary>
    public static void Raise(Control control, string method, EventArgs e)
    {
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    /// <summary>
    /// Hands each dialog that comes on top next, in turn, to a step, from a timer, so that a modal
    /// one does not block the test; a message box's text goes to Messages.
    /// </summary>
    public static void Answer(params Action<Form>[] steps)
    {
        Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
        Form last = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate
        {
            Form top = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => !(f is Main) && f.Visible);
            if (top == null || top == last) return;
            last = top;
            FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null) Messages.Add((string)text.GetValue(top));
            queue.Dequeue()(top);
            if (queue.Count == 0) timer.Stop();
        };
        timer.Start();
    }

    /// <summary>Clicks a dialog's button once the timer's step has returned.</summary>
    public static void Press(Form dialog, Func<Button, bool> isButton)
    {
        Button button = dialog.Controls.OfType<Button>().First(isButton);
        dialog.BeginInvoke(new MethodInvoker(button.PerformClick));
    }

    /// <summary>Searches as the link 搜索 does, and waits for count rows.</summary>
    public static void Search(Main main, string text, int count)
    {
        Find<TextBox>(main, "text_search").Text = text;
        LinkLabel link = Find<LinkLabel>(main, "link_search");
        Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        Until(() => main.lv_MusicDown.Items.Count == count);
    }

    /// <summary>Runs a test on a thread of its own, so that Application.Exit ends no later test's loop.</summary>
    public static void Run(Action body)
    {
        Exception error = null;
        Thread thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null) throw new Exception("UI thread failed", error);
    }
}

/// <summary>Starts the Kugou stand-in (stubs/kugou_stub.py) unless it already runs, and proxies through it.</summary>
public class KugouStub : IDisposable
{
    public const string Proxy = "http://127.0.0.1:8700";
    private readonly Process process;

    public KugouStub()
    {
        if (!Listening())
        {
            string dir = Ui.Dir;
            while (!File.Exists(Path.Combine(dir, "stubs", "kugou_stub.py"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            process = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs", "kugou_stub.py")) { UseShellExecute = false });
            for (int i = 0; i < 100 && !Listening(); i++) Thread.Sleep(100);
        }
        WebRequest.DefaultWebProxy = new WebProxy(Proxy);
    }

    private static bool Listening()
    {
        try { using (new TcpClient("127.0.0.1", 8700)) return true; } catch (SocketException) { return false; }
    }

    public void Dispose()
    {
        if (process != null) process.Kill();
    }
}

[CollectionDefinition("ui")]
public class UiCollection : ICollectionFixture<KugouStub>
{
}
