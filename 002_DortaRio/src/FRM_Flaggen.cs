/*
 * A borderless, topmost popup that lists every available language as a clickable flag in a single
 * row or column, with the current language first. A constructor sets the orientation, flag size
 * and screen position. Load then builds the images and sizes the form. Clicking a flag stores its
 * code in this form's own FRM_Sprache and closes the form, and the caller reads the choice back
 * through neueLaendereinstellung.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace DortaRio
{
    public class FRM_Flaggen : Form
    {
        /// <summary>
        /// The parameterised constructors copy only the caller's Code into this separate instance,
        /// and a click writes the chosen code here.
        /// </summary>
        private FRM_Sprache m_Laendereinstellung = new FRM_Sprache();
        private Point m_AnzeigePosition;

        private bool m_senkrecht = true;

        System.ComponentModel.IContainer components = null;
        private Panel PNL_Flaggen;
        /// <summary>
        /// Serves as flag width, layout step and suffix of the image property name.
        /// </summary>
        private int FlaggenBreite = (int)Bildformate.klein;
        /// <summary>
        /// Incremented by BildAufbauen and used for both flag placement and final form size.
        /// </summary>
        private int AnzahlFlaggen = 0;

        public FRM_Flaggen()
        {
            InitializeComponent();
        }

        public FRM_Flaggen(FRM_Sprache aktuelleLaendereinstellung, bool senkrecht, Point AnzeigePosition,
                           Bildformate Flaggengroesse)
        {
            InitializeComponent();
            m_senkrecht = senkrecht;
            m_Laendereinstellung.Code = aktuelleLaendereinstellung.Code;
            FlaggenBreite = (int)Flaggengroesse;
            m_AnzeigePosition = AnzeigePosition;
        }

        /// <summary>
        /// WPF coordinates are truncated by the int casts, so 10.7 becomes 10.
        /// </summary>
        public FRM_Flaggen(FRM_Sprache aktuelleLaendereinstellung, bool senkrecht, System.Windows.Point AnzeigePosition,
                           Bildformate Flaggengroesse)
        {
            InitializeComponent();
            m_senkrecht = senkrecht;
            m_Laendereinstellung.Code = aktuelleLaendereinstellung.Code;
            FlaggenBreite = (int)Flaggengroesse;
            m_AnzeigePosition.X = (int)AnzeigePosition.X;
            m_AnzeigePosition.Y = (int)AnzeigePosition.Y;
        }

        public FRM_Sprache neueLaendereinstellung
        {
            get { return m_Laendereinstellung; }
            set { m_Laendereinstellung = value; }
        }

        private void BildAufbauen(KeyValuePair<String, Sprache> einEintrag)
        {
            AnzahlFlaggen++;
            var FlaggenBox = new PictureBox();
            FlaggenBox.Width = FlaggenBreite;
            FlaggenBox.Height = FlaggenBreite - 6;
            // Convert.ToInt32 turns the bool into 1 or 0, so only one axis advances; for example,
            // the third vertical flag at width 32 lands at (0, 64).
            FlaggenBox.Location = new Point(Convert.ToInt32(!m_senkrecht) * (AnzahlFlaggen - 1) * FlaggenBreite,
                                            Convert.ToInt32(m_senkrecht) * (AnzahlFlaggen - 1) * FlaggenBreite);
            // Reads the image by reflection from a property named like Bild_48, so Bildformate
            // values must match existing property names, or GetProperty yields null and GetValue
            // throws.
            FlaggenBox.Image =
                (Image)einEintrag.Value.GetType().GetProperty(("Bild_" + FlaggenBreite)).GetValue(einEintrag.Value, null);
            // The control name carries the language code that the click handler reads back.
            FlaggenBox.Name = einEintrag.Value.Code;
            FlaggenBox.Click += PIC_Flagge_Click;
            PNL_Flaggen.Controls.Add(FlaggenBox);
        }

        #region Events

        /// <summary>
        /// Sender is always one of the PictureBoxes wired up in BildAufbauen.
        /// </summary>
        private void PIC_Flagge_Click(object sender, EventArgs e)
        {
            PictureBox Flagge = (PictureBox)sender;
            m_Laendereinstellung.Code = Flagge.Name;
            Close();
        }

        private void FRM_Flaggen_Load(object sender, EventArgs e)
        {
            // Two passes over the same list put the current language at position zero, followed by
            // all others in dictionary order.
            Dictionary<String, Sprache> SpracheListe = m_Laendereinstellung.verfuegbareSprachen();
            foreach (var einEintrag in SpracheListe)
            {
                if (einEintrag.Value.Code == m_Laendereinstellung.aktuellesLand.Code)
                {
                    BildAufbauen(einEintrag);
                }
            }
            foreach (var einEintrag in SpracheListe)
            {
                if (einEintrag.Value.Code != m_Laendereinstellung.aktuellesLand.Code)
                {
                    BildAufbauen(einEintrag);
                }
            }
            // Three extra pixels are added to the width; for example, four horizontal flags of 32
            // give 131 by 32.
            int breite = 3;
            int hoehe;
            if (m_senkrecht)
            {
                //senkrechte Ausdehnung
                breite += FlaggenBreite;
                hoehe = AnzahlFlaggen * FlaggenBreite;
            }
            else
            {
                //waagerechte Ausdehnung
                breite += AnzahlFlaggen * FlaggenBreite;
                hoehe = FlaggenBreite;
            }
            Size = new Size(breite, hoehe);
            // StartPosition is Manual, so this Location is used as given.
            Location = m_AnzeigePosition;
        }

        #endregion

        /// <summary>
        /// Values are pixel widths and also select the matching image property.
        /// </summary>
        public enum Bildformate
        {
            klein = 32,
            mittel = 48,
            gross = 64,
        }

        #region Windows-Form-Designer-generierter Code

        /// <summary>
        /// Bereinigt alle verwendeten Ressourcen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Quelltext-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.PNL_Flaggen = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // PNL_Flaggen
            // 
            this.PNL_Flaggen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PNL_Flaggen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_Flaggen.Location = new System.Drawing.Point(0, 0);
            this.PNL_Flaggen.Name = "PNL_Flaggen";
            this.PNL_Flaggen.Size = new System.Drawing.Size(123, 110);
            this.PNL_Flaggen.TabIndex = 0;
            // 
            // FRM_Flaggen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(123, 110);
            this.ControlBox = false;
            this.Controls.Add(this.PNL_Flaggen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FRM_Flaggen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FRM_Flaggen_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
