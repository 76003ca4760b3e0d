namespace CustomClassItems
{
    partial class CustomClassItems
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxOrgItems = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxClasses = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxNewClass = new System.Windows.Forms.TextBox();
			this.checkBoxOverrideMesh = new System.Windows.Forms.CheckBox();
			this.buttonGenerate = new System.Windows.Forms.Button();
			this.buttonOrgPath = new System.Windows.Forms.Button();
			this.checkBoxClampName = new System.Windows.Forms.CheckBox();
			this.checkBoxOverrideTexture = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(28, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "original items:";
			// 
			// textBoxOrgItems
			// 
			this.textBoxOrgItems.Location = new System.Drawing.Point(104, 28);
			this.textBoxOrgItems.Name = "textBoxOrgItems";
			this.textBoxOrgItems.Size = new System.Drawing.Size(215, 20);
			this.textBoxOrgItems.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(28, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "class to copy:";
			// 
			// comboBoxClasses
			// 
			this.comboBoxClasses.FormattingEnabled = true;
			this.comboBoxClasses.Location = new System.Drawing.Point(104, 55);
			this.comboBoxClasses.Name = "comboBoxClasses";
			this.comboBoxClasses.Size = new System.Drawing.Size(121, 21);
			this.comboBoxClasses.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(14, 83);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(86, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "new class name:";
			// 
			// textBoxNewClass
			// 
			this.textBoxNewClass.Location = new System.Drawing.Point(104, 80);
			this.textBoxNewClass.Name = "textBoxNewClass";
			this.textBoxNewClass.Size = new System.Drawing.Size(215, 20);
			this.textBoxNewClass.TabIndex = 5;
			this.textBoxNewClass.Text = "new class";
			// 
			// checkBoxOverrideMesh
			// 
			this.checkBoxOverrideMesh.AutoSize = true;
			this.checkBoxOverrideMesh.Location = new System.Drawing.Point(51, 124);
			this.checkBoxOverrideMesh.Name = "checkBoxOverrideMesh";
			this.checkBoxOverrideMesh.Size = new System.Drawing.Size(308, 17);
			this.checkBoxOverrideMesh.TabIndex = 6;
			this.checkBoxOverrideMesh.Text = "override mesh location (to media/wardrobe/<new class>/...)";
			this.checkBoxOverrideMesh.UseVisualStyleBackColor = true;
			// 
			// buttonGenerate
			// 
			this.buttonGenerate.Location = new System.Drawing.Point(104, 168);
			this.buttonGenerate.Name = "buttonGenerate";
			this.buttonGenerate.Size = new System.Drawing.Size(215, 33);
			this.buttonGenerate.TabIndex = 7;
			this.buttonGenerate.Text = "Generate Items";
			this.buttonGenerate.UseVisualStyleBackColor = true;
			this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
			// 
			// buttonOrgPath
			// 
			this.buttonOrgPath.Location = new System.Drawing.Point(325, 28);
			this.buttonOrgPath.Name = "buttonOrgPath";
			this.buttonOrgPath.Size = new System.Drawing.Size(25, 22);
			this.buttonOrgPath.TabIndex = 8;
			this.buttonOrgPath.Text = "...";
			this.buttonOrgPath.UseVisualStyleBackColor = true;
			this.buttonOrgPath.Click += new System.EventHandler(this.buttonOrgPath_Click);
			// 
			// checkBoxClampName
			// 
			this.checkBoxClampName.AutoSize = true;
			this.checkBoxClampName.Location = new System.Drawing.Point(51, 142);
			this.checkBoxClampName.Name = "checkBoxClampName";
			this.checkBoxClampName.Size = new System.Drawing.Size(300, 17);
			this.checkBoxClampName.TabIndex = 9;
			this.checkBoxClampName.Text = "clamp mesh filenames to 22 characters (Blender maximum)";
			this.checkBoxClampName.UseVisualStyleBackColor = true;
			// 
			// checkBoxOverrideTexture
			// 
			this.checkBoxOverrideTexture.AutoSize = true;
			this.checkBoxOverrideTexture.Location = new System.Drawing.Point(51, 106);
			this.checkBoxOverrideTexture.Name = "checkBoxOverrideTexture";
			this.checkBoxOverrideTexture.Size = new System.Drawing.Size(315, 17);
			this.checkBoxOverrideTexture.TabIndex = 10;
			this.checkBoxOverrideTexture.Text = "override texture location (to media/wardrobe/<new class>/...)";
			this.checkBoxOverrideTexture.UseVisualStyleBackColor = true;
			// 
			// CustomClassItems
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(402, 215);
			this.Controls.Add(this.checkBoxOverrideTexture);
			this.Controls.Add(this.checkBoxClampName);
			this.Controls.Add(this.buttonOrgPath);
			this.Controls.Add(this.buttonGenerate);
			this.Controls.Add(this.checkBoxOverrideMesh);
			this.Controls.Add(this.textBoxNewClass);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.comboBoxClasses);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBoxOrgItems);
			this.Controls.Add(this.label1);
			this.Name = "CustomClassItems";
			this.Text = "Custom Class Items for Torchlight v0.2";
			this.Load += new System.EventHandler(this.CustomClassItems_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxOrgItems;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxClasses;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxNewClass;
        private System.Windows.Forms.CheckBox checkBoxOverrideMesh;
        private System.Windows.Forms.Button buttonGenerate;
        private System.Windows.Forms.Button buttonOrgPath;
        private System.Windows.Forms.CheckBox checkBoxClampName;
        private System.Windows.Forms.CheckBox checkBoxOverrideTexture;
    }
}
