using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ActiveDjConsoleNetApi.Tests
{
    /// <summary>
    /// A temporary ports file for the engine stand-in, with one console (input and output named
    /// "Console") and a second output, "Synth". Port paths lie in the same temporary folder.
    /// </summary>
    sealed class Rig : IDisposable
    {
        public readonly string Dir;
        public readonly string PortsFile;

        public Rig(string extraLines = "")
        {
            Dir = Path.Combine(Path.GetTempPath(), "djc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            PortsFile = Path.Combine(Dir, "ports.txt");
            File.WriteAllText(PortsFile,
                "# kind\tvendor\tproduct\tvendor name\tproduct name\tpath\n" +
                "in\t06F8\tB105\tAcme\tConsole\tconsole-in.midi\n" +
                "out\t06F8\tB105\tAcme\tConsole\tconsole-out.midi\n" +
                "out\t0001\t0002\tSynthCo\tSynth\tsynth-out.midi\n" + extraLines);
            Environment.SetEnvironmentVariable("DJC_PORTS", PortsFile);
            Reload();
        }

        public void Reload()
        {
            // The engine lives as long as the process: a reset makes it read this file now rather
            // than see a change of devices a moment later.
            var api = new ActiveDjConsoleNetApi();
            api.Init();
            api.MidiDevices.Reset();
            api.Dispose();
        }

        public string PathOf(string name) { return Path.Combine(Dir, name); }

        /// <summary>Appends one line of hex bytes to an input port: one MIDI message.</summary>
        public void Send(string hex, string port = "console-in.midi")
        {
            File.AppendAllText(PathOf(port), hex + "\n");
        }

        public string[] Lines(string port = "console-out.midi")
        {
            return File.Exists(PathOf(port)) ? File.ReadAllLines(PathOf(port)) : new string[0];
        }

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 3000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DJC_PORTS", null);
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
