using System.Diagnostics;
using System.Reflection;
using ScottPlot.WinForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives the forms as a user would: private controls by reflection, modal boxes answered by a timer.</summary>
    static class Ui
    {
        public static readonly string Root = FindRoot();
        public static readonly string SavedData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ACME Saved Data");

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "ThrustStand.slnx"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public static T Get<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        public static void Set(object form, string name, object value) =>
            form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);

        public static string Text(Form form, string control) => Get<Control>(form, control).Text;

        public static void Type(Form form, string control, string text) => Get<Control>(form, control).Text = text;

        public static void Click(Form form, string button)
        {
            Get<IButtonControl>(form, button).PerformClick();
            Pump();
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Pump();
            return form;
        }

        public static T Opened<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        public static FormsPlot Chart(Form form) => Get<FormsPlot>(form, "scottPlotChart");

        /// <summary>Raises a mouse event (OnMouseDown, OnMouseMove, OnMouseUp) on a control at a pixel.</summary>
        public static void Mouse(Control control, string what, float x, float y) =>
            typeof(Control).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0) });

        /// <summary>
        /// Runs an action that opens modal windows; each new one is handed once to the handler, which
        /// answers it. A message box with no handler of its own is answered with the given result.
        /// Returns the caption of the last message box.
        /// </summary>
        public static string Answer(Action action, DialogResult result = DialogResult.OK, Action<Form> handler = null)
        {
            string caption = null;
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.Visible || !seen.Add(form)) continue;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        caption = form.Text;
                        form.DialogResult = result;
                    }
                    else handler?.Invoke(form);
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); }
            return caption;
        }

        /// <summary>A run file as the stand saves it: the header line, then 880 samples in grams.</summary>
        public static string WriteRun<T>(string name, string header, IEnumerable<T> samples)
        {
            Directory.CreateDirectory(SavedData);
            string path = Path.Combine(SavedData, name);
            File.WriteAllText(path, header + "\n" + string.Join(",", samples) + "\n");
            return path;
        }

        /// <summary>
        /// Run 7 at 80 a second: 100 g of motor for a second, then 2 s of 2000 g thrust while the motor
        /// burns from 100 g to 60 g, then zeros.
        /// </summary>
        public static string WriteRun7() => WriteRun("RKT00007.csv", "7,80,0,100,60",
            Enumerable.Range(0, 880).Select(i => i < 80 ? 100 : i < 240 ? 2100 - 40.0 * (i - 80) / 160 : 0));
    }

    /// <summary>
    /// The stand-in stand, started with stubs/rig.sh on a pseudo-terminal of its own; or, where it
    /// does not prompt, a port on which cat only echoes what it is sent.
    /// </summary>
    sealed class Rig : IDisposable
    {
        static int count;
        public readonly string Port = $"/dev/ttyUSB{90 + count++}";
        readonly Process process;

        public Rig(string args, bool prompts = true)
        {
            var start = prompts ? new ProcessStartInfo("bash", $"{Ui.Root}/stubs/rig.sh {args}") { UseShellExecute = false }
                : new ProcessStartInfo("socat", $"pty,link={Port},raw,echo=0 exec:cat") { UseShellExecute = false };
            start.EnvironmentVariables["RIG_PORT"] = Port;
            process = Process.Start(start);
            for (int i = 0; i < 100 && !File.Exists(Port); i++) Thread.Sleep(100);
            Assert.True(File.Exists(Port), "the stand-in did not start");
        }

        public void Dispose()
        {
            Process.Start("kill", process.Id.ToString()).WaitForExit();
            process.WaitForExit(5000);
        }
    }
}
