using Ox.DataPlug.Application.Properties;

namespace Ox.DataPlug.Application.UserControls
{
    partial class ProductUserControl
    {

        #region InitializeComponent

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductUserControl));
            this.image9FlipYToolStripMenuItem.Click += new System.EventHandler(this.image9FlipYToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator31, "toolStripSeparator31");
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            resources.ApplyResources(this.deleteImage9ToolStripMenuItem, "deleteImage9ToolStripMenuItem");
            this.deleteImage9ToolStripMenuItem.Name = "deleteImage9ToolStripMenuItem";
            this.deleteImage9ToolStripMenuItem.Click += new System.EventHandler(this.deleteImage9ToolStripMenuItem_Click);
            resources.ApplyResources(this.image8PictureBox, "image8PictureBox");
            this.image8PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.image8PictureBox.CloneImage = true;
            this.image8PictureBox.ContextMenuStrip = this.image8ContextMenuStrip;
            this.image8PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.image8PictureBox.Name = "image8PictureBox";
            this.image8PictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.image8PictureBox, resources.GetString("image8PictureBox.ToolTip"));
            resources.ApplyResources(this.image8ContextMenuStrip, "image8ContextMenuStrip");
            this.image8ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.image8ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.image8SetAsMainPictureToolStripMenuItem,
            this.toolStripSeparator17,
            this.transformationImage8ToolStripMenuItem,
            this.image8Rotate90ToolStripMenuItem,
            this.image8Rotate180ToolStripMenuItem,
            this.toolStripSeparator18,
            this.image8FlipXToolStripMenuItem,
            this.image8FlipYToolStripMenuItem,
            this.toolStripSeparator30,
            this.deleteImage8ToolStripMenuItem});
            this.image8ContextMenuStrip.Name = "imageContextMenuStrip";
            this.imageToolTip.SetToolTip(this.image8ContextMenuStrip, resources.GetString("image8ContextMenuStrip.ToolTip"));
            resources.ApplyResources(this.image8SetAsMainPictureToolStripMenuItem, "image8SetAsMainPictureToolStripMenuItem");
            this.image8SetAsMainPictureToolStripMenuItem.Name = "image8SetAsMainPictureToolStripMenuItem";
            this.image8SetAsMainPictureToolStripMenuItem.Click += new System.EventHandler(this.image8SetAsMainPictureToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.transformationImage8ToolStripMenuItem, "transformationImage8ToolStripMenuItem");
            this.transformationImage8ToolStripMenuItem.Name = "transformationImage8ToolStripMenuItem";
            this.transformationImage8ToolStripMenuItem.Click += new System.EventHandler(this.transformationImage8ToolStripMenuItem_Click);
            resources.ApplyResources(this.image8Rotate90ToolStripMenuItem, "image8Rotate90ToolStripMenuItem");
            this.image8Rotate90ToolStripMenuItem.Name = "image8Rotate90ToolStripMenuItem";
            this.image8Rotate90ToolStripMenuItem.Click += new System.EventHandler(this.image8Rotate90ToolStripMenuItem_Click);
            resources.ApplyResources(this.image8Rotate180ToolStripMenuItem, "image8Rotate180ToolStripMenuItem");
            this.image8Rotate180ToolStripMenuItem.Name = "image8Rotate180ToolStripMenuItem";
            this.image8Rotate180ToolStripMenuItem.Click += new System.EventHandler(this.image8Rotate180ToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.image8FlipXToolStripMenuItem, "image8FlipXToolStripMenuItem");
            this.image8FlipXToolStripMenuItem.Name = "image8FlipXToolStripMenuItem";
            this.image8FlipXToolStripMenuItem.Click += new System.EventHandler(this.image8FlipXToolStripMenuItem_Click);
            resources.ApplyResources(this.image8FlipYToolStripMenuItem, "image8FlipYToolStripMenuItem");
            this.image8FlipYToolStripMenuItem.Name = "image8FlipYToolStripMenuItem";
            this.image8FlipYToolStripMenuItem.Click += new System.EventHandler(this.image8FlipYToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator30, "toolStripSeparator30");
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            resources.ApplyResources(this.deleteImage8ToolStripMenuItem, "deleteImage8ToolStripMenuItem");
            this.deleteImage8ToolStripMenuItem.Name = "deleteImage8ToolStripMenuItem";
            this.deleteImage8ToolStripMenuItem.Click += new System.EventHandler(this.deleteImage8ToolStripMenuItem_Click);
            resources.ApplyResources(this.image7PictureBox, "image7PictureBox");
            this.image7PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.image7PictureBox.CloneImage = true;
            this.image7PictureBox.ContextMenuStrip = this.image7ContextMenuStrip;
            this.image7PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.image7PictureBox.Name = "image7PictureBox";
            this.image7PictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.image7PictureBox, resources.GetString("image7PictureBox.ToolTip"));
            resources.ApplyResources(this.image7ContextMenuStrip, "image7ContextMenuStrip");
            this.image7ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.image7ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.image7SetAsMainPictureToolStripMenuItem,
            this.toolStripSeparator15,
            this.transformationImage7ToolStripMenuItem,
            this.image7Rotate90ToolStripMenuItem,
            this.image7Rotate180ToolStripMenuItem,
            this.toolStripSeparator16,
            this.image7FlipXToolStripMenuItem,
            this.image7FlipYToolStripMenuItem,
            this.toolStripSeparator29,
            this.deleteImage7ToolStripMenuItem});
            this.image7ContextMenuStrip.Name = "imageContextMenuStrip";
            this.imageToolTip.SetToolTip(this.image7ContextMenuStrip, resources.GetString("image7ContextMenuStrip.ToolTip"));
            resources.ApplyResources(this.image7SetAsMainPictureToolStripMenuItem, "image7SetAsMainPictureToolStripMenuItem");
            this.image7SetAsMainPictureToolStripMenuItem.Name = "image7SetAsMainPictureToolStripMenuItem";
            this.image7SetAsMainPictureToolStripMenuItem.Click += new System.EventHandler(this.image7SetAsMainPictureToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.transformationImage7ToolStripMenuItem, "transformationImage7ToolStripMenuItem");
            this.transformationImage7ToolStripMenuItem.Name = "transformationImage7ToolStripMenuItem";
            this.transformationImage7ToolStripMenuItem.Click += new System.EventHandler(this.transformationImage7ToolStripMenuItem_Click);
            resources.ApplyResources(this.image7Rotate90ToolStripMenuItem, "image7Rotate90ToolStripMenuItem");
            this.image7Rotate90ToolStripMenuItem.Name = "image7Rotate90ToolStripMenuItem";
            this.image7Rotate90ToolStripMenuItem.Click += new System.EventHandler(this.image7Rotate90ToolStripMenuItem_Click);
            resources.ApplyResources(this.image7Rotate180ToolStripMenuItem, "image7Rotate180ToolStripMenuItem");
            this.image7Rotate180ToolStripMenuItem.Name = "image7Rotate180ToolStripMenuItem";
            this.image7Rotate180ToolStripMenuItem.Click += new System.EventHandler(this.image7Rotate180ToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.image7FlipXToolStripMenuItem, "image7FlipXToolStripMenuItem");
            this.image7FlipXToolStripMenuItem.Name = "image7FlipXToolStripMenuItem";
            this.image7FlipXToolStripMenuItem.Click += new System.EventHandler(this.image7FlipXToolStripMenuItem_Click);
            resources.ApplyResources(this.image7FlipYToolStripMenuItem, "image7FlipYToolStripMenuItem");
            this.image7FlipYToolStripMenuItem.Name = "image7FlipYToolStripMenuItem";
            this.image7FlipYToolStripMenuItem.Click += new System.EventHandler(this.image7FlipYToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.deleteImage7ToolStripMenuItem, "deleteImage7ToolStripMenuItem");
            this.deleteImage7ToolStripMenuItem.Name = "deleteImage7ToolStripMenuItem";
            this.deleteImage7ToolStripMenuItem.Click += new System.EventHandler(this.deleteImage7ToolStripMenuItem_Click);
            resources.ApplyResources(this.image6PictureBox, "image6PictureBox");
            this.image6PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.image6PictureBox.CloneImage = true;
            this.image6PictureBox.ContextMenuStrip = this.image6ContextMenuStrip;
            this.image6PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.image6PictureBox.Name = "image6PictureBox";
            this.image6PictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.image6PictureBox, resources.GetString("image6PictureBox.ToolTip"));
            resources.ApplyResources(this.image6ContextMenuStrip, "image6ContextMenuStrip");
            this.image6ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.image6ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.image6SetAsMainPictureToolStripMenuItem,
            this.toolStripSeparator13,
            this.transformationImage6ToolStripMenuItem,
            this.image6Rotate90ToolStripMenuItem,
            this.image6Rotate180ToolStripMenuItem,
            this.toolStripSeparator14,
            this.image6FlipXToolStripMenuItem,
            this.image6FlipYToolStripMenuItem,
            this.toolStripSeparator28,
            this.deleteImage6ToolStripMenuItem});
            this.image6ContextMenuStrip.Name = "imageContextMenuStrip";
            this.imageToolTip.SetToolTip(this.image6ContextMenuStrip, resources.GetString("image6ContextMenuStrip.ToolTip"));
            resources.ApplyResources(this.image6SetAsMainPictureToolStripMenuItem, "image6SetAsMainPictureToolStripMenuItem");
            this.image6SetAsMainPictureToolStripMenuItem.Name = "image6SetAsMainPictureToolStripMenuItem";
            this.image6SetAsMainPictureToolStripMenuItem.Click += new System.EventHandler(this.image6SetAsMainPictureToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.transformationImage6ToolStripMenuItem, "transformationImage6ToolStripMenuItem");
            this.transformationImage6ToolStripMenuItem.Name = "transformationImage6ToolStripMenuItem";
            this.transformationImage6ToolStripMenuItem.Click += new System.EventHandler(this.transformationImage6ToolStripMenuItem_Click);
            resources.ApplyResources(this.image6Rotate90ToolStripMenuItem, "image6Rotate90ToolStripMenuItem");
            this.image6Rotate90ToolStripMenuItem.Name = "image6Rotate90ToolStripMenuItem";
            this.image6Rotate90ToolStripMenuItem.Click += new System.EventHandler(this.image6Rotate90ToolStripMenuItem_Click);
            resources.ApplyResources(this.image6Rotate180ToolStripMenuItem, "image6Rotate180ToolStripMenuItem");
            this.image6Rotate180ToolStripMenuItem.Name = "image6Rotate180ToolStripMenuItem";
            this.image6Rotate180ToolStripMenuItem.Click += new System.EventHandler(this.image6Rotate180ToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.image6FlipXToolStripMenuItem, "image6FlipXToolStripMenuItem");
            this.image6FlipXToolStripMenuItem.Name = "image6FlipXToolStripMenuItem";
            this.image6FlipXToolStripMenuItem.Click += new System.EventHandler(this.image6FlipXToolStripMenuItem_Click);
            resources.ApplyResources(this.image6FlipYToolStripMenuItem, "image6FlipYToolStripMenuItem");
            this.image6FlipYToolStripMenuItem.Name = "image6FlipYToolStripMenuItem";
            this.image6FlipYToolStripMenuItem.Click += new System.EventHandler(this.image6FlipYToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.deleteImage6ToolStripMenuItem, "deleteImage6ToolStripMenuItem");
            this.deleteImage6ToolStripMenuItem.Name = "deleteImage6ToolStripMenuItem";
            this.deleteImage6ToolStripMenuItem.Click += new System.EventHandler(this.deleteImage6ToolStripMenuItem_Click);
            resources.ApplyResources(this.image5PictureBox, "image5PictureBox");
            this.image5PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.image5PictureBox.CloneImage = true;
            this.image5PictureBox.ContextMenuStrip = this.image5ContextMenuStrip;
            this.image5PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.image5PictureBox.Name = "image5PictureBox";
            this.image5PictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.image5PictureBox, resources.GetString("image5PictureBox.ToolTip"));
            resources.ApplyResources(this.image5ContextMenuStrip, "image5ContextMenuStrip");
            this.image5ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.image5ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.image5SetAsMainPictureToolStripMenuItem,
            this.toolStripSeparator11,
            this.transformationImage5ToolStripMenuItem,
            this.image5Rotate90ToolStripMenuItem,
            this.image5Rotate180ToolStripMenuItem,
            this.toolStripSeparator12,
            this.image5FlipXToolStripMenuItem,
            this.image5FlipYToolStripMenuItem,
            this.toolStripSeparator27,
            this.deleteImage5ToolStripMenuItem});
            this.image5ContextMenuStrip.Name = "imageContextMenuStrip";
            this.imageToolTip.SetToolTip(this.image5ContextMenuStrip, resources.GetString("image5ContextMenuStrip.ToolTip"));
            resources.ApplyResources(this.image5SetAsMainPictureToolStripMenuItem, "image5SetAsMainPictureToolStripMenuItem");
            this.image5SetAsMainPictureToolStripMenuItem.Name = "image5SetAsMainPictureToolStripMenuItem";
            this.image5SetAsMainPictureToolStripMenuItem.Click += new System.EventHandler(this.image5SetAsMainPictureToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.transformationImage5ToolStripMenuItem, "transformationImage5ToolStripMenuItem");
            this.transformationImage5ToolStripMenuItem.Name = "transformationImage5ToolStripMenuItem";
            this.transformationImage5ToolStripMenuItem.Click += new System.EventHandler(this.transformationImage5ToolStripMenuItem_Click);
            resources.ApplyResources(this.image5Rotate90ToolStripMenuItem, "image5Rotate90ToolStripMenuItem");
            this.image5Rotate90ToolStripMenuItem.Name = "image5Rotate90ToolStripMenuItem";
            this.image5Rotate90ToolStripMenuItem.Click += new System.EventHandler(this.image5Rotate90ToolStripMenuItem_Click);
            resources.ApplyResources(this.image5Rotate180ToolStripMenuItem, "image5Rotate180ToolStripMenuItem");
            this.image5Rotate180ToolStripMenuItem.Name = "image5Rotate180ToolStripMenuItem";
            this.image5Rotate180ToolStripMenuItem.Click += new System.EventHandler(this.image5Rotate180ToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.image5FlipXToolStripMenuItem, "image5FlipXToolStripMenuItem");
            this.image5FlipXToolStripMenuItem.Name = "image5FlipXToolStripMenuItem";
            this.image5FlipXToolStripMenuItem.Click += new System.EventHandler(this.image5FlipXToolStripMenuItem_Click);
            resources.ApplyResources(this.image5FlipYToolStripMenuItem, "image5FlipYToolStripMenuItem");
            this.image5FlipYToolStripMenuItem.Name = "image5FlipYToolStripMenuItem";
            this.image5FlipYToolStripMenuItem.Click += new System.EventHandler(this.image5FlipYToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.deleteImage5ToolStripMenuItem, "deleteImage5ToolStripMenuItem");
            this.deleteImage5ToolStripMenuItem.Name = "deleteImage5ToolStripMenuItem";
            this.deleteImage5ToolStripMenuItem.Click += new System.EventHandler(this.deleteImage5ToolStripMenuItem_Click);
            resources.ApplyResources(this.image4PictureBox, "image4PictureBox");
            this.image4PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.image4PictureBox.CloneImage = true;
            this.image4PictureBox.ContextMenuStrip = this.image4ContextMenuStrip;
            this.image4PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.image4PictureBox.Name = "image4PictureBox";
            this.image4PictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.image4PictureBox, resources.GetString("image4PictureBox.ToolTip"));
            resources.ApplyResources(this.image4ContextMenuStrip, "image4ContextMenuStrip");
            this.image4ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.image4ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.image4SetAsMainPictureToolStripMenuItem,
            this.toolStripSeparator9,
            this.transformationImage4ToolStripMenuItem,
            this.image4Rotate90ToolStripMenuItem,
            this.image4Rotate180ToolStripMenuItem,
            this.toolStripSeparator10,
            this.image4FlipXToolStripMenuItem,
            this.image4FlipYToolStripMenuItem,
            this.toolStripSeparator26,
            this.deleteImage4ToolStripMenuItem});
            this.image4ContextMenuStrip.Name = "imageContextMenuStrip";
            this.imageToolTip.SetToolTip(this.image4ContextMenuStrip, resources.GetString("image4ContextMenuStrip.ToolTip"));
            resources.ApplyResources(this.image4SetAsMainPictureToolStripMenuItem, "image4SetAsMainPictureToolStripMenuItem");
            this.image4SetAsMainPictureToolStripMenuItem.Name = "image4SetAsMainPictureToolStripMenuItem";
            this.image4SetAsMainPictureToolStripMenuItem.Click += new System.EventHandler(this.image4SetAsMainPictureToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.transformationImage4ToolStripMenuItem, "transformationImage4ToolStripMenuItem");
            this.transformationImage4ToolStripMenuItem.Name = "transformationImage4ToolStripMenuItem";
            this.transformationImage4ToolStripMenuItem.Click += new System.EventHandler(this.transformationImage4ToolStripMenuItem_Click);
            resources.ApplyResources(this.image4Rotate90ToolStripMenuItem, "image4Rotate90ToolStripMenuItem");
            this.image4Rotate90ToolStripMenuItem.Name = "image4Rotate90ToolStripMenuItem";
            this.image4Rotate90ToolStripMenuItem.Click += new System.EventHandler(this.image4Rotate90ToolStripMenuItem_Click);
            resources.ApplyResources(this.image4Rotate180ToolStripMenuItem, "image4Rotate180ToolStripMenuItem");
            this.image4Rotate180ToolStripMenuItem.Name = "image4Rotate180ToolStripMenuItem";
            this.image4Rotate180ToolStripMenuItem.Click += new System.EventHandler(this.image4Rotate180ToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.image4FlipXToolStripMenuItem, "image4FlipXToolStripMenuItem");
            this.image4FlipXToolStripMenuItem.Name = "image4FlipXToolStripMenuItem";
            this.image4FlipXToolStripMenuItem.Click += new System.EventHandler(this.image4FlipXToolStripMenuItem_Click);
            resources.ApplyResources(this.image4FlipYToolStripMenuItem, "image4FlipYToolStripMenuItem");
            this.image4FlipYToolStripMenuItem.Name = "image4FlipYToolStripMenuItem";
            this.image4FlipYToolStripMenuItem.Click += new System.EventHandler(this.image4FlipYToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.deleteImage4ToolStripMenuItem, "deleteImage4ToolStripMenuItem");
            this.deleteImage4ToolStripMenuItem.Name = "deleteImage4ToolStripMenuItem";
            this.deleteImage4ToolStripMenuItem.Click += new System.EventHandler(this.deleteImage4ToolStripMenuItem_Click);
            resources.ApplyResources(this.oxLabel9, "oxLabel9");
            this.oxLabel9.Name = "oxLabel9";
            this.imageToolTip.SetToolTip(this.oxLabel9, resources.GetString("oxLabel9.ToolTip"));
            resources.ApplyResources(this.image3PictureBox, "image3PictureBox");
            this.image3PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.image3PictureBox.CloneImage = true;
            this.image3PictureBox.ContextMenuStrip = this.image3ContextMenuStrip;
            this.image3PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.image3PictureBox.Name = "image3PictureBox";
            this.image3PictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.image3PictureBox, resources.GetString("image3PictureBox.ToolTip"));
            resources.ApplyResources(this.image3ContextMenuStrip, "image3ContextMenuStrip");
            this.image3ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.image3ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.image3SetAsMainPictureToolStripMenuItem,
            this.toolStripSeparator8,
            this.transformationImage3ToolStripMenuItem,
            this.image3Rotate90ToolStripMenuItem,
            this.image3Rotate180ToolStripMenuItem,
            this.toolStripSeparator5,
            this.image3FlipXToolStripMenuItem,
            this.image3FlipYToolStripMenuItemm,
            this.toolStripSeparator25,
            this.deleteImage3ToolStripMenuItem});
            this.image3ContextMenuStrip.Name = "imageContextMenuStrip";
            this.imageToolTip.SetToolTip(this.image3ContextMenuStrip, resources.GetString("image3ContextMenuStrip.ToolTip"));
            resources.ApplyResources(this.image3SetAsMainPictureToolStripMenuItem, "image3SetAsMainPictureToolStripMenuItem");
            this.image3SetAsMainPictureToolStripMenuItem.Name = "image3SetAsMainPictureToolStripMenuItem";
            this.image3SetAsMainPictureToolStripMenuItem.Click += new System.EventHandler(this.image3SetAsMainPictureToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.transformationImage3ToolStripMenuItem, "transformationImage3ToolStripMenuItem");
            this.transformationImage3ToolStripMenuItem.Name = "transformationImage3ToolStripMenuItem";
            this.transformationImage3ToolStripMenuItem.Click += new System.EventHandler(this.transformationImage3ToolStripMenuItem_Click);
            resources.ApplyResources(this.image3Rotate90ToolStripMenuItem, "image3Rotate90ToolStripMenuItem");
            this.image3Rotate90ToolStripMenuItem.Name = "image3Rotate90ToolStripMenuItem";
            this.image3Rotate90ToolStripMenuItem.Click += new System.EventHandler(this.image3Rotate90ToolStripMenuItem_Click);
            resources.ApplyResources(this.image3Rotate180ToolStripMenuItem, "image3Rotate180ToolStripMenuItem");
            this.image3Rotate180ToolStripMenuItem.Name = "image3Rotate180ToolStripMenuItem";
            this.image3Rotate180ToolStripMenuItem.Click += new System.EventHandler(this.image3Rotate180ToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.image3FlipXToolStripMenuItem, "image3FlipXToolStripMenuItem");
            this.image3FlipXToolStripMenuItem.Name = "image3FlipXToolStripMenuItem";
            this.image3FlipXToolStripMenuItem.Click += new System.EventHandler(this.image3FlipXToolStripMenuItem_Click);
            resources.ApplyResources(this.image3FlipYToolStripMenuItemm, "image3FlipYToolStripMenuItemm");
            this.image3FlipYToolStripMenuItemm.Name = "image3FlipYToolStripMenuItemm";
            this.image3FlipYToolStripMenuItemm.Click += new System.EventHandler(this.image3FlipYToolStripMenuItemm_Click);
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.deleteImage3ToolStripMenuItem, "deleteImage3ToolStripMenuItem");
            this.deleteImage3ToolStripMenuItem.Name = "deleteImage3ToolStripMenuItem";
            this.deleteImage3ToolStripMenuItem.Click += new System.EventHandler(this.deleteImage3ToolStripMenuItem_Click);
            resources.ApplyResources(this.image2PictureBox, "image2PictureBox");
            this.image2PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.image2PictureBox.CloneImage = true;
            this.image2PictureBox.ContextMenuStrip = this.image2ContextMenuStrip;
            this.image2PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.image2PictureBox.Name = "image2PictureBox";
            this.image2PictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.image2PictureBox, resources.GetString("image2PictureBox.ToolTip"));
            resources.ApplyResources(this.image2ContextMenuStrip, "image2ContextMenuStrip");
            this.image2ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.image2ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.image2SetAsMainPictureToolStripMenuItem,
            this.toolStripSeparator6,
            this.transformationImage2ToolStripMenuItem,
            this.image2Rotate90ToolStripMenuItem,
            this.image2Rotate180ToolStripMenuItem,
            this.toolStripSeparator7,
            this.image2FlipXToolStripMenuItem,
            this.image2FlipYToolStripMenuItem,
            this.toolStripSeparator24,
            this.deleteImage2ToolStripMenuItem});
            this.image2ContextMenuStrip.Name = "imageContextMenuStrip";
            this.imageToolTip.SetToolTip(this.image2ContextMenuStrip, resources.GetString("image2ContextMenuStrip.ToolTip"));
            resources.ApplyResources(this.image2SetAsMainPictureToolStripMenuItem, "image2SetAsMainPictureToolStripMenuItem");
            this.image2SetAsMainPictureToolStripMenuItem.Name = "image2SetAsMainPictureToolStripMenuItem";
            this.image2SetAsMainPictureToolStripMenuItem.Click += new System.EventHandler(this.image2SetAsMainPictureToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.transformationImage2ToolStripMenuItem, "transformationImage2ToolStripMenuItem");
            this.transformationImage2ToolStripMenuItem.Name = "transformationImage2ToolStripMenuItem";
            this.transformationImage2ToolStripMenuItem.Click += new System.EventHandler(this.transformationImage2ToolStripMenuItem_Click);
            resources.ApplyResources(this.image2Rotate90ToolStripMenuItem, "image2Rotate90ToolStripMenuItem");
            this.image2Rotate90ToolStripMenuItem.Name = "image2Rotate90ToolStripMenuItem";
            this.image2Rotate90ToolStripMenuItem.Click += new System.EventHandler(this.image2Rotate90ToolStripMenuItem_Click);
            resources.ApplyResources(this.image2Rotate180ToolStripMenuItem, "image2Rotate180ToolStripMenuItem");
            this.image2Rotate180ToolStripMenuItem.Name = "image2Rotate180ToolStripMenuItem";
            this.image2Rotate180ToolStripMenuItem.Click += new System.EventHandler(this.image2Rotate180ToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.image2FlipXToolStripMenuItem, "image2FlipXToolStripMenuItem");
            this.image2FlipXToolStripMenuItem.Name = "image2FlipXToolStripMenuItem";
            this.image2FlipXToolStripMenuItem.Click += new System.EventHandler(this.image2FlipXToolStripMenuItem_Click);
            resources.ApplyResources(this.image2FlipYToolStripMenuItem, "image2FlipYToolStripMenuItem");
            this.image2FlipYToolStripMenuItem.Name = "image2FlipYToolStripMenuItem";
            this.image2FlipYToolStripMenuItem.Click += new System.EventHandler(this.image2FlipYToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.deleteImage2ToolStripMenuItem, "deleteImage2ToolStripMenuItem");
            this.deleteImage2ToolStripMenuItem.Name = "deleteImage2ToolStripMenuItem";
            this.deleteImage2ToolStripMenuItem.Click += new System.EventHandler(this.deleteImage2ToolStripMenuItem_Click);
            resources.ApplyResources(this.image1PictureBox, "image1PictureBox");
            this.image1PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.image1PictureBox.CloneImage = true;
            this.image1PictureBox.ContextMenuStrip = this.image1ContextMenuStrip;
            this.image1PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.image1PictureBox.Name = "image1PictureBox";
            this.image1PictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.image1PictureBox, resources.GetString("image1PictureBox.ToolTip"));
            resources.ApplyResources(this.image1ContextMenuStrip, "image1ContextMenuStrip");
            this.image1ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.image1ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.image1SetAsMainPictureToolStripMenuItem,
            this.toolStripSeparator3,
            this.transformationImage1ToolStripMenuItem,
            this.image1Rotate90ToolStripMenuItem,
            this.image1Rotate180ToolStripMenuItem,
            this.toolStripSeparator4,
            this.image1FlipXToolStripMenuItem,
            this.image1FlipYToolStripMenuItem,
            this.toolStripSeparator23,
            this.deleteImage1ToolStripMenuItem});
            this.image1ContextMenuStrip.Name = "imageContextMenuStrip";
            this.imageToolTip.SetToolTip(this.image1ContextMenuStrip, resources.GetString("image1ContextMenuStrip.ToolTip"));
            resources.ApplyResources(this.image1SetAsMainPictureToolStripMenuItem, "image1SetAsMainPictureToolStripMenuItem");
            this.image1SetAsMainPictureToolStripMenuItem.Name = "image1SetAsMainPictureToolStripMenuItem";
            this.image1SetAsMainPictureToolStripMenuItem.Click += new System.EventHandler(this.image1SetAsMainPictureToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.transformationImage1ToolStripMenuItem, "transformationImage1ToolStripMenuItem");
            this.transformationImage1ToolStripMenuItem.Name = "transformationImage1ToolStripMenuItem";
            this.transformationImage1ToolStripMenuItem.Click += new System.EventHandler(this.transformationImage1ToolStripMenuItem_Click);
            resources.ApplyResources(this.image1Rotate90ToolStripMenuItem, "image1Rotate90ToolStripMenuItem");
            this.image1Rotate90ToolStripMenuItem.Name = "image1Rotate90ToolStripMenuItem";
            this.image1Rotate90ToolStripMenuItem.Click += new System.EventHandler(this.image1Rotate90ToolStripMenuItem_Click);
            resources.ApplyResources(this.image1Rotate180ToolStripMenuItem, "image1Rotate180ToolStripMenuItem");
            this.image1Rotate180ToolStripMenuItem.Name = "image1Rotate180ToolStripMenuItem";
            this.image1Rotate180ToolStripMenuItem.Click += new System.EventHandler(this.image1Rotate180ToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.image1FlipXToolStripMenuItem, "image1FlipXToolStripMenuItem");
            this.image1FlipXToolStripMenuItem.Name = "image1FlipXToolStripMenuItem";
            this.image1FlipXToolStripMenuItem.Click += new System.EventHandler(this.image1FlipXToolStripMenuItem_Click);
            resources.ApplyResources(this.image1FlipYToolStripMenuItem, "image1FlipYToolStripMenuItem");
            this.image1FlipYToolStripMenuItem.Name = "image1FlipYToolStripMenuItem";
            this.image1FlipYToolStripMenuItem.Click += new System.EventHandler(this.image1FlipYToolStripMenuItem_Click);
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.deleteImage1ToolStripMenuItem, "deleteImage1ToolStripMenuItem");
            this.deleteImage1ToolStripMenuItem.Name = "deleteImage1ToolStripMenuItem";
            this.deleteImage1ToolStripMenuItem.Click += new System.EventHandler(this.deleteImage1ToolStripMenuItem_Click);
            resources.ApplyResources(this.zoomRadioButton, "zoomRadioButton");
            this.zoomRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.zoomRadioButton.Checked = true;
            this.zoomRadioButton.Name = "zoomRadioButton";
            this.zoomRadioButton.OffColor = System.Drawing.Color.Empty;
            this.zoomRadioButton.OnColor = System.Drawing.Color.Empty;
            this.zoomRadioButton.TabStop = true;
            this.imageToolTip.SetToolTip(this.zoomRadioButton, resources.GetString("zoomRadioButton.ToolTip"));
            this.zoomRadioButton.UseVisualStyleBackColor = true;
            this.zoomRadioButton.CheckedChanged += new System.EventHandler(this.zoomRadioButton_CheckedChanged_1);
            resources.ApplyResources(this.mainRadioButton, "mainRadioButton");
            this.mainRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.mainRadioButton.Name = "mainRadioButton";
            this.mainRadioButton.OffColor = System.Drawing.Color.Empty;
            this.mainRadioButton.OnColor = System.Drawing.Color.Empty;
            this.imageToolTip.SetToolTip(this.mainRadioButton, resources.GetString("mainRadioButton.ToolTip"));
            this.mainRadioButton.UseVisualStyleBackColor = true;
            this.mainRadioButton.CheckedChanged += new System.EventHandler(this.mainRadioButton_CheckedChanged_1);
            resources.ApplyResources(this.thumbnailRadioButton, "thumbnailRadioButton");
            this.thumbnailRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.thumbnailRadioButton.Name = "thumbnailRadioButton";
            this.thumbnailRadioButton.OffColor = System.Drawing.Color.Empty;
            this.thumbnailRadioButton.OnColor = System.Drawing.Color.Empty;
            this.imageToolTip.SetToolTip(this.thumbnailRadioButton, resources.GetString("thumbnailRadioButton.ToolTip"));
            this.thumbnailRadioButton.UseVisualStyleBackColor = true;
            this.thumbnailRadioButton.CheckedChanged += new System.EventHandler(this.thumbnailRadioButton_CheckedChanged_1);
            resources.ApplyResources(this.oxLabel8, "oxLabel8");
            this.oxLabel8.Name = "oxLabel8";
            this.imageToolTip.SetToolTip(this.oxLabel8, resources.GetString("oxLabel8.ToolTip"));
            resources.ApplyResources(this.thumbnailLabel, "thumbnailLabel");
            this.thumbnailLabel.Name = "thumbnailLabel";
            this.imageToolTip.SetToolTip(this.thumbnailLabel, resources.GetString("thumbnailLabel.ToolTip"));
            resources.ApplyResources(this.thumbnailPictureBox, "thumbnailPictureBox");
            this.thumbnailPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thumbnailPictureBox.CloneImage = true;
            this.thumbnailPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.thumbnailPictureBox.Name = "thumbnailPictureBox";
            this.thumbnailPictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.thumbnailPictureBox, resources.GetString("thumbnailPictureBox.ToolTip"));
            resources.ApplyResources(this.mainPictureBox, "mainPictureBox");
            this.mainPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPictureBox.CloneImage = true;
            this.mainPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mainPictureBox.Name = "mainPictureBox";
            this.mainPictureBox.TabStop = false;
            this.imageToolTip.SetToolTip(this.mainPictureBox, resources.GetString("mainPictureBox.ToolTip"));
            resources.ApplyResources(this.additionalImagePropertiesTabPage, "additionalImagePropertiesTabPage");
            this.additionalImagePropertiesTabPage.Controls.Add(this.zoomHeightCalcEdit);
            this.additionalImagePropertiesTabPage.Controls.Add(this.zoomWidthCalcEdit);
            this.additionalImagePropertiesTabPage.Controls.Add(this.zoomPositionCalcEdit);
            this.additionalImagePropertiesTabPage.Controls.Add(this.imageReplacementCalcEdit);
            this.additionalImagePropertiesTabPage.Controls.Add(this.thumbnailWidthCalcEdit);
            this.additionalImagePropertiesTabPage.Controls.Add(this.imageHeightCalcEdit);
            this.additionalImagePropertiesTabPage.Controls.Add(this.imageWidthCalcEdit);
            this.additionalImagePropertiesTabPage.Controls.Add(this.oxLabel12);
            this.additionalImagePropertiesTabPage.Controls.Add(this.oxLabel11);
            this.additionalImagePropertiesTabPage.Controls.Add(this.zoomHeightLabel);
            this.additionalImagePropertiesTabPage.Controls.Add(this.zoomWidthLabel);
            this.additionalImagePropertiesTabPage.Controls.Add(this.zoomPositionLabel);
            this.additionalImagePropertiesTabPage.Controls.Add(this.imageReplacementLabel);
            this.additionalImagePropertiesTabPage.Controls.Add(this.oxLabel4);
            this.additionalImagePropertiesTabPage.Controls.Add(this.thumbnailWidthLabel);
            this.additionalImagePropertiesTabPage.Controls.Add(this.oxLabel6);
            this.additionalImagePropertiesTabPage.Controls.Add(this.imageHeightLabel);
            this.additionalImagePropertiesTabPage.Controls.Add(this.oxLabel5);
            this.additionalImagePropertiesTabPage.Controls.Add(this.imageWidthLabel);
            this.additionalImagePropertiesTabPage.Name = "additionalImagePropertiesTabPage";
            this.imageToolTip.SetToolTip(this.additionalImagePropertiesTabPage, resources.GetString("additionalImagePropertiesTabPage.ToolTip"));
            resources.ApplyResources(this.zoomHeightCalcEdit, "zoomHeightCalcEdit");
            this.zoomHeightCalcEdit.Name = "zoomHeightCalcEdit";
            this.zoomHeightCalcEdit.Properties.AccessibleDescription = resources.GetString("zoomHeightCalcEdit.Properties.AccessibleDescription");
            this.zoomHeightCalcEdit.Properties.AccessibleName = resources.GetString("zoomHeightCalcEdit.Properties.AccessibleName");
            this.zoomHeightCalcEdit.Properties.AutoHeight = ((bool)(resources.GetObject("zoomHeightCalcEdit.Properties.AutoHeight")));
            this.zoomHeightCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zoomHeightCalcEdit.Properties.Buttons"))))});
            this.zoomHeightCalcEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("zoomHeightCalcEdit.Properties.Mask.AutoComplete")));
            this.zoomHeightCalcEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("zoomHeightCalcEdit.Properties.Mask.BeepOnError")));
            this.zoomHeightCalcEdit.Properties.Mask.EditMask = resources.GetString("zoomHeightCalcEdit.Properties.Mask.EditMask");
            this.zoomHeightCalcEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("zoomHeightCalcEdit.Properties.Mask.IgnoreMaskBlank")));
            this.zoomHeightCalcEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("zoomHeightCalcEdit.Properties.Mask.MaskType")));
            this.zoomHeightCalcEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("zoomHeightCalcEdit.Properties.Mask.PlaceHolder")));
            this.zoomHeightCalcEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("zoomHeightCalcEdit.Properties.Mask.SaveLiteral")));
            this.zoomHeightCalcEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("zoomHeightCalcEdit.Properties.Mask.ShowPlaceHolders")));
            this.zoomHeightCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("zoomHeightCalcEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.zoomHeightCalcEdit.Properties.NullValuePrompt = resources.GetString("zoomHeightCalcEdit.Properties.NullValuePrompt");
            this.zoomHeightCalcEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("zoomHeightCalcEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.zoomHeightCalcEdit.Properties.Precision = 0;
            this.zoomHeightCalcEdit.Properties.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.zoomHeightCalcEdit, resources.GetString("zoomHeightCalcEdit.ToolTip"));
            resources.ApplyResources(this.zoomWidthCalcEdit, "zoomWidthCalcEdit");
            this.zoomWidthCalcEdit.Name = "zoomWidthCalcEdit";
            this.zoomWidthCalcEdit.Properties.AccessibleDescription = resources.GetString("zoomWidthCalcEdit.Properties.AccessibleDescription");
            this.zoomWidthCalcEdit.Properties.AccessibleName = resources.GetString("zoomWidthCalcEdit.Properties.AccessibleName");
            this.zoomWidthCalcEdit.Properties.AutoHeight = ((bool)(resources.GetObject("zoomWidthCalcEdit.Properties.AutoHeight")));
            this.zoomWidthCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zoomWidthCalcEdit.Properties.Buttons"))))});
            this.zoomWidthCalcEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("zoomWidthCalcEdit.Properties.Mask.AutoComplete")));
            this.zoomWidthCalcEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("zoomWidthCalcEdit.Properties.Mask.BeepOnError")));
            this.zoomWidthCalcEdit.Properties.Mask.EditMask = resources.GetString("zoomWidthCalcEdit.Properties.Mask.EditMask");
            this.zoomWidthCalcEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("zoomWidthCalcEdit.Properties.Mask.IgnoreMaskBlank")));
            this.zoomWidthCalcEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("zoomWidthCalcEdit.Properties.Mask.MaskType")));
            this.zoomWidthCalcEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("zoomWidthCalcEdit.Properties.Mask.PlaceHolder")));
            this.zoomWidthCalcEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("zoomWidthCalcEdit.Properties.Mask.SaveLiteral")));
            this.zoomWidthCalcEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("zoomWidthCalcEdit.Properties.Mask.ShowPlaceHolders")));
            this.zoomWidthCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("zoomWidthCalcEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.zoomWidthCalcEdit.Properties.NullValuePrompt = resources.GetString("zoomWidthCalcEdit.Properties.NullValuePrompt");
            this.zoomWidthCalcEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("zoomWidthCalcEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.zoomWidthCalcEdit.Properties.Precision = 0;
            this.zoomWidthCalcEdit.Properties.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.zoomWidthCalcEdit, resources.GetString("zoomWidthCalcEdit.ToolTip"));
            resources.ApplyResources(this.zoomPositionCalcEdit, "zoomPositionCalcEdit");
            this.zoomPositionCalcEdit.Name = "zoomPositionCalcEdit";
            this.zoomPositionCalcEdit.Properties.AccessibleDescription = resources.GetString("zoomPositionCalcEdit.Properties.AccessibleDescription");
            this.zoomPositionCalcEdit.Properties.AccessibleName = resources.GetString("zoomPositionCalcEdit.Properties.AccessibleName");
            this.zoomPositionCalcEdit.Properties.AutoHeight = ((bool)(resources.GetObject("zoomPositionCalcEdit.Properties.AutoHeight")));
            this.zoomPositionCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("zoomPositionCalcEdit.Properties.Buttons"))))});
            this.zoomPositionCalcEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("zoomPositionCalcEdit.Properties.Mask.AutoComplete")));
            this.zoomPositionCalcEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("zoomPositionCalcEdit.Properties.Mask.BeepOnError")));
            this.zoomPositionCalcEdit.Properties.Mask.EditMask = resources.GetString("zoomPositionCalcEdit.Properties.Mask.EditMask");
            this.zoomPositionCalcEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("zoomPositionCalcEdit.Properties.Mask.IgnoreMaskBlank")));
            this.zoomPositionCalcEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("zoomPositionCalcEdit.Properties.Mask.MaskType")));
            this.zoomPositionCalcEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("zoomPositionCalcEdit.Properties.Mask.PlaceHolder")));
            this.zoomPositionCalcEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("zoomPositionCalcEdit.Properties.Mask.SaveLiteral")));
            this.zoomPositionCalcEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("zoomPositionCalcEdit.Properties.Mask.ShowPlaceHolders")));
            this.zoomPositionCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("zoomPositionCalcEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.zoomPositionCalcEdit.Properties.NullValuePrompt = resources.GetString("zoomPositionCalcEdit.Properties.NullValuePrompt");
            this.zoomPositionCalcEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("zoomPositionCalcEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.zoomPositionCalcEdit.Properties.Precision = 0;
            this.zoomPositionCalcEdit.Properties.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.zoomPositionCalcEdit, resources.GetString("zoomPositionCalcEdit.ToolTip"));
            resources.ApplyResources(this.imageReplacementCalcEdit, "imageReplacementCalcEdit");
            this.imageReplacementCalcEdit.Name = "imageReplacementCalcEdit";
            this.imageReplacementCalcEdit.Properties.AccessibleDescription = resources.GetString("imageReplacementCalcEdit.Properties.AccessibleDescription");
            this.imageReplacementCalcEdit.Properties.AccessibleName = resources.GetString("imageReplacementCalcEdit.Properties.AccessibleName");
            this.imageReplacementCalcEdit.Properties.AutoHeight = ((bool)(resources.GetObject("imageReplacementCalcEdit.Properties.AutoHeight")));
            this.imageReplacementCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageReplacementCalcEdit.Properties.Buttons"))))});
            this.imageReplacementCalcEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("imageReplacementCalcEdit.Properties.Mask.AutoComplete")));
            this.imageReplacementCalcEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("imageReplacementCalcEdit.Properties.Mask.BeepOnError")));
            this.imageReplacementCalcEdit.Properties.Mask.EditMask = resources.GetString("imageReplacementCalcEdit.Properties.Mask.EditMask");
            this.imageReplacementCalcEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("imageReplacementCalcEdit.Properties.Mask.IgnoreMaskBlank")));
            this.imageReplacementCalcEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("imageReplacementCalcEdit.Properties.Mask.MaskType")));
            this.imageReplacementCalcEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("imageReplacementCalcEdit.Properties.Mask.PlaceHolder")));
            this.imageReplacementCalcEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("imageReplacementCalcEdit.Properties.Mask.SaveLiteral")));
            this.imageReplacementCalcEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("imageReplacementCalcEdit.Properties.Mask.ShowPlaceHolders")));
            this.imageReplacementCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("imageReplacementCalcEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.imageReplacementCalcEdit.Properties.NullValuePrompt = resources.GetString("imageReplacementCalcEdit.Properties.NullValuePrompt");
            this.imageReplacementCalcEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("imageReplacementCalcEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.imageReplacementCalcEdit.Properties.Precision = 0;
            this.imageReplacementCalcEdit.Properties.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.imageReplacementCalcEdit, resources.GetString("imageReplacementCalcEdit.ToolTip"));
            resources.ApplyResources(this.thumbnailWidthCalcEdit, "thumbnailWidthCalcEdit");
            this.thumbnailWidthCalcEdit.Name = "thumbnailWidthCalcEdit";
            this.thumbnailWidthCalcEdit.Properties.AccessibleDescription = resources.GetString("thumbnailWidthCalcEdit.Properties.AccessibleDescription");
            this.thumbnailWidthCalcEdit.Properties.AccessibleName = resources.GetString("thumbnailWidthCalcEdit.Properties.AccessibleName");
            this.thumbnailWidthCalcEdit.Properties.AutoHeight = ((bool)(resources.GetObject("thumbnailWidthCalcEdit.Properties.AutoHeight")));
            this.thumbnailWidthCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("thumbnailWidthCalcEdit.Properties.Buttons"))))});
            this.thumbnailWidthCalcEdit.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("thumbnailWidthCalcEdit.Properties.Mask.AutoComplete")));
            this.thumbnailWidthCalcEdit.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("thumbnailWidthCalcEdit.Properties.Mask.BeepOnError")));
            this.thumbnailWidthCalcEdit.Properties.Mask.EditMask = resources.GetString("thumbnailWidthCalcEdit.Properties.Mask.EditMask");
            this.thumbnailWidthCalcEdit.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("thumbnailWidthCalcEdit.Properties.Mask.IgnoreMaskBlank")));
            this.thumbnailWidthCalcEdit.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("thumbnailWidthCalcEdit.Properties.Mask.MaskType")));
            this.thumbnailWidthCalcEdit.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("thumbnailWidthCalcEdit.Properties.Mask.PlaceHolder")));
            this.thumbnailWidthCalcEdit.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("thumbnailWidthCalcEdit.Properties.Mask.SaveLiteral")));
            this.thumbnailWidthCalcEdit.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("thumbnailWidthCalcEdit.Properties.Mask.ShowPlaceHolders")));
            this.thumbnailWidthCalcEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("thumbnailWidthCalcEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.thumbnailWidthCalcEdit.Properties.NullValuePrompt = resources.GetString("thumbnailWidthCalcEdit.Properties.NullValuePrompt");
            this.thumbnailWidthCalcEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("thumbnailWidthCalcEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.thumbnailWidthCalcEdit.Properties.Precision = 0;
            this.thumbnailWidthCalcEdit.Properties.ReadOnly = true;
            this.imageToolTip.SetToolTip(this.thumbnailWidthCalcEdit, resources.GetString("thumbnailWidthCalcEdit.ToolTip"));
            resources.ApplyResources(this.imageHeightCalcEdit, "imageHeightCalcEdit");
            this.imageHeightCalcEdit.Name = "imageHeightCalcEdit";
            this.imageHeightCalcEdit.Properties.AccessibleDescription = resources.GetString("imageHeightCalcEdit.Properties.AccessibleDescription");
            this.imageHeightCalcEdit.Properties.AccessibleName = resources.GetString("imageHeightCalcEdit.Properties.AccessibleName");
            this.imageHeightCalcEdit.Properties.AutoHeight = ((bool)(resources.GetObject("imageHeightCalcEdit.Properties.AutoHeight")));
            this.imageHeightCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageHeightCalcEdit.Properties.Buttons"))))});
        }

        #endregion

    }
}
