// Stand-in for the Windows Mobile SDK's camera dialog (a device): the user picks an existing
// image file that plays the still photo, and its path comes back as FileName.
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
    public enum CameraCaptureMode
    {
        Still
    }

    public class CameraCaptureDialog
    {
        public Control Owner { get; set; }

        public string Title { get; set; }

        public CameraCaptureMode Mode { get; set; }

        public string FileName { get; private set; }

        public DialogResult ShowDialog()
        {
            SelectPictureDialog picker = new SelectPictureDialog();
            picker.Owner = Owner;
            picker.Title = Title;
            DialogResult result = picker.ShowDialog();
            FileName = picker.FileName;
            return result;
        }
    }
}
