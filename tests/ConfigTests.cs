using System;
using System.IO;
using System.Threading;
using libObjects;
using UsbHidSYRETIA;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the USB manager against the panel stand-in on a copy of the sample data file.
    /// </summary>
    public static class Panel
    {
        public static string Start(string extra = "")
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel-sample.txt")) + extra);
            Open(file);
            return file;
        }

        public static void Open(string file)
        {
            // Set before the manager is built and connected, since PanelStandIn.Open reads it to
            // find the file and reports no device without it.
            Environment.SetEnvironmentVariable("PELRENOR_PANEL", file);
            StaticData.Pribor = new Pribor(StaticData.CountZone, StaticData.CountDevice);
            StaticData.Events = new ClassEvent();
            StaticData.Usb = new UsbManager();
            StaticData.Pribor.Connect(StaticData.Usb);
        }

        /// <summary>
        /// Runs action and waits until the configuration raises UnBlockForm(part).
        /// </summary>
        public static void Wait(string part, Action action)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            // Subscribed before action runs, so an event raised quickly on a worker thread is not
            // missed.
            StaticData.Events.UnBlockFormEvent += p => { if (p == part) done.Set(); };
            action();
            Assert.True(done.WaitOne(10000), part + " did not end");
        }
    }

    /// <summary>
    /// xUnit runs tests of one collection one after another, which the shared StaticData objects
    /// need.
    /// </summary>
    [Collection("StaticData")]
    public class ConfigTests
    {
        [Fact]
        public void ReadFillsTheConfigurationFromThePanel()
        {
            Panel.Start();
            Panel.Wait("Read", StaticData.Pribor.ReadConfiguration);
            Pribor p = StaticData.Pribor;
            Assert.Equal("Холл", p.Zones[0].NameZone);
            Assert.Equal(1, p.Zones[0].DelSet);
            Assert.Equal(RDevice.EnTypeDevice.PIP, p.Devices[1].KodeDevice);
            Assert.Equal(2, p.Devices[1].NumberZone());
            Assert.Equal("Дым", p.Devices[1].Name);
            Assert.True(p.Devices[3].IsDelete());
            Assert.Equal("01020304050607", p.Keys[0].Identificator);
            Assert.Equal("Ключ 1", p.Keys[0].Name);
            Assert.True(p.Keys[1].IsDelete());
            Assert.Equal(3, p.Pcn1mode);
            Assert.Equal("00123456", p.IdentificatorPribor.identifPriborString);
        }
    }
}
