/*
 * xUnit tests that open the piano-roll editor in English or French, show its form, and check the
 * toolbar text and tooltips, the mute and solo colours, the tinting of mode notes on the roll, and
 * the sound-name label. Ouvrir builds and shows an editor, and Declencher drives its controls by
 * reflection. Each test closes the form it opened.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HyperVoicing
{
    // Each test builds the editor as Main does, shows its window under the X display, and uses
    // its controls through the events that Construction_BarreOutils hooks.
    public class PianoRollTests
    {
        /// <summary>
        /// Both language globals are set before PianoRoll is built, and the French test gets French
        /// labels, so the constructor reads them. Show gives the controls handles, which Visible
        /// and Focused need to report their real state.
        /// </summary>
        private static PianoRoll Ouvrir(string Langue)
        {
            Module1.Langue = Langue;
            Module1.LangueIHM = Langue;
            var Editeur = new PianoRoll(0);
            Editeur.F1.Show();
            return Editeur;
        }

        // Raises a control's event as Windows Forms does, through its protected On... method.
        private static void Declencher(Control Ctrl, string Methode, EventArgs e)
        {
            // GetMethod matches the exact argument type, so e must be the type the On... method
            // declares (MouseEventArgs, KeyEventArgs or PaintEventArgs); with any other type it
            // returns null.
            Ctrl.GetType().GetMethod(Methode, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(Ctrl, new object[] { e });
        }

        [Fact]
        public void BarreOutils_EnAnglaisEtEnFrancais()
        {
            // The English defaults: track 1's box is checked but disabled, the length is QN,
            // velocity is 90, and there are 128 programs starting at 1.
            var En = Ouvrir("en");
            Assert.Equal("TRACK 1", En.CheckMute.Text);
            Assert.True(En.CheckMute.Checked);
            Assert.False(En.CheckMute.Enabled);
            Assert.Equal("QN", En.ListTypNote.Text);
            Assert.Equal("90", En.ListDynF1.Text);
            Assert.Equal(128, En.ListPRG.Items.Count);
            Assert.Equal("1", En.ListPRG.Text);
            Assert.Equal(new[] { "Exp", "Mod", "PAN", "50", "51", "52", "53" }, En.CCActif.ConvertAll(c => c.Text));
            Assert.Equal(7, En.AffNomduSon.Tag);
            Assert.StartsWith("WN: whole", En.ToolTip1.GetToolTip(En.ListTypNote));
            Assert.Equal(800, En.AffCtrls.Left);
            // The solo button, the radio frame, the drum box, the macro frame, the opacity control
            // and the sound-name label all start hidden.
            Assert.False(En.SoloBoutPR.Visible || En.CadreRadio.Visible || En.CheckDrum.Visible || En.CadreMacroSel.Visible || En.Opacité.Visible || En.AffNomduSon.Visible);
            En.F1.Close();

            var Fr = Ouvrir("fr");
            Assert.Equal("PISTE 1", Fr.CheckMute.Text);
            Assert.Equal("NR", Fr.ListTypNote.Text);
            Assert.Equal("Durée", Fr.LabelTypNote.Text);
            Assert.Equal("Calques MIDI", Fr.CadreMIDIModels.Text);
            Assert.Equal("Détacher", Fr.DockButton.Text);
            Assert.Equal("Mesure de destination", Fr.ToolTip1.GetToolTip(Fr.Destination));
            Fr.F1.Close();
        }

        [Fact]
        public void MuetEtSolo()
        {
            var Pr = Ouvrir("en");
            // The box starts disabled and the solo button hidden, so both are enabled here first.
            Pr.CheckMute.Enabled = true;
            Pr.SoloBoutPR.Visible = true;

            Pr.CheckMute.Checked = false;
            Assert.Equal(Color.Gray, Pr.CheckMute.ForeColor);

            // Soloing turns the button gold and forces the box checked, with dark-red text.
            Declencher(Pr.SoloBoutPR, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(Color.Gold, Pr.SoloBoutPR.BackColor);
            Assert.True(Pr.CheckMute.Checked);
            Assert.Equal(Color.DarkRed, Pr.CheckMute.ForeColor);

            // The user's click on the box ends the solo.
            Declencher(Pr.CheckMute, "OnClick", EventArgs.Empty);
            Assert.Equal(Color.Beige, Pr.SoloBoutPR.BackColor);

            // On the box, S toggles solo: the first press gives gold and the second gives beige
            // again.
            Declencher(Pr.CheckMute, "OnKeyDown", new KeyEventArgs(Keys.S));
            Assert.Equal(Color.Gold, Pr.SoloBoutPR.BackColor);
            Declencher(Pr.CheckMute, "OnKeyDown", new KeyEventArgs(Keys.S));
            Assert.Equal(Color.Beige, Pr.SoloBoutPR.BackColor);
            Pr.F1.Close();
        }

        [Fact]
        public void Mode_TeinteLesNotesDuModeSurLaTonique()
        {
            var Pr = Ouvrir("en");
            var Roll = Pr.Panneau1.Panel2;
            // This paints the roll into a bitmap and samples one pixel per semitone at mid-width,
            // from the bottom up. Each band is height/12 tall; for a height of 600, note 2 is
            // sampled at y = 600 - 100 - 25 = 475.
            Func<bool[]> Teintes = () =>
            {
                var Image = new Bitmap(Roll.ClientSize.Width, Roll.ClientSize.Height);
                using (var g = Graphics.FromImage(Image))
                    Declencher(Roll, "OnPaint", new PaintEventArgs(g, Roll.ClientRectangle));
                int Hauteur = Roll.ClientSize.Height / 12;
                var Resultat = new bool[12];
                for (int Note = 0; Note < 12; Note++)
                    Resultat[Note] = Image.GetPixel(Roll.ClientSize.Width / 2, Roll.ClientSize.Height - Note * Hauteur - Hauteur / 2).ToArgb() == Color.Tan.ToArgb();
                return Resultat;
            };

            Pr.CheckTonique.Checked = true;
            // Index 2 selects D, and the array below runs from C at the bottom.
            Pr.ListTonNotes.SelectedIndex = 2;
            // D major: D E F# G A B C#.
            Assert.Equal(new[] { false, true, true, false, true, false, true, true, false, true, false, true }, Teintes());

            // Unchecking the tonic removes every tint.
            Pr.CheckTonique.Checked = false;
            Assert.DoesNotContain(true, Teintes());
            Pr.F1.Close();
        }

        [Fact]
        public void NomduSon_AfficheLeNomTantQuIlNEstPasVide()
        {
            var Pr = Ouvrir("en");
            Pr.NomduSon.Text = "Strings";
            Assert.True(Pr.AffNomduSon.Visible);
            Assert.Equal("Strings", Pr.AffNomduSon.Text);

            // The caret is left at the end, as after typing.
            Pr.NomduSon.Select(7, 0);
            // Clicking the label focuses NomduSon and selects all of its text.
            Declencher(Pr.AffNomduSon, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.True(Pr.NomduSon.Focused);
            Assert.Equal("Strings", Pr.NomduSon.SelectedText);

            // Empty text hides the label again.
            Pr.NomduSon.Text = "";
            Assert.False(Pr.AffNomduSon.Visible);
            Pr.F1.Close();
        }
    }
}
