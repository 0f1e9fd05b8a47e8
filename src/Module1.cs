using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace HyperVoicing
{
    internal static class Module1
    {
        // "fr" gives French labels, any other language English; both come from the UI culture.
        public static string Langue = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
        public static string LangueIHM = Langue;
        public static Font fontMutePiste = new Font("Tahoma", 8f, FontStyle.Bold);
        public static Font fontNomduSon = new Font("Tahoma", 8f, FontStyle.Regular);

        [STAThread]
        public static void Main()
        {
            // Opens the editor of track 1 (Canal 0).
            Application.Run(new PianoRoll(0).F1);
        }
    }
}
