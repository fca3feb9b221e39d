/*
 * Asphalt quantity calculator window: the user picks an asphalt type with a density in kg/m³ and
 * enters two of area, thickness and weight, and the third is computed from weight = density × area
 * × thickness. Each value comes in through TRopen, from either the calculator window or a numeric
 * keypad, and is handed back in Global.HöhenÜbergabe. Buttons_Freigabe records which two fields
 * were entered last. Berechnung then has Dichteumrechnung scale the density to the chosen length
 * and weight units and fills the remaining field. The asphalt list is loaded from an XML file, or
 * seeded and saved at first start, and is written back every time the widened edit panel changes
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Serialization;
using obmeno.WPF.OBMENO_Button;
using OBMENOTastatur;
using Taschenrechner.Klassen_für_Formelsammlung;
using Taschenrechner.Umrechnung_Klassen;

namespace Taschenrechner.Umrechnung_Seiten
{
	/// <summary>
	/// Interaction logic for Asphaltrechner.xaml
	/// </summary>
	public partial class Asphaltrechner : Window
	{
		#region Deklaration

		/// <summary>
		/// Invariant culture makes every number parsed or printed here use '.' as the decimal
		/// separator, whatever the system settings are.
		/// </summary>
		public static System.Globalization.CultureInfo cultInfo = System.Globalization.CultureInfo.InvariantCulture;
		private bool? result;
		/// <summary>
		/// The asphalt types shown in the combo box and saved to the XML file; its List_Asphalt is
		/// the combo box's ItemsSource.
		/// </summary>
		private AsphaltInfo listAsphaltinfos;
		/// <summary>
		/// The selected asphalt type, read by every Berechnung; it is null once the list is empty,
		/// and OK changes it in place in Bearbeiten mode.
		/// </summary>
		private AsphaltData Construct_of_Asphaltdata;

		/// <summary>
		/// Each radio handler moves the current unit into the last one before setting the new one,
		/// so the converter gets both the from unit and the to unit.
		/// </summary>
		string currentMeasure = "m";
		string lastMeasure = "m";

		string currentWeigth = "t";
		string lastWeigth = "t";

		/// <summary>
		/// Decimal places passed to Math.Round in the three computations.
		/// </summary>
		private int round = 3;

		/// <summary>
		/// btn1 holds the most recently entered field and btn2 the one before it ("fläche", "tiefe"
		/// or "gewicht"); empty means none yet.
		/// </summary>
		string btn1 = string.Empty;
		string btn2 = string.Empty;

		/// <summary>
		/// The XML file lives in root; the constructor creates root before anything is saved to
		/// path.
		/// </summary>
		string path = @"C:\obmeno-pilot-data\OBMENO-Bauhelfer\Asphalt\Asphalt.xml";
		string root = @"C:\obmeno-pilot-data\OBMENO-Bauhelfer\Asphalt";

		private Asphaltrechner_Klasse Asphaltrechner_class = new Asphaltrechner_Klasse();

		private MaßUmrechnung maßUmrechnung = new MaßUmrechnung();

		/// <summary>
		/// Hidden WinForms text box that receives the numeric keypad input in TRopen.
		/// </summary>
		private System.Windows.Forms.TextBox Zwischenspeicherung = null;

		List<AsphaltData> Asphaltliste_current = new List<AsphaltData>();

		/// <summary>
		/// True while the edit panel was opened by Bearbeiten, false for Neu.
		/// </summary>
		private bool bearbeiten = false;

		#endregion Deklaration

		public Asphaltrechner()
		{
			InitializeComponent();

            // The directory comes first; then the saved list is loaded, or defaults are seeded and
            // saved, so the file exists after the first start.
            if (!System.IO.Directory.Exists(root))
                System.IO.Directory.CreateDirectory(root);


            if (System.IO.File.Exists(path))
            {
                listAsphaltinfos = BHSerialize.DeSerializeFromXML(path);
            }
            else
            {
                listAsphaltinfos = new AsphaltInfo();
                listAsphaltinfos.Asphalt_Standart();
                BHSerialize.SerializeToXML(listAsphaltinfos, path);
            }

			// Filling the combo box selects the first entry and calculates; Small_Window then
			// hides the edit panel and enables the input buttons.
			Combobox_Befüllen();

			Small_Window();

			startclock();
		}


		private void Combobox_Befüllen()
		{
			// ItemsSource must be cleared before Items.Clear, because WPF throws when Items is
			// changed while ItemsSource is set.
			comboBox_Asphaltinfos.ItemsSource = null;
			comboBox_Asphaltinfos.Items.Clear();
			comboBox_Asphaltinfos.ItemsSource = listAsphaltinfos.List_Asphalt;
			comboBox_Asphaltinfos.DisplayMemberPath = "Name";
			comboBox_Asphaltinfos.SelectedIndex = 0;

			Construct_of_Asphaltdata = comboBox_Asphaltinfos.SelectedItem as AsphaltData;

			if (Construct_of_Asphaltdata != null)
			{
				lbl_INFO_Dichte.Content = "Dichte: " + Construct_of_Asphaltdata.Dichte + " [kg/m³]";
				Berechnung();
			}
		}

		private void startclock() //Uhrzeitanzeige starten
		{
			DispatcherTimer OBMENOTimer = new DispatcherTimer();

			OBMENOTimer.Interval = TimeSpan.FromSeconds(1);
			OBMENOTimer.Tick += tickevent; // Adding function with Tick attribute
			OBMENOTimer.Start(); // is used for start the timer
		}


		private void tickevent(object sender, EventArgs e)
		{
			lbl_time.Content = DateTime.Now.ToString();
		}

		/// <summary>
		/// Closing is cancelled and the window is only hidden, so the same instance, with its list
		/// and units, can be shown again.
		/// </summary>
		private void Fenster_Closing(object sender, CancelEventArgs e) //Fenster schließen
		{
			e.Cancel = true;
			this.Hide();
		}

		private void btn_Schließen_Click(object sender, RoutedEventArgs e) //Button schließen
		{
			// Fields are cleared, so the next visit starts with no inputs, length in m and weight
			// in kg.
			MainWindow.Umrechnung_Startseite_Fenster.Show();
			TextfelderLeeren();
			this.Hide();

		}

		private void btn_Minimieren_Click(object sender, RoutedEventArgs e) //Button Minimieren 
		{
			Name_Asphaltrechner.WindowState = WindowState.Minimized;
		}

		private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			Construct_of_Asphaltdata = comboBox_Asphaltinfos.SelectedItem as AsphaltData;

			if (Construct_of_Asphaltdata != null)
			{
				txt_Name.Text = Construct_of_Asphaltdata.Name;
				btn_Bearbeiten_Dichte.Content = Construct_of_Asphaltdata.Dichte;
				lbl_INFO_Dichte.Content = Convert.ToString(Construct_of_Asphaltdata.Dichte + " [kg/m³]", cultInfo);
				Berechnung();
			}
		}

		/// <summary>
		/// When nothing was entered, Global.HöhenÜbergabe is empty, and the field and the input
		/// order stay unchanged.
		/// </summary>
		private void btn_einbauflaeche_Click(object sender, RoutedEventArgs e)
		{
			TRopen();

			if (Global.HöhenÜbergabe != string.Empty)
			{
				btn_flaeche.Content = Global.HöhenÜbergabe;
				Buttons_Freigabe("fläche");
				Berechnung();
			}

		}

		private void btn_einbaustaerke_Click(object sender, RoutedEventArgs e)
		{
			TRopen();

			if (Global.HöhenÜbergabe != string.Empty)
			{
				btn_tiefe.Content = Global.HöhenÜbergabe;
				Buttons_Freigabe("tiefe");
				Berechnung();
			}
		}

		private void btn_bedarf_Click(object sender, RoutedEventArgs e)
		{
			TRopen();

			if (Global.HöhenÜbergabe != string.Empty)
			{
				Buttons_Freigabe("gewicht");
				btn_gewicht.Content = Global.HöhenÜbergabe;
				Berechnung();
			}
		}

		/// <summary>
		/// Only the edit panel's density changes here; it is stored when OK is pressed.
		/// </summary>
		private void btn_Bearbeiten_Dichte_Click(object sender, RoutedEventArgs e)
		{
			TRopen();

			if (Global.HöhenÜbergabe != string.Empty)
			{
				btn_Bearbeiten_Dichte.Content = Global.HöhenÜbergabe;
			}
		}


		// Messumwandlung

		void RdBtn_mm_Checked(object sender, RoutedEventArgs e)
		{
			// The length handlers rescale the shown area and thickness from lastMeasure to the new
			// unit but do not recalculate; Dichteumrechnung picks up the new unit the next time
			// Berechnung runs. Empty fields are skipped, so cleared fields stay blank.
			lastMeasure = currentMeasure;
			currentMeasure = "mm";
			lbl_Masszahl_flaeche.Content = "mm²";
			lbl_Masszahl_staerke.Content = "mm";
			if (Convert.ToString(btn_flaeche.Content) != "") btn_flaeche.Content = maßUmrechnung.QMillimeter(btn_flaeche.Content.ToString(), lastMeasure, currentMeasure);
			if (Convert.ToString(btn_tiefe.Content) != "") btn_tiefe.Content = maßUmrechnung.Millimeter(btn_tiefe.Content.ToString(), lastMeasure, currentMeasure);
		}

		void RdBtn_cm_Checked(object sender, RoutedEventArgs e)
		{
			lastMeasure = currentMeasure;
			currentMeasure = "cm";
			lbl_Masszahl_flaeche.Content = "cm²";
			lbl_Masszahl_staerke.Content = "cm";
			if (Convert.ToString(btn_flaeche.Content) != "") btn_flaeche.Content = maßUmrechnung.QZentimeter(btn_flaeche.Content.ToString(), lastMeasure, currentMeasure);
			if (Convert.ToString(btn_tiefe.Content) != "") btn_tiefe.Content = maßUmrechnung.Zentimeter(btn_tiefe.Content.ToString(), lastMeasure, currentMeasure);
		}

		void RdBtn_dm_Checked(object sender, RoutedEventArgs e)
		{
			lastMeasure = currentMeasure;
			currentMeasure = "dm";
			lbl_Masszahl_flaeche.Content = "dm²";
			lbl_Masszahl_staerke.Content = "dm";
			if (Convert.ToString(btn_flaeche.Content) != "") btn_flaeche.Content = maßUmrechnung.QDecimeter(btn_flaeche.Content.ToString(), lastMeasure, currentMeasure);
			if (Convert.ToString(btn_tiefe.Content) != "") btn_tiefe.Content = maßUmrechnung.Decimeter(btn_tiefe.Content.ToString(), lastMeasure, currentMeasure);
		}

		void RdBtn_m_Checked(object sender, RoutedEventArgs e)
		{
			lastMeasure = currentMeasure;
			currentMeasure = "m";
			lbl_Masszahl_flaeche.Content = "m²";
			lbl_Masszahl_staerke.Content = "m";
			if (Convert.ToString(btn_flaeche.Content) != "") btn_flaeche.Content = maßUmrechnung.QMeter(btn_flaeche.Content.ToString(), lastMeasure, currentMeasure);
			if (Convert.ToString(btn_tiefe.Content) != "") btn_tiefe.Content = maßUmrechnung.Meter(btn_tiefe.Content.ToString(), lastMeasure, currentMeasure);
		}

		void RdBtn_km_Checked(object sender, RoutedEventArgs e)
		{
			lastMeasure = currentMeasure;
			currentMeasure = "km";
			lbl_Masszahl_flaeche.Content = "km²";
			lbl_Masszahl_staerke.Content = "km";
			if (Convert.ToString(btn_flaeche.Content) != "") btn_flaeche.Content = maßUmrechnung.QKilometer(btn_flaeche.Content.ToString(), lastMeasure, currentMeasure);
			if (Convert.ToString(btn_tiefe.Content) != "") btn_tiefe.Content = maßUmrechnung.Kilometer(btn_tiefe.Content.ToString(), lastMeasure, currentMeasure);
		}


		// Gewichtumwandlung

		void RdBtn_g_Checked(object sender, RoutedEventArgs e)
		{
			// Like the length handlers, these rescale only the shown weight and leave the density
			// factor to the next Berechnung.
			lastWeigth = currentWeigth;
			currentWeigth = "g";
			lbl_Gewicht_bedarf.Content = "g";
			if (Convert.ToString(btn_gewicht.Content) != "") btn_gewicht.Content = maßUmrechnung.Gramm(Convert.ToString(btn_gewicht.Content, cultInfo), lastWeigth, currentWeigth);
		}

		void RdBtn_t_Checked(object sender, RoutedEventArgs e)
		{
			lastWeigth = currentWeigth;
			currentWeigth = "t";
			lbl_Gewicht_bedarf.Content = "t";
			if (Convert.ToString(btn_gewicht.Content) != "") btn_gewicht.Content = maßUmrechnung.Tonne(Convert.ToString(btn_gewicht.Content, cultInfo), lastWeigth, currentWeigth);
		}

		void RdBtn_kg_Checked(object sender, RoutedEventArgs e)
		{
			lastWeigth = currentWeigth;
			currentWeigth = "kg";
			lbl_Gewicht_bedarf.Content = "kg";
			if (Convert.ToString(btn_gewicht.Content) != "") btn_gewicht.Content = maßUmrechnung.Kilogramm(Convert.ToString(btn_gewicht.Content, cultInfo), lastWeigth, currentWeigth);
		}



		private void TextfelderLeeren()
		{

			// Contents are emptied before the units are reset, so the Checked handlers fired by
			// setting m and kg find empty fields and convert nothing.
			btn_gewicht.Content = string.Empty;
			btn_flaeche.Content = string.Empty;
			btn_tiefe.Content = string.Empty;
			RdBtn_m.IsChecked = true;
			RdBtn_kg.IsChecked = true;
			// Clearing btn1 and btn2 restarts the pairing, so the next two entries decide which
			// field is computed.
			btn1 = string.Empty;
			btn2 = string.Empty;
			txt_Name.Clear();
			btn_Bearbeiten_Dichte.Content = string.Empty;

		}

		private void TRopen()
		{
			// A calculator window flagged as open is hidden first, since WPF allows ShowDialog
			// only on a hidden window.
			if (TRoffen.ÜberprüfungZustand)
			{
				TRoffen.ÜberprüfungZustand = false;
				MainWindow.Taschenrechner_Fenster.Hide();
			}


			// With the mode button selected the calculator window is shown modally; otherwise the
			// numeric keypad writes into the hidden text box.
			if (btn_TR_mode.GetIsSelected())
				result = MainWindow.Taschenrechner_Fenster.ShowDialog();
			else
			{
				Zwischenspeicherung = new System.Windows.Forms.TextBox();
				Zwischenspeicherung.Visible = false;
				TastaturNum.Eingabe(Zwischenspeicherung, true, false, false);

				if (Zwischenspeicherung.Text != string.Empty)
					Global.HöhenÜbergabe = Convert.ToString(Math.Abs(Convert.ToDouble(Zwischenspeicherung.Text, cultInfo)),cultInfo);
				else
					Global.HöhenÜbergabe = string.Empty;

				result = false;
			}
		}




		private void Berechnung()
		{
			// The density is refreshed from the selection and converted first. At most one of the
			// pair checks below can match; with an empty or repeated pair, nothing is computed.
			Asphaltrechner_class.Dichte = Construct_of_Asphaltdata.Dichte;

			Dichteumrechnung();

			// btn1 = fläche , btn2 = tiefe
			if ((btn1 == "fläche" && btn2 == "tiefe") ||
				(btn2 == "fläche" && btn1 == "tiefe"))
				Berechnung_aus_fläche_u_tiefe();

			// btn1 = fläche , btn2 = gewicht
			if ((btn1 == "fläche" && btn2 == "gewicht") ||
				(btn2 == "fläche" && btn1 == "gewicht"))
				Berechnung_aus_fläche_u_gewicht();

			// btn1 = gewicht , btn2 = tiefe 
			if ((btn1 == "gewicht" && btn2 == "tiefe") ||
				(btn2 == "gewicht" && btn1 == "tiefe"))
				Berechnung_aus_gewicht_u_tiefe();

		}

		/// <summary>
		/// Weight = density × area × thickness; e.g. 2400 kg/m³ in m and t gives 2.4, and 10 m² ×
		/// 0.05 m then gives 1.2 t.
		/// </summary>
		private void Berechnung_aus_fläche_u_tiefe()
		{
			if (Convert.ToString(btn_flaeche.Content) != string.Empty && Convert.ToString(btn_tiefe.Content) != string.Empty)
				btn_gewicht.Content = Convert.ToString((Math.Round(Convert.ToDouble(Asphaltrechner_class.Neue_Dichte, cultInfo) * Convert.ToDouble(btn_flaeche.Content, cultInfo)
														  * Convert.ToDouble(btn_tiefe.Content, cultInfo), round)), cultInfo);
		}

		/// <summary>
		/// Thickness = weight / (density × area): 1.2 t / (2.4 × 10 m²) = 0.05 m. A zero divisor
		/// yields Infinity or NaN for doubles rather than an exception.
		/// </summary>
		private void Berechnung_aus_fläche_u_gewicht()
		{
			if (Convert.ToString(btn_flaeche.Content) != string.Empty && Convert.ToString(btn_gewicht.Content) != string.Empty)
				btn_tiefe.Content = Convert.ToString((Math.Round(Convert.ToDouble(btn_gewicht.Content, cultInfo) / ((Convert.ToDouble(Asphaltrechner_class.Neue_Dichte, cultInfo)) *
														  Convert.ToDouble(btn_flaeche.Content, cultInfo)), round)), cultInfo);
		}

		/// <summary>
		/// Area = weight / (density × thickness): 1.2 / (2.4 × 0.05) = 10.
		/// </summary>
		private void Berechnung_aus_gewicht_u_tiefe()
		{
			if (Convert.ToString(btn_gewicht.Content) != string.Empty && Convert.ToString(btn_tiefe.Content) != string.Empty)
				btn_flaeche.Content = Convert.ToString((Math.Round(Convert.ToDouble(btn_gewicht.Content, cultInfo) / ((Convert.ToDouble(Asphaltrechner_class.Neue_Dichte, cultInfo)) *
														 Convert.ToDouble(btn_tiefe.Content, cultInfo)), round)), cultInfo);
		}

		private void btn_Clear_Click(object sender, RoutedEventArgs e)
		{
			TextfelderLeeren();
		}

		/// <summary>
		/// Switches TRopen between the calculator window (selected) and the keypad (not selected).
		/// </summary>
		private void btn_TR_mode_Click(object sender, RoutedEventArgs e)
		{
			if (!btn_TR_mode.GetIsSelected())
				btn_TR_mode.SetIsSelected(true);
			else
				btn_TR_mode.SetIsSelected(false);
		}

		private void btn_Neu_Click(object sender, RoutedEventArgs e)
		{
			// "Neu" is a placeholder name and 9999 a placeholder density; OK refuses to add an
			// entry that is still named "Neu".
			Big_Window();
			bearbeiten = false;
			txt_Name.Text = "Neu";
			btn_Bearbeiten_Dichte.Content = Convert.ToDouble(9999.0, cultInfo);
		}

		private void btn_Bearbeiten_Click(object sender, RoutedEventArgs e)
		{
			// With every entry deleted there is nothing to edit.
			if (Construct_of_Asphaltdata == null) return;
			// Setting bearbeiten makes OK change the selected entry instead of adding a new one.
			Big_Window();
			bearbeiten = true;
			txt_Name.Text = Construct_of_Asphaltdata.Name;
			btn_Bearbeiten_Dichte.Content = Construct_of_Asphaltdata.Dichte;
		}

		private void btn_OK_Click(object sender, RoutedEventArgs e)
		{
			// The panel is closed first; the density content is parsed whether it holds the double
			// set by Neu or Bearbeiten or a string from the keypad.
			Small_Window();

			// Speichern
			AsphaltData newAsphalt = new AsphaltData
			{
				Name = txt_Name.Text,
				Dichte = Convert.ToDouble(btn_Bearbeiten_Dichte.Content, cultInfo)
			};

			// In Bearbeiten mode a name changed to "Neu" falls through to the else branch and is
			// refused there, so the entry stays as it was.
			if (bearbeiten && newAsphalt.Name != "Neu")
			{
				// Bearbeiten changes the selected entry, its name included.
				Construct_of_Asphaltdata.Name = newAsphalt.Name;
				Construct_of_Asphaltdata.Dichte = newAsphalt.Dichte;
			}
			else
			{
				// A new name already in the list is not added.
				foreach (var item in listAsphaltinfos.List_Asphalt)
				{
					// Names are compared exactly and case-sensitively, so "A" and "a" count as
					// different entries.
					if (newAsphalt.Name == item.Name || newAsphalt.Name == "Neu")
					{
						newAsphalt = null;
						break;
					}
				}

				// The placeholder is also refused when the list is empty.
				if (newAsphalt != null && newAsphalt.Name != "Neu") listAsphaltinfos.List_Asphalt.Add(newAsphalt);
			}

			// The sync saves the list and reselects index 0, so after OK the selection is the
			// first entry, not the edited or added one.
			Combobox_synchronisieren_List_to_Box();
		}


		private void btn_Abbruch_Click(object sender, RoutedEventArgs e)
		{
			Small_Window();

			txt_Name.Clear();
			btn_Bearbeiten_Dichte.Content = "";
		}

		private void btn_Löschen_Click(object sender, RoutedEventArgs e)
		{
			// When the last entry is removed, the selection becomes null and no calculation runs.
			listAsphaltinfos.List_Asphalt.Remove(Construct_of_Asphaltdata);
			Combobox_synchronisieren_List_to_Box();
			Small_Window();
		}

		private void btn_default_Click(object sender, RoutedEventArgs e)
		{
			Small_Window();
			// The sync saves the list, so the defaults are written to the XML file at once.
			listAsphaltinfos.Asphalt_Standart();
			Combobox_synchronisieren_List_to_Box();
		}

		/// <summary>
		/// Called by Big_Window: locks the input side and unlocks the edit panel.
		/// </summary>
		private void Buttons_Links_Sperren()
		{
			btn_flaeche.IsEnabled = false;
			btn_tiefe.IsEnabled = false;

			btn_gewicht.IsEnabled = false;
			btn_TR_mode.IsEnabled = false;
			btn_Neu.IsEnabled = false;
			btn_Bearbeiten.IsEnabled = false;
			btn_Löschen.IsEnabled = true;
			btn_Bearbeiten_Dichte.IsEnabled = true;
			btn_OK.IsEnabled = true;
			btn_Abbruch.IsEnabled = true;
			btn_Löschen.IsEnabled = true;
		}

		/// <summary>
		/// Called by Small_Window: unlocks the input side and locks the edit panel.
		/// </summary>
		private void Buttons_Rechts_Sperren()
		{
			btn_flaeche.IsEnabled = true;
			btn_tiefe.IsEnabled = true;

			btn_gewicht.IsEnabled = true;
			btn_TR_mode.IsEnabled = true;
			btn_Neu.IsEnabled = true;
			btn_Bearbeiten.IsEnabled = true;
			btn_Löschen.IsEnabled = false;
			btn_Bearbeiten_Dichte.IsEnabled = false;
			btn_OK.IsEnabled = false;
			btn_Abbruch.IsEnabled = false;
			btn_Löschen.IsEnabled = false;
		}


		private void Combobox_synchronisieren_List_to_Box()
		{
			comboBox_Asphaltinfos.ItemsSource = null;
			comboBox_Asphaltinfos.Items.Clear();

			// The file is written on every change before the box is rebound, so the saved list
			// matches the shown one.
			BHSerialize.SerializeToXML(listAsphaltinfos, path); // Save.

			comboBox_Asphaltinfos.ItemsSource = listAsphaltinfos.List_Asphalt;
			comboBox_Asphaltinfos.DisplayMemberPath = "Name";
			comboBox_Asphaltinfos.SelectedIndex = 0;

			Construct_of_Asphaltdata = comboBox_Asphaltinfos.SelectedItem as AsphaltData;

			if (Construct_of_Asphaltdata != null)
			{
				lbl_INFO_Dichte.Content = "Dichte: " + Construct_of_Asphaltdata.Dichte + " [kg/m³]";
				Berechnung();
			}
		}

		/// <summary>
		/// Dichte in kg/m³ becomes weight unit per cubic length unit; area and thickness share one
		/// length unit, so area × thickness is a volume in it. Examples: cm and g gives 2400 / 1000
		/// = 2.4 g/cm³, and km and t gives 2400 × 1e6 t/km³. If no pair is checked, Neue_Dichte
		/// keeps its previous value.
		/// </summary>
		public void Dichteumrechnung()
		{
			if (RdBtn_mm.IsChecked == true && RdBtn_g.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1e+006); // mm² und g
			if (RdBtn_mm.IsChecked == true && RdBtn_kg.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1e+009); // mm² und kg
			if (RdBtn_mm.IsChecked == true && RdBtn_t.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1e+012); // mm² und t

			if (RdBtn_cm.IsChecked == true && RdBtn_g.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1000); // cm² und g
			if (RdBtn_cm.IsChecked == true && RdBtn_kg.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1e+006); // cm² und kg
			if (RdBtn_cm.IsChecked == true && RdBtn_t.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1e+009); // cm² und t

			if (RdBtn_dm.IsChecked == true && RdBtn_g.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1); // dm² und g
			if (RdBtn_dm.IsChecked == true && RdBtn_kg.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1000); // dm² und kg
			if (RdBtn_dm.IsChecked == true && RdBtn_t.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1e+006); // dm² und t

			if (RdBtn_m.IsChecked == true && RdBtn_g.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte * 1000); // m² und g
			if (RdBtn_m.IsChecked == true && RdBtn_kg.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1); // m² und kg
			if (RdBtn_m.IsChecked == true && RdBtn_t.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte / 1000); // m² und t

			if (RdBtn_km.IsChecked == true && RdBtn_g.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte * 1e+012); // km² und g
			if (RdBtn_km.IsChecked == true && RdBtn_kg.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte * 1e+009); // km² und kg
			if (RdBtn_km.IsChecked == true && RdBtn_t.IsChecked == true) Asphaltrechner_class.Neue_Dichte = (Asphaltrechner_class.Dichte * 1e+006); // km² und t

		}



		/// <summary>
		/// Doppeltprüfung(boolean) für die vorhandene Daten in Asphaltdata Tabelle.
		/// Wenn true -kann weitermachen, false-abbrechen
		/// </summary>
		private bool Doppelprüfung()
		{
			// Starts as true, so an empty list yields true; the loop stops with false at the first
			// item that is the selected one or is named "Neu".
			bool value = true;

			foreach (AsphaltData element in comboBox_Asphaltinfos.Items)
			{
				if (comboBox_Asphaltinfos.SelectedItem == element ||
					element.Name == "Neu")
				{
					value = false;
					break;
				}
				else
				{
					value = true;
				}
			}

			return value;
		}

		/// <summary>
		/// Onscreentastatur für den Namen
		/// </summary>
		private void txt_Name_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// The name is replaced by whatever the on-screen keyboard returns.
			txt_Name.Text = OBMENOTastatur.TastaturKomplett.Eingabe(txt_Name.Text, cultInfo.TwoLetterISOLanguageName);
		}


		private void Name_Asphaltrechner_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// When the window becomes visible with no unit checked, m and t are set, whereas
			// TextfelderLeeren sets m and kg.
			if (RdBtn_mm.IsChecked != true && RdBtn_cm.IsChecked != true && RdBtn_dm.IsChecked != true && RdBtn_m.IsChecked != true && RdBtn_km.IsChecked != true)
			{
				RdBtn_m.IsChecked = true;
			}
			if (RdBtn_g.IsChecked != true && RdBtn_kg.IsChecked != true && RdBtn_t.IsChecked != true)
			{
				RdBtn_t.IsChecked = true;
			}
		}




		#region WindowsAllocation

		private void Big_Window()
		{
			Buttons_Links_Sperren();
			// Widening to both grids reveals the edit panel; Small_Window cuts the width back to
			// the left grid, which hides it.
			Name_Asphaltrechner.Width = Name_Grid_Links.Width + Name_Grid_Rechts.Width;
		}

		private void Small_Window()
		{
			Buttons_Rechts_Sperren();
			Name_Asphaltrechner.Width = Name_Grid_Links.Width;
		}

		#endregion WindowsAllocation

		/// <summary>
		/// Frei Buttons
		/// </summary>
		private void Buttons_Freigabe(string current_btn)
		{
			// The first entry goes into btn1. A second, different entry moves btn1 into btn2.
			// Entering the same field twice from the start sets both to it, so nothing is computed
			// until another field is entered.
			if (btn1 == string.Empty && btn2 == string.Empty)
				btn1 = current_btn;
			else if (btn1 != string.Empty && btn2 == string.Empty)
			{
				btn2 = btn1;
				btn1 = current_btn;
			}

			// A third, different field drops the oldest one; e.g. fläche, tiefe, then gewicht
			// gives btn1 gewicht and btn2 fläche, so thickness is now computed. Re-entering btn2
			// swaps the two; re-entering btn1 changes nothing.
			if (btn1 != current_btn && btn2 != current_btn)
			{
				btn2 = btn1;
				btn1 = current_btn;
			}
			else if (btn1 == current_btn && btn2 != current_btn)
			{
				btn1 = current_btn;
			}
			else if (btn1 != current_btn && btn2 == current_btn)
			{
				btn2 = btn1;
				btn1 = current_btn;
			}

			// The two fields used as inputs are shown in red, and the computed one in black.
			if (btn1 == "fläche" || btn2 == "fläche")
				btn_flaeche.Foreground = new SolidColorBrush(Colors.Red);
			else
				btn_flaeche.Foreground = new SolidColorBrush(Colors.Black);


			if (btn1 == "gewicht" || btn2 == "gewicht")
				btn_gewicht.Foreground = new SolidColorBrush(Colors.Red);
			else
				btn_gewicht.Foreground = new SolidColorBrush(Colors.Black);


			if (btn1 == "tiefe" || btn2 == "tiefe")
				btn_tiefe.Foreground = new SolidColorBrush(Colors.Red);
			else
				btn_tiefe.Foreground = new SolidColorBrush(Colors.Black);
		}
	}
}
