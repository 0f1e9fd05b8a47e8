/*
 * Builds the tool strip of a piano-roll editor inside Panneau1.Panel1 by placing each control,
 * setting its default value and attaching its event handlers. One running Point and Size are moved
 * left to right and reused for every control, so each position depends on the widths set for the
 * controls before it. Moving, resizing or reordering one block shifts every control placed after
 * it. Labels and tooltips switch between French and English on an exact match of the language
 * field with "fr". The method adds controls to CCActif and subscribes handlers with +=, so it is
 * meant to run once per editor; a second call would add duplicate handlers and extra checkboxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace HyperVoicing
{
    public partial class PianoRoll
    {
        /// <summary>
        /// Lays out the whole tool strip in one pass. CCActif must be empty on entry, because the
        /// controller loop adds a checkbox and then reads it back at index Ci.
        /// </summary>
        public void Construction_BarreOutils()
        {
            // Ci counts velocity items first and then controller checkboxes; after the controller
            // loop it ends at 7. Xi saves an X position that is restored later.
            int Ci;
            int Xi;
            // Point and Size are value types, so assigning them to Location or Size copies them.
            // Later changes to these two variables do not move controls that are already placed.
            Size SizeControle = default;
            Point PointPositionCtrl = default;
            Panneau1.Panel1.BackColor = CoulBarOut;
            // The mute checkbox's width of 80 also sets the next X: 2 + 80 = 82 for the
            // note-length list.
            PointPositionCtrl.X = 2; PointPositionCtrl.Y = 5;
            SizeControle.Height = 15; SizeControle.Width = 80;
            CheckMute.Size = SizeControle; CheckMute.Location = PointPositionCtrl;
            Panneau1.Panel1.Controls.Add(CheckMute);
            CheckMute.Checked = true;
            // Passing false to CompareString makes it a binary, case-sensitive compare, so only
            // "fr" exactly selects French; "FR" or an empty value falls to English. Canal is shown
            // 1-based. Conversion.Str puts a leading space before non-negative numbers, which Trim
            // removes.
            if (Operators.CompareString(Langue, "fr", false) == 0)
                CheckMute.Text = "PISTE " + Strings.Trim(Convert.ToString(checked(Canal + 1)));
            else
            {
                CheckMute.Text = "TRACK " + Strings.Trim(Conversion.Str(checked(Canal + 1)));
            }

            CheckMute.Font = Module1.fontMutePiste;
            CheckMute.ForeColor = Color.DarkRed;
            CheckMute.Visible = true;
            // The track checkbox starts checked but disabled, so the user cannot toggle it while
            // it stays in this state.
            CheckMute.Enabled = false;
            CheckMute.CheckedChanged += CheckMute_CheckedChanged;
            CheckMute.Click += CheckMute_Click;
            CheckMute.KeyDown += CheckMute_KeyDown;

            Panneau1.Panel1.Controls.Add(SoloBoutPR);
            // The solo button has a fixed spot under the mute checkbox at Y 27 and does not use
            // the running point. It starts hidden.
            SoloBoutPR.Location = new Point(2, 27);
            SoloBoutPR.Font = new Font("Calibri", 8f, FontStyle.Regular);
            SoloBoutPR.Size = new Size(CC50, 20);
            SoloBoutPR.BackColor = Color.Beige;
            SoloBoutPR.Text = "SOLO";
            SoloBoutPR.Visible = false;
            SoloBoutPR.MouseUp += SoloBoutPR_MouseUp;

            // X becomes 82 and Y goes back to the top row. The width changes to 40, and the height
            // stays 15 from the mute checkbox.
            PointPositionCtrl.X = checked(PointPositionCtrl.X + SizeControle.Width);
            PointPositionCtrl.Y = 5;
            SizeControle.Width = 40;
            ListTypNote.Size = SizeControle; ListTypNote.Location = PointPositionCtrl;
            // Labels sit on a second row at the same X as the control above them.
            PointPositionCtrl.Y = 27;
            LabelTypNote.Location = PointPositionCtrl;
            LabelTypNote.AutoSize = true;
            Panneau1.Panel1.Controls.Add(ListTypNote);
            Panneau1.Panel1.Controls.Add(LabelTypNote);
            if (Operators.CompareString(Langue, "fr", false) == 0)
            {
                // Both languages list the five durations in the same order, longest first, so one
                // index means the same duration in either language.
                ListTypNote.Items.Add("RN");
                ListTypNote.Items.Add("BL");
                ListTypNote.Items.Add("NR");
                ListTypNote.Items.Add("CR");
                ListTypNote.Items.Add("DC");
                LabelTypNote.Text = "Durée";
            }
            else
            {
                ListTypNote.Items.Add("WN");
                ListTypNote.Items.Add("HN");
                ListTypNote.Items.Add("QN");
                ListTypNote.Items.Add("EN");
                ListTypNote.Items.Add("SN");
                LabelTypNote.Text = "Length";
            }

            ListTypNote.Font = fnt8;
            // Index 2 is the quarter note: NR in French, QN in English.
            ListTypNote.SelectedIndex = 2;

            // X = 82 + 40 + 5 = 127 for the velocity list.
            PointPositionCtrl.X = checked(PointPositionCtrl.X + SizeControle.Width + 5);
            PointPositionCtrl.Y = 5;
            SizeControle.Width = 40;
            Panneau1.Panel1.Controls.Add(ListDynF1);
            Panneau1.Panel1.Controls.Add(LabelDyn);
            ListDynF1.Size = SizeControle;
            ListDynF1.Location = PointPositionCtrl;
            ListDynF1.Enabled = true;
            LabelDyn.Text = "Dyn";
            LabelDyn.AutoSize = true;
            PointPositionCtrl.Y = 27;
            LabelDyn.Location = PointPositionCtrl;
            // Items run from 127 down to 0, 128 entries, so item i holds 127 - i.
            Ci = 127;
            do
            {
                ListDynF1.Items.Add(Convert.ToString(Ci));
                Ci = checked(Ci - 1);
            }
            while (Ci >= 0);

            ListDynF1.Font = fnt8;
            // Index 37 selects velocity 127 - 37 = 90.
            ListDynF1.SelectedIndex = 37;

            // X = 127 + 40 + 5 = 172. This 150 x 32 slot is passed to Maj_PRG instead of being
            // assigned to a control here.
            PointPositionCtrl.X = checked(PointPositionCtrl.X + SizeControle.Width + 5);
            PointPositionCtrl.Y = 5;
            SizeControle.Height = 32;
            SizeControle.Width = 150;
            Maj_PRG(SizeControle, PointPositionCtrl);
            Panneau1.Panel1.Controls.Add(LabelPRG);
            LabelPRG.Text = "PRG";
            LabelPRG.AutoSize = true;
            PointPositionCtrl.Y = 32;
            LabelPRG.Location = PointPositionCtrl;

            // The Actions button goes past the 150-wide slot plus the CPAN gap. It is CPed wide
            // and 24 high.
            PointPositionCtrl.X = checked(PointPositionCtrl.X + SizeControle.Width + CPAN);
            PointPositionCtrl.Y = 8;
            SizeControle.Width = CPed;
            SizeControle.Height = 24;
            Panneau1.Panel1.Controls.Add(ActionsPianoR);
            ActionsPianoR.Size = SizeControle;
            // A copy of the running point is shifted 12 px, so the button moves without changing
            // the running X.
            Point p = PointPositionCtrl;
            p.X = checked(p.X + 12);
            ActionsPianoR.Location = p;
            ActionsPianoR.FlatStyle = FlatStyle.Flat;
            ActionsPianoR.FlatAppearance.BorderSize = 1;
            ActionsPianoR.FlatAppearance.BorderColor = Color.Gainsboro;
            ActionsPianoR.Text = "Actions";

            // The pan frame and its label are added but kept hidden. The three radio buttons use
            // coordinates relative to the frame.
            CadreRadio.Visible = false;
            Panneau1.Panel1.Controls.Add(CadreRadio);
            Panneau1.Panel1.Controls.Add(LabelPan);

            CadreRadio.Controls.Add(BRadio1);
            CadreRadio.Controls.Add(BRadio2);
            CadreRadio.Controls.Add(BRadio3);

            // The pan frame starts 40 + 25 px right of the Actions slot's X, at Y 1, and is 2 *
            // CC50 + 15 wide.
            PointPositionCtrl.X = checked(PointPositionCtrl.X + 40);
            Xi = PointPositionCtrl.X;
            PointPositionCtrl.X = checked(PointPositionCtrl.X + 25);
            PointPositionCtrl.Y = 1;
            SizeControle.Height = 45;
            SizeControle.Width = checked(2 * CC50 + 15);
            CadreRadio.Location = PointPositionCtrl;
            CadreRadio.Size = SizeControle;
            CadreRadio.Text = "Pan";
            PointPositionCtrl.Y = 32;
            LabelPan.Text = "Pan";
            LabelPan.AutoSize = true;
            LabelPan.Location = PointPositionCtrl;
            LabelPan.Visible = false;
            // Radio positions 3, 40 and 80 are relative to the frame. Radio buttons in the same
            // container exclude each other, so checking C leaves L and R cleared.
            BRadio1.Location = new Point(3, 15);
            SizeControle.Height = 20;
            SizeControle.Width = 30;
            BRadio1.Size = SizeControle;
            BRadio1.AutoSize = true;
            BRadio1.Text = "L";

            BRadio2.Location = new Point(40, 15);
            SizeControle.Height = 20;
            SizeControle.Width = 35;
            BRadio2.Size = SizeControle;
            BRadio2.AutoSize = true;
            BRadio2.Text = "C";
            BRadio2.Checked = true;

            BRadio3.Location = new Point(80, 15);
            SizeControle.Height = 20;
            SizeControle.Width = 35;
            BRadio3.Size = SizeControle;
            BRadio3.AutoSize = true;
            BRadio3.Text = "R";

            // The drum checkbox shares the pan frame's X at Y 33. Both languages show the same
            // text, and the box starts hidden and unchecked.
            Panneau1.Panel1.Controls.Add(CheckDrum);
            CheckDrum.AutoSize = true;
            PointPositionCtrl.Y = 33;
            SizeControle.Height = 32;
            SizeControle.Width = CC50;
            CheckDrum.Location = PointPositionCtrl;
            CheckDrum.Size = SizeControle;
            if (Operators.CompareString(Langue, "fr", false) == 0)
                CheckDrum.Text = "Drums";
            else
            {
                CheckDrum.Text = "Drums";
            }

            CheckDrum.Visible = false;
            CheckDrum.Checked = false;
            CadreMacroSel.Visible = false;
            Panneau1.Panel1.Controls.Add(CadreMacroSel);
            // The paste-selection frame goes CC50 + 40 px further right. It is 210 x 45 and
            // hidden.
            PointPositionCtrl.X = checked(PointPositionCtrl.X + SizeControle.Width + 40);
            PointPositionCtrl.Y = 4;
            SizeControle.Height = 45;
            SizeControle.Width = 210;
            CadreMacroSel.Location = PointPositionCtrl;
            CadreMacroSel.Size = SizeControle;
            DebMacroSel.AutoSize = false;
            TermeMacroSel.AutoSize = false;
            CadreMacroSel.Controls.Add(DebMacroSel);
            CadreMacroSel.Controls.Add(TermeMacroSel);
            CadreMacroSel.Controls.Add(DestMacroSel);
            CadreMacroSel.Controls.Add(BMacroSel);
            if (Operators.CompareString(Langue, "fr", false) == 0)
                CadreMacroSel.Text = "Coller une sélection";
            else
            {
                CadreMacroSel.Text = "Paste a selection";
            }

            // The three number boxes and the OK button sit in one row inside the frame, about 48
            // px apart.
            DebMacroSel.Size = new Size(40, 30);
            TermeMacroSel.Size = new Size(40, 30);
            DestMacroSel.Size = new Size(40, 30);
            BMacroSel.Size = new Size(42, 22);
            BMacroSel.Font = new Font("Arial", 8f);

            DebMacroSel.Location = new Point(7, 17);
            TermeMacroSel.Location = new Point(55, 17);
            DestMacroSel.Location = new Point(103, 17);
            BMacroSel.Location = new Point(165, 16);

            // Each of the three boxes gets Minimum, then Maximum, then Value, so the default falls
            // inside 1 to 64. The defaults are start 1, end 2 and destination 3.
            DebMacroSel.Minimum = 1;
            DebMacroSel.Maximum = 64;
            DebMacroSel.Value = 1;

            TermeMacroSel.Minimum = 1;
            TermeMacroSel.Maximum = 64;
            TermeMacroSel.Value = 2;

            DestMacroSel.Minimum = 1;
            DestMacroSel.Maximum = 64;
            DestMacroSel.Value = 3;

            BMacroSel.Text = "OK";

            Panneau1.Panel1.Controls.Add(CadreAllerVers);
            // The go-to frame is placed from the Actions button's real location and width, not the
            // running point. It sits 15 px right of that button: 172 + 150 + CPAN + 12 + CPed +
            // 15.
            PointPositionCtrl.X = checked(ActionsPianoR.Location.X + ActionsPianoR.Size.Width + 15);
            PointPositionCtrl.Y = 4;
            SizeControle.Height = 45;
            SizeControle.Width = 77;
            CadreAllerVers.Location = PointPositionCtrl;
            CadreAllerVers.Size = SizeControle;
            Destination.Location = new Point(15, 16);
            Destination.Size = new Size(45, 25);
            Destination.TextAlign = HorizontalAlignment.Center;
            // The destination measure box starts at "1".
            Destination.Text = "1";
            if (Operators.CompareString(Langue, "fr", false) == 0)
                CadreAllerVers.Text = "Aller vers";
            else
            {
                CadreAllerVers.Text = "Go to";
            }

            CadreAllerVers.Controls.Add(Destination);

            CadreMIDIModels.Visible = true;
            CadreMIDIModels.AutoSize = false;
            Panneau1.Panel1.Controls.Add(CadreMIDIModels);
            // The MIDI-layers frame follows the 77-wide go-to frame after a CPAN gap. It is 280
            // wide.
            PointPositionCtrl.X = checked(PointPositionCtrl.X + SizeControle.Width + CPAN);
            PointPositionCtrl.Y = 4;
            CadreMIDIModels.Location = PointPositionCtrl;
            SizeControle.Height = 45;
            SizeControle.Width = 280;
            CadreMIDIModels.Size = SizeControle;
            if (Operators.CompareString(Module1.Langue, "fr", false) == 0)
                CadreMIDIModels.Text = "Calques MIDI";
            else
            {
                CadreMIDIModels.Text = "MIDI Layers";
            }

            CadreMIDIModels.Controls.Add(Check12_8);
            Check12_8.AutoSize = true;
            // From here the X values 5, 83, 160 and 230 are relative to the layers frame, not to
            // the panel.
            PointPositionCtrl.X = 5;
            PointPositionCtrl.Y = 15;
            SizeControle.Height = 32;
            SizeControle.Width = CC50;
            Check12_8.Location = PointPositionCtrl;
            Check12_8.Size = SizeControle;
            if (Operators.CompareString(Langue, "fr", false) == 0)
                Check12_8.Text = "Div 12/8";
            else
            {
                Check12_8.Text = "12/8 Div";
            }

            Check12_8.Visible = true;
            Check12_8.Checked = false;

            CadreMIDIModels.Controls.Add(CheckAcc);
            CheckAcc.AutoSize = true;
            PointPositionCtrl.X = 83;
            PointPositionCtrl.Y = 15;
            SizeControle.Height = 32;
            SizeControle.Width = CC50;
            CheckAcc.Location = PointPositionCtrl;
            CheckAcc.Size = SizeControle;
            if (Operators.CompareString(Langue, "fr", false) == 0)
                CheckAcc.Text = "Accords";
            else
            {
                CheckAcc.Text = "Chords";
            }

            CheckAcc.Visible = true;
            CheckAcc.Checked = false;

            // The mode checkbox and the key list share the Tan background, which shows them as a
            // pair. The mode checkbox reports changes through CheckTonique_CheckedChanged.
            CadreMIDIModels.Controls.Add(CheckTonique);
            CheckAcc.AutoSize = true;
            PointPositionCtrl.X = 160;
            PointPositionCtrl.Y = 15;
            SizeControle.Height = 17;
            SizeControle.Width = CC50 + 20;
            CheckTonique.Location = PointPositionCtrl;
            CheckTonique.Size = SizeControle;
            if (Operators.CompareString(Langue, "fr", false) == 0)
                CheckTonique.Text = "Mode";
            else
            {
                CheckTonique.Text = "Mode";
            }

            CheckTonique.BackColor = Color.Tan;
            CheckTonique.Visible = true;
            CheckTonique.Checked = false;
            CheckTonique.CheckedChanged += CheckTonique_CheckedChanged;

            CadreMIDIModels.Controls.Add(ListTonNotes);
            PointPositionCtrl.X = 230;
            PointPositionCtrl.Y = 15;
            SizeControle.Height = 17;
            SizeControle.Width = CC50 - 30;
            ListTonNotes.Location = PointPositionCtrl;
            ListTonNotes.Size = SizeControle;
            // This fixed 42 x 22 replaces the size assigned just above, so the earlier CC50 - 30
            // width only affects the later X computation.
            ListTonNotes.Size = new Size(42, 22);
            ListTonNotes.Font = new Font("Arial", 7f);
            // The key list holds twelve chromatic names from C, so an item's index is its semitone
            // distance above C; for example G is index 7.
            ListTonNotes.Items.Add("C");
            ListTonNotes.Items.Add("C#");
            ListTonNotes.Items.Add("D");
            ListTonNotes.Items.Add("D#");
            ListTonNotes.Items.Add("E");
            ListTonNotes.Items.Add("F");
            ListTonNotes.Items.Add("F#");
            ListTonNotes.Items.Add("G");
            ListTonNotes.Items.Add("G#");
            ListTonNotes.Items.Add("A");
            ListTonNotes.Items.Add("A#");
            ListTonNotes.Items.Add("B");
            ListTonNotes.SelectedIndex = 0;
            ListTonNotes.BackColor = Color.Tan;
            // Selection changes are reported through ListTonNotes_SelectedIndexChanged. The
            // initial SelectedIndex of 0 is set before this subscription, so that change is not
            // delivered to the handler.
            ListTonNotes.SelectedIndexChanged += ListTonNotes_SelectedIndexChanged;

            // SizeControle.Width still holds CC50 - 30 here, so X = 800 + CC50 - 30 - 20 = 750 +
            // CC50, and Y is CPAN.
            PointPositionCtrl.X = checked(800 + SizeControle.Width - 20);
            PointPositionCtrl.Y = CPAN;
            SizeControle.Width = CPed + 6;
            Panneau1.Panel1.Controls.Add(AffCtrls);
            AffCtrls.AutoSize = true;
            AffCtrls.Location = PointPositionCtrl;
            AffCtrls.Text = "CTRLs";
            AffCtrls.Checked = false;
            // Xi keeps the CTRLs checkbox X so that MidiLearn can be placed under it after the
            // loop.
            Xi = PointPositionCtrl.X;
            // The controller row starts CPed + 6 px right of CTRLs.
            PointPositionCtrl.X = checked(PointPositionCtrl.X + SizeControle.Width);
            Point ControlPoint = PointPositionCtrl;
            int Esp = 45;
            // Pulling back 40 px and then adding 45 before each placement puts the first box 5 px
            // right of the row start. The seventh box is at start + 5 + 6 * 45 = start + 275.
            ControlPoint.X = checked(ControlPoint.X - 40);
            Ci = 0;
            do
            {
                // Each pass adds one checkbox, so CCActif[Ci] is the box just created only when
                // the list started empty.
                CCActif.Add(new CheckBox());
                Panneau1.Panel1.Controls.Add(CCActif[Ci]);
                CCActif[Ci].Visible = true;
                switch (Ci)
                {
                    case 0:
                        {
                            // Captions are short: the first three name their controller, and the
                            // last four show only the controller number.
                            CCActif[Ci].Text = "Exp";
                            ControlPoint.X = checked(ControlPoint.X + Esp);
                            CCActif[Ci].Location = ControlPoint;
                            break;
                        }

                    case 1:
                        {
                            CCActif[Ci].Text = "Mod";
                            ControlPoint.X = checked(ControlPoint.X + Esp);
                            CCActif[Ci].Location = ControlPoint;
                            break;
                        }

                    case 2:
                        {
                            CCActif[Ci].Text = "PAN";
                            ControlPoint.X = checked(ControlPoint.X + Esp);
                            CCActif[Ci].Location = ControlPoint;
                            break;
                        }

                    case 3:
                        {
                            CCActif[Ci].Text = "50";
                            ControlPoint.X = checked(ControlPoint.X + Esp);
                            CCActif[Ci].Location = ControlPoint;
                            break;
                        }

                    case 4:
                        {
                            CCActif[Ci].Text = "51";
                            ControlPoint.X = checked(ControlPoint.X + Esp);
                            CCActif[Ci].Location = ControlPoint;
                            break;
                        }

                    case 5:
                        {
                            CCActif[Ci].Text = "52";
                            ControlPoint.X = checked(ControlPoint.X + Esp);
                            CCActif[Ci].Location = ControlPoint;
                            break;
                        }

                    case 6:
                        {
                            CCActif[Ci].Text = "53";
                            ControlPoint.X = checked(ControlPoint.X + Esp);
                            CCActif[Ci].Location = ControlPoint;
                            break;
                        }
                }

                // Every controller checkbox starts disabled and unchecked.
                CCActif[Ci].Enabled = false;
                CCActif[Ci].Font = fnt8;
                CCActif[Ci].Checked = false;
                CCActif[Ci].AutoSize = true;
                Ci = checked(Ci + 1);
            }
            while (Ci <= 6);

            // X goes back to the saved CTRLs position, so MidiLearn sits under it at Y 30.
            PointPositionCtrl.X = Xi;
            Panneau1.Panel1.Controls.Add(MidiLearn);
            PointPositionCtrl.Y = 30;
            // This width only offsets the next label. AffMidiLearn lands 2 * CC50 + 40 px right of
            // MidiLearn.
            SizeControle.Width = 2 * CC50 + 40;
            if (Operators.CompareString(Module1.Langue, "fr", false) == 0)
                MidiLearn.Text = "Midi Learn (utilisez les touches de pad +/-)";
            else
            {
                MidiLearn.Text = "Midi Learn (use +/- pad keys)";
            }

            MidiLearn.Font = fnt7;
            MidiLearn.Checked = false;
            MidiLearn.AutoSize = true;
            MidiLearn.Location = PointPositionCtrl;
            MidiLearn.Visible = true;
            MidiLearn.Enabled = false;
            MidiLearn.BringToFront();

            Panneau1.Panel1.Controls.Add(AffMidiLearn);
            AffMidiLearn.AutoSize = true;
            PointPositionCtrl.X = checked(PointPositionCtrl.X + SizeControle.Width);
            PointPositionCtrl.Y = 30;
            SizeControle.Width = CC50 - 20;
            AffMidiLearn.Location = PointPositionCtrl;
            AffMidiLearn.Font = fnt7;
            AffMidiLearn.Visible = true;
            AffMidiLearn.Enabled = true;
            // The learn readout starts showing "100".
            AffMidiLearn.Text = "100";

            // ControlPoint still holds the seventh controller box's X. The dock button goes CC50 -
            // 20 + 13 px past it, at Y 3.
            ControlPoint.X = checked(ControlPoint.X + SizeControle.Width + 13);
            ControlPoint.Y = 3;
            SizeControle.Width = 40;
            Panneau1.Panel1.Controls.Add(DockButton);
            DockButton.Size = SizeControle;
            DockButton.Location = ControlPoint;
            DockButton.Enabled = true;
            DockButton.BackColor = Color.AliceBlue;
            DockButton.ForeColor = Color.Red;
            // The dock button's language comes from Module1.LangueIHM, not from the Langue field
            // used by the other labels.
            if (Operators.CompareString(Module1.LangueIHM, "fr", false) == 0)
                DockButton.Text = "Détacher";
            else
            {
                DockButton.Text = "Undock";
            }

            DockButton.Font = fnt5;
            DockButton.AutoSize = true;
            DockButton.Visible = true;

            // SizeControle.Width is 40 here, so the opacity control sits 80 px right of the learn
            // readout. It ranges 60 to 100, starts at 100 and is hidden.
            PointPositionCtrl.X = checked(PointPositionCtrl.X + SizeControle.Width + 40);
            PointPositionCtrl.Y = 20;
            SizeControle.Width = 40;
            Panneau1.Panel1.Controls.Add(Opacité);
            Opacité.Size = SizeControle;
            Opacité.Location = PointPositionCtrl;
            Opacité.Enabled = true;
            Opacité.Minimum = 60;
            Opacité.Maximum = 100;
            Opacité.Value = 100;
            Opacité.Visible = false;

            Panneau1.Panel1.Controls.Add(NomduSon);
            // X 172 matches the program slot computed earlier, so this free-text field overlaps
            // that slot from Y 28.
            NomduSon.Location = new Point(172, 28);
            NomduSon.Font = Module1.fontNomduSon;
            NomduSon.Size = new Size(150, 8);
            NomduSon.BackColor = Color.Beige;
            NomduSon.ForeColor = Color.Black;
            NomduSon.ShortcutsEnabled = false;
            NomduSon.Visible = true;
            NomduSon.BorderStyle = BorderStyle.FixedSingle;
            // The text field takes the same Tag object as F1.
            NomduSon.Tag = F1.Tag;
            NomduSon.BringToFront();
            NomduSon.TextChanged += NomduSon_TextChanged;

            Panneau1.Panel1.Controls.Add(AffNomduSon);
            AffNomduSon.Location = new Point(1120, 27);
            AffNomduSon.TextAlign = ContentAlignment.MiddleLeft;
            AffNomduSon.Font = new Font("Rubik", 9f, FontStyle.Bold);
            AffNomduSon.Size = new Size(148, 23);
            AffNomduSon.BackColor = Color.Beige;
            AffNomduSon.ForeColor = Color.Black;
            AffNomduSon.Visible = false;
            AffNomduSon.BorderStyle = BorderStyle.FixedSingle;
            // Ci is 7 after the controller loop, so this Tag is always 7.
            AffNomduSon.Tag = Ci;
            AffNomduSon.MouseUp += AffNomduSon_MouseUp;

            // Tooltips are set last because CCActif[0] to CCActif[6] exist only after the loop has
            // run.
            if (Operators.CompareString(Langue, "fr", false) == 0)
            {
                ToolTip1.SetToolTip(BoutonF1_1, "Réduit");
                ToolTip1.SetToolTip(BoutonF1_2, "Large");
                ToolTip1.SetToolTip(ListDynF1, "Dynamique");
                ToolTip1.SetToolTip(ListTypNote, "RN:ronde BL: blanche NR: noire CR: croche DC: Double croche");
                ToolTip1.SetToolTip(ListMod, "Valeur initiale Modulation");
                ToolTip1.SetToolTip(CheckAcc, "Modèle MIDI Accords");
                ToolTip1.SetToolTip(DebMacroSel, "Début sélection à coller");
                ToolTip1.SetToolTip(TermeMacroSel, "Fin sélection à coller");
                ToolTip1.SetToolTip(DestMacroSel, "Coller à partir de");
                ToolTip1.SetToolTip(BMacroSel, "Coller sélection");
                ToolTip1.SetToolTip(Destination, "Mesure de destination");
                ToolTip1.SetToolTip(CheckTop, "Sélection Première ligne");
                ToolTip1.SetToolTip(DockButton, "Attacher/Détacher éditeur");
                ToolTip1.SetToolTip(Opacité, "Opacité");
                ToolTip1.SetToolTip(ActiveExpression, "Activation du ctrl expression");
                ToolTip1.SetToolTip(ActionsPianoR, "Actions dans une sélection : Effacer, Coller, Transposer");
                ToolTip1.SetToolTip(NomduSon, "Champ text libre");
                ToolTip1.SetToolTip(AffCtrls, "Activer les contrôleurs");
                // Each tooltip pairs a checkbox with its MIDI controller number: 11 expression, 1
                // modulation, 10 pan, and 50 to 53 free.
                ToolTip1.SetToolTip(CCActif[0], "Expression - 11");
                ToolTip1.SetToolTip(CCActif[1], "Modulation - 1");
                ToolTip1.SetToolTip(CCActif[2], "Pan - 10");
                ToolTip1.SetToolTip(CCActif[3], "Libre - 50");
                ToolTip1.SetToolTip(CCActif[4], "Libre - 51");
                ToolTip1.SetToolTip(CCActif[5], "Libre - 52");
                ToolTip1.SetToolTip(CCActif[6], "Libre - 53");
            }
            else
            {
                ToolTip1.SetToolTip(BoutonF1_1, "Small");
                ToolTip1.SetToolTip(BoutonF1_2, "Large");
                ToolTip1.SetToolTip(ListDynF1, "Velocity");
                // The abbreviations match the duration list items in the same order, whole down to
                // sixteenth.
                ToolTip1.SetToolTip(ListTypNote, "WN: whole HN: half QN: quarter EN: eighth  SN: sixteen");
                ToolTip1.SetToolTip(ListMod, "Initial Modulation value");
                ToolTip1.SetToolTip(CheckAcc, "Chords MIDI Model");
                ToolTip1.SetToolTip(DebMacroSel, "Start of paste selection");
                ToolTip1.SetToolTip(TermeMacroSel, "End of paste selection");
                ToolTip1.SetToolTip(DestMacroSel, "Paste from");
                ToolTip1.SetToolTip(BMacroSel, "Paste selection");
                ToolTip1.SetToolTip(Destination, "Destination measure");
                ToolTip1.SetToolTip(CheckTop, "Select First line");
                ToolTip1.SetToolTip(DockButton, "Doc/Undock editor");
                ToolTip1.SetToolTip(Opacité, "Opacity");
                ToolTip1.SetToolTip(ActiveExpression, "Ctrl expression activation");
                ToolTip1.SetToolTip(ActionsPianoR, "Actions inside a slection : Clear, Paste, Transpose ");
                ToolTip1.SetToolTip(AffCtrls, "Activate the controllers");
                ToolTip1.SetToolTip(NomduSon, "Free text field");
                ToolTip1.SetToolTip(CCActif[0], "Expression - 11");
                ToolTip1.SetToolTip(CCActif[1], "Modulation - 1");
                ToolTip1.SetToolTip(CCActif[2], "Pan - 10");
                ToolTip1.SetToolTip(CCActif[3], "Free - 50");
                ToolTip1.SetToolTip(CCActif[4], "Free - 51");
                ToolTip1.SetToolTip(CCActif[5], "Free - 52");
                ToolTip1.SetToolTip(CCActif[6], "Free - 53");
            }
        }
    }
}
