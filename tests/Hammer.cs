using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Gartatia.Rebounder.BLL;
using Gartatia.Rebounder.Model;

/// <summary>
/// Runs the rebound hammer stand-in (stubs/Instrument) for a test: a socat pty pair whose one end is
/// the configured port and HammerSimulator on the other, answering with the given records. The
/// test process needs LD_PRELOAD of stubs/Instrument/libnullmodem.so to open the pty as a port.
/// </summary>
internal sealed class Hammer : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "rebounder-hammer-" + Guid.NewGuid().ToString("N"));
    private Process _socat, _simulator;

    /// <param name="info">The instrument info record, without its "\n".</param>
    /// <param name="parts">The part records P001, P002, ..., each without its "\n".</param>
    public static Hammer Start(string model, string info, params string[] parts)
    {
        Hammer hammer = new Hammer();
        string device = Path.Combine(hammer._folder, "device"), infoFile = Path.Combine(hammer._folder, "info"), partsFile = Path.Combine(hammer._folder, "parts");
        Directory.CreateDirectory(hammer._folder);
        File.WriteAllText(infoFile, info);
        File.WriteAllLines(partsFile, parts);
        // A link left by an earlier run could point at another pty.
        File.Delete(ConfigHelper.PortName);
        hammer._socat = Process.Start("socat", string.Format("pty,link={0},raw,echo=0 pty,link={1},raw,echo=0", ConfigHelper.PortName, device));
        while (!File.Exists(ConfigHelper.PortName) || !File.Exists(device))
            Thread.Sleep(50);
        string simulator = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HammerSimulator.exe");
        hammer._simulator = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2} {3} {4}", simulator, device, model, infoFile, partsFile))
        {
            UseShellExecute = false,
            RedirectStandardOutput = true
        });
        // The simulator says "ready" once its end is open.
        hammer._simulator.StandardOutput.ReadLine();
        return hammer;
    }

    public void Dispose()
    {
        // Close the port and forget the instrument, as at start, so the next test starts clean.
        RebounderBLL.Disconnect();
        GlobalVariables.CurrentInstrumentInfo = new InstrumentInfo();
        foreach (Process process in new[] { this._simulator, this._socat })
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
        File.Delete(ConfigHelper.PortName);
        Directory.Delete(this._folder, true);
    }
}
