namespace Fennerel.Mobile.LorreTra
{
    partial class QRCodeForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBoxQRCode;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItemMenu;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageQRCodeImage;
        private System.Windows.Forms.TabPage tabPageQRCodeText;
        private System.Windows.Forms.TextBox textBoxQRCodeText;
        private System.Windows.Forms.MenuItem menuItemEncodeAndDecode;
        private System.Windows.Forms.MenuItem menuItemOpen;
        private System.Windows.Forms.MenuItem menuItemSave;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItemEncode;
        private System.Windows.Forms.MenuItem menuItemDecode;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemClear;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxQRCode = new System.Windows.Forms.PictureBox();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemEncodeAndDecode = new System.Windows.Forms.MenuItem();
            this.menuItemMenu = new System.Windows.Forms.MenuItem();
            this.menuItemOpen = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemEncode = new System.Windows.Forms.MenuItem();
            this.menuItemDecode = new System.Windows.Forms.MenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageQRCodeImage = new System.Windows.Forms.TabPage();
            this.tabPageQRCodeText = new System.Windows.Forms.TabPage();
            this.textBoxQRCodeText = new System.Windows.Forms.TextBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemClear = new System.Windows.Forms.MenuItem();
            this.tabControl.SuspendLayout();
            this.tabPageQRCodeImage.SuspendLayout();
            this.tabPageQRCodeText.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxQRCode
            // 
            this.pictureBoxQRCode.BackColor = System.Drawing.Color.AliceBlue;
            this.pictureBoxQRCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxQRCode.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxQRCode.Name = "pictureBoxQRCode";
            this.pictureBoxQRCode.Size = new System.Drawing.Size(240, 245);
            this.pictureBoxQRCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuItemEncodeAndDecode);
            this.mainMenu.MenuItems.Add(this.menuItemMenu);
            // 
            // menuItemEncodeAndDecode
            // 
            this.menuItemEncodeAndDecode.Text = "Photo";
            this.menuItemEncodeAndDecode.Click += new System.EventHandler(this.menuItemEncodeAndDecode_Click);
            // 
            // menuItemMenu
            // 
            this.menuItemMenu.MenuItems.Add(this.menuItemOpen);
            this.menuItemMenu.MenuItems.Add(this.menuItemSave);
            this.menuItemMenu.MenuItems.Add(this.menuItem1);
            this.menuItemMenu.MenuItems.Add(this.menuItemEncode);
            this.menuItemMenu.MenuItems.Add(this.menuItemDecode);
            this.menuItemMenu.MenuItems.Add(this.menuItem2);
            this.menuItemMenu.MenuItems.Add(this.menuItemClear);
            this.menuItemMenu.Text = "Menu";
            // 
            // menuItemOpen
            // 
            this.menuItemOpen.Text = "Open";
            this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
            // 
            // menuItemSave
            // 
            this.menuItemSave.Text = "Save";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // menuItemEncode
            // 
            this.menuItemEncode.Text = "Encode";
            this.menuItemEncode.Click += new System.EventHandler(this.menuItemEncode_Click);
            // 
            // menuItemDecode
            // 
            this.menuItemDecode.Text = "Decode";
            this.menuItemDecode.Click += new System.EventHandler(this.menuItemDecode_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageQRCodeImage);
            this.tabControl.Controls.Add(this.tabPageQRCodeText);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(240, 268);
            this.tabControl.TabIndex = 1;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageQRCodeImage
            // 
            this.tabPageQRCodeImage.Controls.Add(this.pictureBoxQRCode);
            this.tabPageQRCodeImage.Location = new System.Drawing.Point(0, 0);
            this.tabPageQRCodeImage.Name = "tabPageQRCodeImage";
            this.tabPageQRCodeImage.Size = new System.Drawing.Size(240, 245);
            this.tabPageQRCodeImage.Text = "QRCode Image";
            // 
            // tabPageQRCodeText
            // 
            this.tabPageQRCodeText.Controls.Add(this.textBoxQRCodeText);
            this.tabPageQRCodeText.Location = new System.Drawing.Point(0, 0);
            this.tabPageQRCodeText.Name = "tabPageQRCodeText";
            this.tabPageQRCodeText.Size = new System.Drawing.Size(240, 245);
            this.tabPageQRCodeText.Text = "Text";
            // 
            // textBoxQRCodeText
            // 
            this.textBoxQRCodeText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxQRCodeText.Location = new System.Drawing.Point(0, 0);
            this.textBoxQRCodeText.Multiline = true;
            this.textBoxQRCodeText.Name = "textBoxQRCodeText";
            this.textBoxQRCodeText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxQRCodeText.Size = new System.Drawing.Size(240, 245);
            this.textBoxQRCodeText.TabIndex = 0;
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // menuItemClear
            // 
            this.menuItemClear.Text = "Clear";
            this.menuItemClear.Click += new System.EventHandler(this.menuItemClear_Click);
            // 
            // QRCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabControl);
            this.KeyPreview = true;
            this.Menu = this.mainMenu;
            this.Name = "QRCodeForm";
            this.Text = "QRCode Form";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QRCodeForm_KeyDown);
            this.tabControl.ResumeLayout(false);
            this.tabPageQRCodeImage.ResumeLayout(false);
            this.tabPageQRCodeText.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
