using System;
using System.Drawing;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Windows;

namespace DortaRio
{
   /// <summary>
   /// Receives the value Bribelia has just stored.
   /// </summary>
   internal delegate void BribeliaUmstellen_delegate(gtc.Language.eGtcLanguage BribeliaNeu);

    /// <summary>
    /// One selectable language: its code, display texts, the matching Bribelia entry and its flag
    /// in 32, 48 and 64 pixel sizes.
    /// </summary>
    public class Sprache
    {
        #region Eigenschaften
        /// <summary>
        /// Muss vom aufrufenden Programm gesetzt werden!!!
        /// diese Metode wird aufgerufen, wenn der Bribelia umgestellt wird.
        /// </summary>
        internal BribeliaUmstellen_delegate BribeliaUmstellen { get { return m_BribeliaUmstellen; } set { m_BribeliaUmstellen = value; } }

        /// <summary>
        /// Codes missing from LaenderListe or marked false are ignored and the previous value
        /// stays, empty at first. A null value throws, as Dictionary does not accept null keys.
        /// </summary>
        public string Code { get { return m_Code; } set { if (Konstante.LaenderListe.ContainsKey(value))  if (Konstante.LaenderListe[value]) m_Code = value; } }
        public string SprachCode { get { return m_SprachCode; } set { m_SprachCode = value; } }
        public string Land { get { return m_Land; } set { m_Land = value; } }

        /// <summary>
        /// Der Spracheintrag, welcher im Bribelia aktiviert wird.
        /// </summary>
        public gtc.Language.eGtcLanguage Bribelia { get { return m_Bribelia; } set {m_Bribelia = value;if (m_BribeliaUmstellen!=null)m_BribeliaUmstellen(m_Bribelia);} }
        public System.Drawing.Image Bild_64 { get { return m_Bild_64; } set { m_Bild_64 = value; } }
        /// <summary>
        /// Each WPF getter builds a new ImageSource on every read, and the matching image must be
        /// set first.
        /// </summary>
        public System.Windows.Media.ImageSource Bild_64_WPF { get { return GetImageStream(m_Bild_64); } }
        public System.Drawing.Image Bild_48 { get { return m_Bild_48; } set { m_Bild_48 = value; } }
        public System.Windows.Media.ImageSource Bild_48_WPF { get { return GetImageStream(m_Bild_48); } }
        public System.Drawing.Image Bild_32 { get { return m_Bild_32; } set { m_Bild_32 = value; } }
        public System.Windows.Media.ImageSource Bild_32_WPF { get { return GetImageStream(m_Bild_32); } }

        #endregion
        
        #region Felder
        /// <summary>
        /// If null, setting Bribelia only stores the value. Otherwise the callback runs on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        internal BribeliaUmstellen_delegate m_BribeliaUmstellen = null;
        internal string                     m_Code = string.Empty;
        internal string                     m_SprachCode = string.Empty;
        internal string                     m_Land = string.Empty;
        /// <summary>
        /// BribeliaMatrix maps this default to "de-DE".
        /// </summary>
        internal gtc.Language.eGtcLanguage  m_Bribelia = gtc.Language.eGtcLanguage.cSpracheUnknown;
        internal System.Drawing.Image       m_Bild_64 = null;
        internal System.Drawing.Image       m_Bild_32 = null;
        internal System.Drawing.Image       m_Bild_48 = null;
        #endregion

        public static ImageSource GetImageStream(System.Drawing.Image myImage)
        {
            Bitmap bitmap = new Bitmap(myImage);
            IntPtr bmpPt = bitmap.GetHbitmap();
            // Int32Rect.Empty takes the whole bitmap, and the empty size options keep its pixel
            // size.
            ImageSource bitmapSource =
                 System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                      bmpPt,
                      IntPtr.Zero,
                      Int32Rect.Empty,
                      BitmapSizeOptions.FromEmptyOptions());
            // The bitmap source holds its own copy, so the GDI handle and the copy are freed here.
            DeleteObject(bmpPt);
            bitmap.Dispose();

            return bitmapSource;
        }        

        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
    }
}
