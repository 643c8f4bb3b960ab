// Stand-in for the Windows Mobile SDK's picture picker: a plain Windows Forms OpenFileDialog.
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
    public class SelectPictureDialog
    {
        public Control Owner { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Kept for the caller; the desktop file dialog has no camera.
        /// </summary>
        public bool CameraAccess { get; set; }

        public string Filter { get; set; }

        public string FileName { get; private set; }

        public DialogResult ShowDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Title;
                dialog.Filter = Filter;
                DialogResult result = dialog.ShowDialog(Owner);
                FileName = dialog.FileName;
                return result;
            }
        }
    }
}
