/*
 * Chooses the value of y from a text box. A number in the text is parsed, and other text falls
 * back to the previous result. Empty text shows a modal hint box and yields 0.
 */
using System;
using System.Text.RegularExpressions;
using OBMENOMessageBoxen;

namespace Taschenrechner.Sonderoperatoren {
    class VariabelY {
        /// <summary>
        /// Both sizes are 1.25 times the primary screen height, halved with integer division: a
        /// 1080-pixel screen gives 1350 / 2 = 675.
        /// </summary>
        int Messagebox_Heigth = Convert.ToInt32(System.Windows.SystemParameters.PrimaryScreenHeight * 1.25) / 2;
        int Messagebox_Width = Convert.ToInt32(System.Windows.SystemParameters.PrimaryScreenHeight * 1.25) / 2;
        #region Get-VariableY
        public double getVariabelY(string TextAusTextbox, double ErgebnisDerBerechnung) {
            // Text that is no number in the invariant culture, such as "abc", counts as
            // non-numeric, and the previous result is used instead; "1.5" and "-3" are numbers.
            Boolean keineZahl = TextAusTextbox.Length != 0 && !double.TryParse(TextAusTextbox, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _);
            // Stays 0 when the text is empty, so that case returns 0 once the box is closed.
            double x = 0;
            if (keineZahl) {
                x = ErgebnisDerBerechnung;
            }
            else if (!keineZahl && TextAusTextbox.Length != 0) {
                // Only numbers reach this parse.
                x = Convert.ToDouble(TextAusTextbox, System.Globalization.CultureInfo.InvariantCulture);

            }
            else if (TextAusTextbox.Length == 0) {
                // The using block disposes the box after ShowDialog returns.
                using (ObmenoMessageBox messagebox = new ObmenoMessageBox(MsgTitle.Hinweis, ButLayout.Ok, "Bitte den Adobe Acrobat Reader installieren!", new System.Drawing.Point(30, 30), new System.Drawing.Size(Messagebox_Heigth, Messagebox_Width), Convert.ToBoolean(System.Windows.Forms.DialogResult.OK))) {
                    messagebox.ShowDialog();
                }
            }

            return x;
        }
        #endregion
    }
}
