/*
 * The program's shared state: the current configuration of the panel, the USB manager that talks
 * to it, the panel's zone and device counts, the colours of the screens and the notifications of
 * ClassEvent. Every member has its value before the first control is built; Logging comes from
 * the program's settings.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using UsbHidSYRETIA;

namespace libObjects
{
    public static class StaticData
    {
        public static string NameProgramm = "PelreNor";

        /// <summary>
        /// Zones are numbered 1..CountZone; the last one is the notification zone.
        /// </summary>
        public static int CountZone = 21;

        public static int CountDevice = 32;

        public static int ZoneNotificationNumber { get { return CountZone; } }

        public static Pribor Pribor = new Pribor(CountZone, CountDevice);

        public static UsbManager Usb;

        public static ClassEvent Events = new ClassEvent();

        /// <summary>
        /// The program's setting Logging (appSettings of PelreNor.exe.config); shows the journal's
        /// erase button.
        /// </summary>
        public static bool Logging = Convert.ToBoolean(ConfigurationManager.AppSettings["Logging"]);

        public static Random Random = new Random();

        /// <summary>
        /// Number of queued commands that the journal's progress counts down from.
        /// </summary>
        public static int CountCMDforPercent;

        public static Pribor.Identificator IdentificatorPribor { get { return Pribor.IdentificatorPribor; } }

        public static Color ColorEnableCaption = Color.SteelBlue;

        public static class ColorsProgramm
        {
            public static Color ActivationContent = Color.White;
            public static Color DeActivationContent = Color.Gainsboro;
            public static Color ActivationCaption = Color.SteelBlue;
            public static Color DeActivationCaption = Color.LightSteelBlue;
            public static Color SelectItemToList = Color.LightSkyBlue;
        }

        /// <summary>
        /// Flags of the list rows being painted; a row sets its flag once it has painted.
        /// </summary>
        public static List<MyBool> ListLoad = new List<MyBool>();

        public static void AddListLoad(MyBool flag)
        {
            ListLoad.Add(flag);
        }
    }
}
