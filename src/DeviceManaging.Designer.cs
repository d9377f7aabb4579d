namespace mousehelper7
{
    partial class DeviceManaging
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            richTextBox1 = new RichTextBox();
            checkcodebutton1 = new Button();
            textBox1 = new TextBox();
            confirmcodebutton1 = new Button();
            pictureBox1 = new PictureBox();
            button1 = new Button();
            htmltextbutton2 = new Button();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // richTextBox1
            // 
            richTextBox1.Location = new Point(12, 12);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(342, 390);
            richTextBox1.TabIndex = 0;
            richTextBox1.Text = "";
            // 
            // checkcodebutton1
            // 
            checkcodebutton1.Location = new Point(360, 12);
            checkcodebutton1.Name = "checkcodebutton1";
            checkcodebutton1.Size = new Size(184, 23);
            checkcodebutton1.TabIndex = 1;
            checkcodebutton1.Text = "Send Check Code to email";
            checkcodebutton1.UseVisualStyleBackColor = true;
            checkcodebutton1.Click += checkcodebutton1_Click;
            // 
            // textBox1
            // 
            textBox1.Location = new Point(360, 41);
            textBox1.Name = "textBox1";
            new ToolTip().SetToolTip(textBox1, "check email and code here");
            textBox1.Size = new Size(184, 23);
            textBox1.TabIndex = 2;
            // 
            // confirmcodebutton1
            // 
            confirmcodebutton1.Location = new Point(360, 70);
            confirmcodebutton1.Name = "confirmcodebutton1";
            confirmcodebutton1.Size = new Size(184, 23);
            confirmcodebutton1.TabIndex = 3;
            confirmcodebutton1.Text = "Confirm Code";
            confirmcodebutton1.UseVisualStyleBackColor = true;
            confirmcodebutton1.Click += confirmcodebutton1_Click;
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(360, 123);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(377, 277);
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;
            // 
            // button1
            // 
            button1.Location = new Point(550, 12);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 5;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // htmltextbutton2
            // 
            htmltextbutton2.Location = new Point(550, 41);
            htmltextbutton2.Name = "htmltextbutton2";
            htmltextbutton2.Size = new Size(75, 23);
            htmltextbutton2.TabIndex = 6;
            htmltextbutton2.Text = "html_test";
            htmltextbutton2.UseVisualStyleBackColor = true;
            htmltextbutton2.Click += htmltextbutton2_Click;
            // 
            // DeviceManaging
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(749, 419);
            Controls.Add(htmltextbutton2);
            Controls.Add(button1);
            Controls.Add(pictureBox1);
            Controls.Add(confirmcodebutton1);
            Controls.Add(textBox1);
            Controls.Add(checkcodebutton1);
            Controls.Add(richTextBox1);
            Name = "DeviceManaging";
            Text = "DeviceManaging";
            Load += DeviceManaging_Load;
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private RichTextBox richTextBox1;
        private Button checkcodebutton1;
        private TextBox textBox1;
        private Button confirmcodebutton1;
        private PictureBox pictureBox1;
        private Button button1;
        private Button htmltextbutton2;
    }
}
