/*
 * Turns text into a QR code picture and reads text back out of a picture, on a form with an image
 * tab (index 0) and a text tab (index 1). The left soft key's handler picks its action from the
 * selected tab: encode the text box into a bitmap, decode the shown picture, or take a photo when
 * no picture is shown. Every change of picture goes through the QRCodeImage property, which
 * disposes the old image, picks a size mode and relabels the soft key; tab switches relabel it
 * too. The Menu items reach the same encode, decode, open, save and clear steps, and most handlers
 * show any exception's message in a message box.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Fennerel.Barcodes.QRCode;
using Fennerel.Mobile.LorreTra.Properties;

using Microsoft.WindowsMobile;
using Microsoft.WindowsMobile.Forms;

namespace Fennerel.Mobile.LorreTra
{
    public partial class QRCodeForm : Form
    {
        /// <summary>
        /// QRCode编码
        /// </summary>
        QRCodeEncoder _QRCodeEncoder = new QRCodeEncoder();

        /// <summary>
        /// QRCode解码
        /// </summary>
        QRCodeDecoder _QRCodeDecoder = new QRCodeDecoder();

        /// <summary>
        /// A failure while building the controls is shown in a message box and construction still
        /// completes, so the form can exist with some controls left unset.
        /// </summary>
        public QRCodeForm()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so this sees keys before the focused control does.
        /// </summary>
        private void QRCodeForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    // Arrow keys are matched only to fall through to a bare break, so they do
                    // nothing here.
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right://Direction
                        break;

                    // Enter opens the picture chooser; unlike menuItemOpen_Click, it leaves the
                    // selected tab as it is.
                    case Keys.Return://Enter
                        SelectPicture();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// QRCode编码
        /// </summary>
        public QRCodeEncoder QRCodeEncoder
        {
            // Returns the same encoder on each call, so settings that EncodeText writes, such as
            // Version and CharacterEncoding, stay in place between encodes.
            get
            {
                return _QRCodeEncoder;
            }
        }

        /// <summary>
        /// QRCode解码
        /// </summary>
        public QRCodeDecoder QRCodeDecoder
        {
            get
            {
                return _QRCodeDecoder;
            }
        }

        /// <summary>
        /// The action follows the tab: the text tab encodes the text box, and the image tab decodes
        /// the picture or opens the camera when there is none. tabControl_SelectedIndexChanged and
        /// the QRCodeImage setter keep the label in step with these branches.
        /// </summary>
        private void menuItemEncodeAndDecode_Click(object sender, EventArgs e)
        {
            try
            {
                switch (tabControl.SelectedIndex)
                {
                    case 1:
                        EncodeText(textBoxQRCodeText.Text);
                        break;
                    case 0:
                        DecodeImage(QRCodeImage);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Tests the shown picture, not the parameter; both callers pass that same picture. With a
        /// picture it decodes; without one it only takes a photo, and decoding waits for the next
        /// press.
        /// </summary>
        private void DecodeImage(Image image)
        {
            if (QRCodeImage != null)
            {
                try
                {
                    QRCodeImageReader reader = new QRCodeImageReader();
                    QRCodeBitmap bitmap = new QRCodeBitmap(new Bitmap(image));

                    Fennerel.Barcodes.QRCode.Point[] points = null;

                    try
                    {
                        try
                        {
                            // A failed search is swallowed, leaving points null, so the finally
                            // block still runs and can offer the question below.
                            points = reader.FindCenterPoints(bitmap);
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        // Fewer than three centre points, or none, brings up a Yes/No question
                        // with Yes as the default. No leaves the text box and the tab unchanged;
                        // Yes decodes anyway.
                        if ((points != null && points.Length >= 3) ||
                            MessageBox.Show(Resources.RegisterForm_Retry, Resources.RegisterForm_Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // Decodes with Encoding.Default, the same encoding EncodeText sets,
                            // so a code made on this device reads back to the same text.
                            textBoxQRCodeText.Text = QRCodeDecoder.Decode(bitmap, System.Text.Encoding.Default);

                            // Shows the result on the text tab, and the tab change relabels the
                            // soft key to Encode.
                            tabControl.SelectedIndex = 1;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure, including one from Decode, is replaced by an exception carrying
                    // only the resource message, which the calling handler shows.
                    throw new Exception(Resources.QRCodeForm_NotDecoder);
                }
            }
            else
            {
                try
                {
                    // Still mode returns a single image file. A cancelled dialog or an empty file
                    // name changes nothing. Otherwise the photo becomes QRCodeImage, and on the
                    // image tab the key is relabelled to decode.
                    CameraCaptureDialog cameraCapture = new CameraCaptureDialog();
                    cameraCapture.Owner = this;
                    cameraCapture.Title = Resources.QRCodeForm_TakePhoto;
                    cameraCapture.Mode = CameraCaptureMode.Still;

                    if (cameraCapture.ShowDialog() == DialogResult.OK &&
                        cameraCapture.FileName.Length > 0)
                    {
                        QRCodeImage = new Bitmap(cameraCapture.FileName);
                    }
                }
                catch (Exception)
                {
                    throw new Exception(Resources.QRCodeForm_PhotoError);
                }
            }
        }

        /// <summary>
        /// Null or empty text does nothing. QR versions run from 1 to 40, so a returned version
        /// above 40 means the text does not fit and is reported as too long.
        /// </summary>
        private void EncodeText(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                QRCodeEncoder.CharacterEncoding = System.Text.Encoding.Default;

                int version = QRCodeEncoder.GetSuitVersion(1, textBoxQRCodeText.Text);

                if (version <= 40)
                {
                    QRCodeEncoder.Version = version;
                    QRCodeEncoder.RawCode = textBoxQRCodeText.Text;
                    QRCodeEncoder.Encode();
                    QRCodeEncoder.Scale = 3;

                    // The bitmap takes the encoder's Width and Height, and Display draws the code
                    // into it. The Graphics is disposed before the bitmap is handed on.
                    Bitmap bitmap = new Bitmap(QRCodeEncoder.Width, QRCodeEncoder.Height);
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    {
                        QRCodeEncoder.Display(graphics);
                    }

                    // Assigning it disposes the previous picture. Moving to the image tab then
                    // relabels the key to Decode, because a picture is now shown.
                    QRCodeImage = bitmap;

                    tabControl.SelectedIndex = 0;
                }
                else
                {
                    throw new Exception(Resources.QRCodeForm_OutStringLength);
                }
            }
        }

        /// <summary>
        /// The picture box's image is the only store for the current picture, so reading this
        /// returns whatever is on screen.
        /// </summary>
        public Image QRCodeImage
        {
            get
            {
                return pictureBoxQRCode.Image;
            }
            set
            {
                try
                {
                    // Assigning the picture already shown is ignored, so it is not disposed while
                    // still in use.
                    if (pictureBoxQRCode.Image != value)
                    {
                        // The replaced picture is released, with the file it was loaded from.
                        Image oldImage = pictureBoxQRCode.Image;
                        pictureBoxQRCode.Image = value;
                        if (oldImage != null)
                        {
                            oldImage.Dispose();
                        }

                        if (pictureBoxQRCode.Image != null)
                        {
                            // Compares longest sides. A 150x150 code in a 240x245 box gives 150 <=
                            // 245, so it is centred at its own size. A 640x480 photo gives 640 >
                            // 245, so it is stretched to fill the box.
                            if (Math.Max(pictureBoxQRCode.Image.Width, pictureBoxQRCode.Image.Height)
                                <= Math.Max(pictureBoxQRCode.Width, pictureBoxQRCode.Height))
                            {
                                pictureBoxQRCode.SizeMode = PictureBoxSizeMode.CenterImage;
                            }
                            else
                            {
                                pictureBoxQRCode.SizeMode = PictureBoxSizeMode.StretchImage;
                            }

                            // A picture shown on the image tab makes the next press decode it.
                            if (tabControl.SelectedIndex == 0)
                            {
                                menuItemEncodeAndDecode.Text = Resources.QRCodeForm_Decode;
                            }
                        }
                        else
                        {
                            // With no picture on the image tab, the key goes back to taking a
                            // photo.
                            if (tabControl.SelectedIndex == 0)
                            {
                                menuItemEncodeAndDecode.Text = Resources.QRCodeForm_Photo;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors here are shown and not rethrown, so the caller carries on, for
                    // example switching tabs.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Image tab: Decode if a picture is shown, else Photo. Any other tab: Encode.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl.SelectedIndex)
            {
                case 0:
                    if (pictureBoxQRCode.Image != null)
                    {
                        menuItemEncodeAndDecode.Text = Resources.QRCodeForm_Decode;
                    }
                    else
                    {
                        menuItemEncodeAndDecode.Text = Resources.QRCodeForm_Photo;
                    }
                    break;

                default:
                    menuItemEncodeAndDecode.Text = Resources.QRCodeForm_Encode;
                    break;
            }
        }

        /// <summary>
        /// The tab switches to the image tab even if the chooser was cancelled, and the switch
        /// refreshes the key label.
        /// </summary>
        private void menuItemOpen_Click(object sender, EventArgs e)
        {
            try
            {
                SelectPicture();
                tabControl.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void menuItemEncode_Click(object sender, EventArgs e)
        {
            try
            {
                EncodeText(textBoxQRCodeText.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// With no picture shown this opens the camera instead of decoding, as DecodeImage does.
        /// </summary>
        private void menuItemDecode_Click(object sender, EventArgs e)
        {
            try
            {
                DecodeImage(QRCodeImage);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region 选择图片按钮
        /// <summary>
        /// The filter accepts any file, so a file that is not an image makes the Bitmap constructor
        /// throw. That exception reaches the caller's message box.
        /// </summary>
        private void SelectPicture()
        {
            SelectPictureDialog selectPicture = new SelectPictureDialog();
            selectPicture.Owner = this;
            selectPicture.Title = "Select Exhibit Photo or Video";

            selectPicture.CameraAccess = true;
            selectPicture.Filter = "All files|*.*";

            if (selectPicture.ShowDialog() == DialogResult.OK &&
                selectPicture.FileName.Length > 0)
            {
                QRCodeImage = new Bitmap(selectPicture.FileName);
            }
        }

        #endregion

        /// <summary>
        /// Does nothing when no picture is shown. The filter comes from resources, and the file
        /// name is cleared before each showing.
        /// </summary>
        private void menuItemSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (QRCodeImage != null)
                {
                    saveFileDialog.Filter = Resources.QRCodeForm_SaveFileFilter;
                    saveFileDialog.FileName = string.Empty;

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // GDI+ makes no Graphics for an indexed picture, such as one opened from a GIF.
                        using (Graphics graphics = (QRCodeImage.PixelFormat & PixelFormat.Indexed) == 0 ? Graphics.FromImage(QRCodeImage) : null)
                        {
                            FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);

                            // The format comes from the lower-cased extension. Any extension other
                            // than gif, bmp, png or jpg writes no file and shows no message.
                            switch (fileInfo.Extension.ToLower())
                            {
                                case ".gif":
                                    QRCodeImage.Save(saveFileDialog.FileName, ImageFormat.Gif);
                                    break;
                                case ".bmp":
                                    QRCodeImage.Save(saveFileDialog.FileName, ImageFormat.Bmp);
                                    break;
                                case ".png":
                                    QRCodeImage.Save(saveFileDialog.FileName, ImageFormat.Png);
                                    break;
                                case ".jpg":
                                    QRCodeImage.Save(saveFileDialog.FileName, ImageFormat.Jpeg);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears only the current tab. On the image tab, setting null disposes the picture and
        /// relabels the key to Photo. There is no catch here, so an exception from this handler is
        /// not turned into a message box.
        /// </summary>
        private void menuItemClear_Click(object sender, EventArgs e)
        {
            switch (tabControl.SelectedIndex)
            {
                case 1:
                    textBoxQRCodeText.Text = "";
                    break;
                case 0:
                    QRCodeImage = null;
                    break;
            }
        }
    }
}
