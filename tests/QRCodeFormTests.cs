using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Fennerel.Mobile.LorreTra.Properties;
using Xunit;

namespace Fennerel.Mobile.LorreTra.Tests
{
    // Drives the real form through its own menu items and controls; message boxes are answered
    // by a timer, and no test reaches a file dialog.
    public class QRCodeFormTests : IDisposable
    {
        readonly QRCodeForm form = new QRCodeForm();
        readonly TabControl tabControl;
        readonly TextBox textBox;
        readonly PictureBox pictureBox;
        readonly Timer messageBoxAnswerer = new Timer { Interval = 100 };

        public QRCodeFormTests()
        {
            // Under Mono the tab control raises SelectedIndexChanged only once its handle exists.
            form.Show();
            tabControl = (TabControl)form.Controls.Find("tabControl", true)[0];
            textBox = (TextBox)form.Controls.Find("textBoxQRCodeText", true)[0];
            pictureBox = (PictureBox)form.Controls.Find("pictureBoxQRCode", true)[0];
        }

        public void Dispose()
        {
            messageBoxAnswerer.Dispose();
            form.Dispose();
        }

        MenuItem SoftKey
        {
            get { return form.Menu.MenuItems[0]; }
        }

        MenuItem MenuCommand(string text)
        {
            foreach (MenuItem item in form.Menu.MenuItems[1].MenuItems)
            {
                if (item.Text == text)
                {
                    return item;
                }
            }
            throw new ArgumentException(text);
        }

        // Answers each message box the form shows with the given result and returns their texts.
        // Mono keeps a message box's text in its private field msgbox_text.
        List<string> AnswerMessageBoxes(DialogResult answer)
        {
            var messages = new List<string>();
            messageBoxAnswerer.Tick += delegate
            {
                Form box = null;
                foreach (Form open in Application.OpenForms)
                {
                    if (open != form && open.Modal)
                    {
                        box = open;
                    }
                }
                if (box != null)
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = answer;
                }
            };
            messageBoxAnswerer.Start();
            return messages;
        }

        [Fact]
        public void EncodeThenDecodeGivesTheSameTextBack()
        {
            const string text = "Grüße, 你好 – QR";
            tabControl.SelectedIndex = 1;
            textBox.Text = text;

            SoftKey.PerformClick();

            Assert.NotNull(form.QRCodeImage);
            Assert.Equal(0, tabControl.SelectedIndex);
            Assert.Equal("Decode", SoftKey.Text);

            textBox.Text = "";
            SoftKey.PerformClick();

            Assert.Equal(text, textBox.Text);
            Assert.Equal(1, tabControl.SelectedIndex);
            Assert.Equal("Encode", SoftKey.Text);
        }

        [Fact]
        public void EncodeOfEmptyTextMakesNoPicture()
        {
            tabControl.SelectedIndex = 1;
            MenuCommand("Encode").PerformClick();

            Assert.Null(form.QRCodeImage);
            Assert.Equal(1, tabControl.SelectedIndex);
        }

        [Fact]
        public void EncodeOfTextTooLongForVersion40Fails()
        {
            tabControl.SelectedIndex = 1;
            textBox.Text = new string('q', 8000);

            List<string> messages = AnswerMessageBoxes(DialogResult.OK);

            MenuCommand("Encode").PerformClick();

            Assert.Equal(new[] { Resources.QRCodeForm_OutStringLength }, messages);
            Assert.Null(form.QRCodeImage);
        }

        [Fact]
        public void DecodeOfPictureWithoutCodeAsksThenShowsNotDecoded()
        {
            form.QRCodeImage = new Bitmap(100, 100);
            List<string> messages = AnswerMessageBoxes(DialogResult.Yes);

            MenuCommand("Decode").PerformClick();

            Assert.Equal(new[] { Resources.RegisterForm_Retry, Resources.QRCodeForm_NotDecoder }, messages);
            Assert.Equal(0, tabControl.SelectedIndex);
        }

        [Fact]
        public void ClearEmptiesOnlyTheCurrentTab()
        {
            textBox.Text = "kept";
            form.QRCodeImage = new Bitmap(20, 20);

            tabControl.SelectedIndex = 0;
            MenuCommand("Clear").PerformClick();
            Assert.Null(form.QRCodeImage);
            Assert.Equal("Photo", SoftKey.Text);
            Assert.Equal("kept", textBox.Text);

            form.QRCodeImage = new Bitmap(20, 20);
            tabControl.SelectedIndex = 1;
            MenuCommand("Clear").PerformClick();
            Assert.Equal("", textBox.Text);
            Assert.NotNull(form.QRCodeImage);
        }

        [Fact]
        public void PictureIsCenteredWhenItsLongerSideFitsAndStretchedOtherwise()
        {
            form.QRCodeImage = new Bitmap(200, 150);
            Assert.Equal(PictureBoxSizeMode.CenterImage, pictureBox.SizeMode);

            form.QRCodeImage = new Bitmap(640, 480);
            Assert.Equal(PictureBoxSizeMode.StretchImage, pictureBox.SizeMode);
        }

        [Fact]
        public void SoftKeyFollowsTheTab()
        {
            tabControl.SelectedIndex = 1;
            Assert.Equal("Encode", SoftKey.Text);

            tabControl.SelectedIndex = 0;
            Assert.Equal("Photo", SoftKey.Text);
        }

        [Fact]
        public void PictureGivenOnTheImageTabMakesTheSoftKeyDecode()
        {
            tabControl.SelectedIndex = 0;

            form.QRCodeImage = new Bitmap(20, 20);

            Assert.Equal("Decode", SoftKey.Text);
        }
    }
}
