// Stand-in for the outside library OBMENO_Explorer_WPF: its file dialog, handed on to the
// framework's own open and save dialogs.
using System.IO;
using Microsoft.Win32;

namespace OBMENO_Explorer_WPF
{
    public enum DialogType
    {
        Load,
        Save,
    }

    public class Transfer
    {
        public DialogType LoadSave { get; set; }
        public string Title { get; set; }
        public bool AddExtension { get; set; }
        public string DefaultExt { get; set; }
        public string InitialDirectory { get; set; }
        /// <summary>
        /// The file name without folder; after ShowDialog the chosen one.
        /// </summary>
        public string FileName { get; set; }
        public string Filter { get; set; }
        /// <summary>
        /// The framework's dialogs have no preview; the flag is kept for the callers.
        /// </summary>
        public bool PreviewWindow { get; set; }
        public bool? DialogResult { get; private set; }
        /// <summary>
        /// The chosen file with its folder.
        /// </summary>
        public string FileComplete { get; private set; }

        public bool? ShowDialog()
        {
            FileDialog Dialog = LoadSave == DialogType.Load ? new OpenFileDialog() : new SaveFileDialog();
            Dialog.Title = Title;
            Dialog.AddExtension = AddExtension;
            Dialog.DefaultExt = DefaultExt;
            Dialog.InitialDirectory = InitialDirectory;
            Dialog.FileName = FileName;
            Dialog.Filter = Filter;
            DialogResult = Dialog.ShowDialog();
            if (DialogResult == true)
            {
                FileComplete = Dialog.FileName;
                FileName = Path.GetFileName(Dialog.FileName);
            }
            return DialogResult;
        }
    }
}
