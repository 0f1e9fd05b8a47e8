using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace HyperVoicing
{
    /// <summary>
    /// The piano roll editor of one track: its window F1, split into the toolbar (Panel1) and the
    /// roll (Panel2).
    /// </summary>
    public partial class PianoRoll
    {
        internal Form F1 = new Form();
        internal SplitContainer Panneau1 = new SplitContainer();

        internal int Canal;
        internal string Langue = Module1.Langue;
        internal Color CoulBarOut = Color.WhiteSmoke;
        internal const int CC50 = 50;
        internal const int CPAN = 5;
        internal const int CPed = 60;

        internal Font fnt5 = new Font("Tahoma", 5f, FontStyle.Regular);
        internal Font fnt7 = new Font("Tahoma", 7f, FontStyle.Regular);
        internal Font fnt8 = new Font("Tahoma", 8f, FontStyle.Regular);
        internal ToolTip ToolTip1 = new ToolTip();
        internal List<CheckBox> CCActif = new List<CheckBox>();

        internal CheckBox CheckMute = new CheckBox(), CheckDrum = new CheckBox(), Check12_8 = new CheckBox(),
            CheckAcc = new CheckBox(), CheckTonique = new CheckBox(), AffCtrls = new CheckBox(),
            MidiLearn = new CheckBox(), CheckTop = new CheckBox(), ActiveExpression = new CheckBox();
        internal Button SoloBoutPR = new Button(), ActionsPianoR = new Button(), BMacroSel = new Button(),
            DockButton = new Button(), BoutonF1_1 = new Button(), BoutonF1_2 = new Button();
        internal ComboBox ListTypNote = new ComboBox(), ListDynF1 = new ComboBox(), ListTonNotes = new ComboBox(),
            ListMod = new ComboBox(), ListPRG = new ComboBox();
        internal Label LabelTypNote = new Label(), LabelDyn = new Label(), LabelPRG = new Label(),
            LabelPan = new Label(), AffMidiLearn = new Label(), AffNomduSon = new Label();
        internal GroupBox CadreRadio = new GroupBox(), CadreMacroSel = new GroupBox(),
            CadreAllerVers = new GroupBox(), CadreMIDIModels = new GroupBox();
        internal RadioButton BRadio1 = new RadioButton(), BRadio2 = new RadioButton(), BRadio3 = new RadioButton();
        internal NumericUpDown DebMacroSel = new NumericUpDown(), TermeMacroSel = new NumericUpDown(),
            DestMacroSel = new NumericUpDown(), Opacité = new NumericUpDown();
        internal TextBox Destination = new TextBox(), NomduSon = new TextBox();

        // Solo state of the track, toggled by the SOLO button and the S key on the mute box.
        internal bool Solo;

        // Semitones of the major mode above its tonic.
        private static readonly int[] ModeMajeur = { 0, 2, 4, 5, 7, 9, 11 };

        public PianoRoll(int Canal)
        {
            this.Canal = Canal;
            F1.Text = "Piano Roll";
            F1.Size = new Size(1300, 400);
            Panneau1.Dock = DockStyle.Fill;
            Panneau1.Orientation = Orientation.Horizontal;
            Panneau1.FixedPanel = FixedPanel.Panel1;
            F1.Controls.Add(Panneau1);
            Panneau1.SplitterDistance = 56;
            Panneau1.Panel2.BackColor = Color.White;
            Panneau1.Panel2.Paint += Panneau1_Panel2_Paint;
            Panneau1.Panel2.Resize += (s, e) => Panneau1.Panel2.Invalidate();
            Construction_BarreOutils();
        }

        /// <summary>Places the program list in the PRG block: the 128 MIDI programs, shown 1 to 128.</summary>
        public void Maj_PRG(Size Taille, Point Position)
        {
            Panneau1.Panel1.Controls.Add(ListPRG);
            ListPRG.Size = Taille;
            ListPRG.Location = Position;
            ListPRG.Font = fnt8;
            int i = 1;
            do
            {
                ListPRG.Items.Add(Convert.ToString(i));
                i = checked(i + 1);
            }
            while (i <= 128);

            ListPRG.SelectedIndex = 0;
        }

        private void CheckMute_CheckedChanged(object sender, EventArgs e)
        {
            // Checked: the track is heard.
            if (CheckMute.Checked)
                CheckMute.ForeColor = Color.DarkRed;
            else
            {
                CheckMute.ForeColor = Color.Gray;
            }
        }

        private void CheckMute_Click(object sender, EventArgs e)
        {
            // Only the user's click raises Click, so a change made by the solo leaves it on.
            if (Solo)
                Bascule_Solo();
        }

        private void CheckMute_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.S)
                Bascule_Solo();
        }

        private void SoloBoutPR_MouseUp(object sender, MouseEventArgs e)
        {
            Bascule_Solo();
        }

        private void Bascule_Solo()
        {
            Solo = !Solo;
            if (Solo)
            {
                SoloBoutPR.BackColor = Color.Gold;
                CheckMute.Checked = true;
            }
            else
            {
                SoloBoutPR.BackColor = Color.Beige;
            }
        }

        private void CheckTonique_CheckedChanged(object sender, EventArgs e)
        {
            Panneau1.Panel2.Invalidate();
        }

        private void ListTonNotes_SelectedIndexChanged(object sender, EventArgs e)
        {
            Panneau1.Panel2.Invalidate();
        }

        /// <summary>
        /// Draws one lane per note of one octave, C at the bottom. While Mode is checked, the lanes
        /// of the major mode on the tonic chosen in ListTonNotes are filled Tan.
        /// </summary>
        private void Panneau1_Panel2_Paint(object sender, PaintEventArgs e)
        {
            int Hauteur = Panneau1.Panel2.ClientSize.Height / 12;
            int Largeur = Panneau1.Panel2.ClientSize.Width;
            int Note = 0;
            do
            {
                var Couloir = new Rectangle(0, checked(Panneau1.Panel2.ClientSize.Height - (Note + 1) * Hauteur), Largeur, Hauteur);
                if (CheckTonique.Checked && Array.IndexOf(ModeMajeur, checked(Note - ListTonNotes.SelectedIndex + 12) % 12) >= 0)
                    e.Graphics.FillRectangle(Brushes.Tan, Couloir);
                e.Graphics.DrawRectangle(Pens.Gainsboro, Couloir);
                e.Graphics.DrawString(Convert.ToString(ListTonNotes.Items[Note]), fnt8, Brushes.Black, 2, Couloir.Y + 1);
                Note = checked(Note + 1);
            }
            while (Note <= 11);
        }

        private void NomduSon_TextChanged(object sender, EventArgs e)
        {
            AffNomduSon.Text = NomduSon.Text;
            AffNomduSon.Visible = Operators.CompareString(NomduSon.Text, "", false) != 0;
        }

        private void AffNomduSon_MouseUp(object sender, MouseEventArgs e)
        {
            // Puts the cursor in the free text field, its text selected, to edit the name.
            NomduSon.Focus();
            NomduSon.SelectAll();
        }
    }
}
