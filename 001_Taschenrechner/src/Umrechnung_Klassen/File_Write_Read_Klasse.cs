/*
 * Static state shared across windows. The material buttons set Filename and WindowName before
 * opening a window, while Root stays a fixed directory path with no setter. Both names start as
 * "Blöcke".
 */
using System.Windows.Forms;

namespace Taschenrechner.Umrechnung_Klassen {
    public static class File_Write_Read_Klasse {
        static string root = @"C:\obmeno-pilot-data\OBMENO-Bauhelfer\";
        static string filename = "Blöcke";
        static string windowName = "Blöcke";
        
        public static string Filename {
            get { return filename; }
            set { filename = value; }
        }

        public static string Root {
            get { return root; }
        }
        public static string WindowName {
            get { return windowName; }
            set { windowName = value; }
        }    
    }
}
