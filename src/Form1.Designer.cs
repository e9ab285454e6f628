using System;
using System.Windows.Forms;
using System.Drawing;

namespace CleanDesk
{
    public partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuConfig;
        private ToolStripMenuItem menuHelp;
        private ToolStripMenuItem impostaPercorsiToolStripMenuItem;
        private Button btnOrganizeAll;
        private Button btnOrganizeDocuments;
        private Button btnOrganizePictures;
        private Button btnOrganizeVideos;
        private Button btnOrganizeMusic;
        private Button btnOrganizeOthers;
        private Button btnUndo;
        private Button btnOrganizeFolders;
        private Label lblStatus;
        private GroupBox grpInfo;
        private Label lblTitle;
        private Label lblCopyright;
        private Label lblWebsite;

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
            this.btnOrganizeAll = new System.Windows.Forms.Button();
            this.btnOrganizeDocuments = new System.Windows.Forms.Button();
            this.btnOrganizePictures = new System.Windows.Forms.Button();
            this.btnOrganizeVideos = new System.Windows.Forms.Button();
            this.btnOrganizeMusic = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnOrganizeFolders = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuConfig = new System.Windows.Forms.ToolStripMenuItem("Configurazione");
            this.btnOrganizeOthers = new System.Windows.Forms.Button();

            // btnOrganizeAll
            this.btnOrganizeAll.Text = "Riordina Tutto";
            this.btnOrganizeAll.Location = new System.Drawing.Point(20, 35);
            this.btnOrganizeAll.Size = new System.Drawing.Size(150, 25);
            this.btnOrganizeAll.Click += new System.EventHandler(this.btnOrganizeAll_Click);

            // btnOrganizeDocuments
            this.btnOrganizeDocuments.Text = "Riordina Documenti";
            this.btnOrganizeDocuments.Location = new System.Drawing.Point(20, 65);
            this.btnOrganizeDocuments.Size = new System.Drawing.Size(150, 25);
            this.btnOrganizeDocuments.Click += new System.EventHandler(this.btnOrganizeDocuments_Click);

            // btnOrganizePictures
            this.btnOrganizePictures.Text = "Riordina Immagini";
            this.btnOrganizePictures.Location = new System.Drawing.Point(20, 95);
            this.btnOrganizePictures.Size = new System.Drawing.Size(150, 25);
            this.btnOrganizePictures.Click += new System.EventHandler(this.btnOrganizePictures_Click);

            // btnOrganizeVideos
            this.btnOrganizeVideos.Text = "Riordina Video";
            this.btnOrganizeVideos.Location = new System.Drawing.Point(20, 125);
            this.btnOrganizeVideos.Size = new System.Drawing.Size(150, 25);
            this.btnOrganizeVideos.Click += new System.EventHandler(this.btnOrganizeVideos_Click);

            // btnOrganizeMusic
            this.btnOrganizeMusic.Text = "Riordina Audio";
            this.btnOrganizeMusic.Location = new System.Drawing.Point(20, 155);
            this.btnOrganizeMusic.Size = new System.Drawing.Size(150, 25);
            this.btnOrganizeMusic.Click += new System.EventHandler(this.btnOrganizeMusic_Click);

            // btnUndo
            this.btnUndo.Text = "Annulla";
            this.btnUndo.Location = new System.Drawing.Point(200, 65);
            this.btnUndo.Size = new System.Drawing.Size(150, 25);
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);

            // btnOrganizeFolders
            this.btnOrganizeFolders.Text = "Riordina Cartelle";
            this.btnOrganizeFolders.Location = new System.Drawing.Point(200, 95);
            this.btnOrganizeFolders.Size = new System.Drawing.Size(150, 25);
            this.btnOrganizeFolders.Click += new System.EventHandler(this.btnOrganizeFolders_Click);

            // btnOrganizeOthers
            this.btnOrganizeOthers.Text = "Riordina Altro";
            this.btnOrganizeOthers.Location = new System.Drawing.Point(200, 35); // Position in right column, same row as Riordina Tutto
            this.btnOrganizeOthers.Size = new System.Drawing.Size(150, 25);
            this.btnOrganizeOthers.Click += new System.EventHandler(this.btnOrganizeOthers_Click);

            // lblStatus
            this.lblStatus.Location = new System.Drawing.Point(20, 200);
            this.lblStatus.Size = new System.Drawing.Size(300, 25);
            this.lblStatus.Text = "Pronto";
            this.lblStatus.Font = new Font("Arial", 8, FontStyle.Regular);
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;

            // grpInfo
            this.grpInfo.Location = new System.Drawing.Point(200, 120);
            this.grpInfo.Size = new System.Drawing.Size(150, 90);
            this.grpInfo.Text = "";
            this.grpInfo.BackColor = System.Drawing.SystemColors.Control;
            this.grpInfo.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.grpInfo.Padding = new System.Windows.Forms.Padding(3);
            this.grpInfo.Margin = new System.Windows.Forms.Padding(3);

            // lblTitle
            this.lblTitle.Text = "Clean Desk 1.0";
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            this.lblTitle.AutoSize = false;
            this.lblTitle.Size = new System.Drawing.Size(150, 20);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Location = new System.Drawing.Point(0, 15);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;

            // lblCopyright
            this.lblCopyright.Text = "Studio Esempio 2025";
            this.lblCopyright.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
            this.lblCopyright.AutoSize = false;
            this.lblCopyright.Size = new System.Drawing.Size(150, 20);
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCopyright.Location = new System.Drawing.Point(0, 40);
            this.lblCopyright.ForeColor = System.Drawing.Color.Black;

            // lblWebsite
            this.lblWebsite.Text = "www.studioesempio.example";
            this.lblWebsite.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular);
            this.lblWebsite.AutoSize = false;
            this.lblWebsite.Size = new System.Drawing.Size(150, 20);
            this.lblWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWebsite.Location = new System.Drawing.Point(0, 60);
            this.lblWebsite.ForeColor = System.Drawing.Color.Black;

            // Add labels to group box
            this.grpInfo.Controls.Add(this.lblTitle);
            this.grpInfo.Controls.Add(this.lblCopyright);
            this.grpInfo.Controls.Add(this.lblWebsite);

            // Add controls to form
            this.Controls.Add(this.btnOrganizeAll);
            this.Controls.Add(this.btnOrganizeDocuments);
            this.Controls.Add(this.btnOrganizePictures);
            this.Controls.Add(this.btnOrganizeVideos);
            this.Controls.Add(this.btnOrganizeMusic);
            this.Controls.Add(this.btnOrganizeOthers);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnOrganizeFolders);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.grpInfo);

            // Form properties
            this.Size = new System.Drawing.Size(380, 280);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pulisci Desktop";

            // Create menu
            this.menuStrip = new MenuStrip();
            this.menuConfig = new ToolStripMenuItem("Configurazione");
            this.menuConfig.Click += new EventHandler(this.menuConfig_Click);
            this.menuHelp = new ToolStripMenuItem("Aiuto");
            this.menuHelp.Click += new EventHandler(this.menuHelp_Click);
            this.impostaPercorsiToolStripMenuItem = new ToolStripMenuItem("Imposta percorsi");
            this.impostaPercorsiToolStripMenuItem.Click += new EventHandler(this.impostaPercorsiToolStripMenuItem_Click);
            
            this.menuStrip.Items.Add(this.menuConfig);
            this.menuStrip.Items.Add(this.menuHelp);
            this.menuStrip.Items.Add(this.impostaPercorsiToolStripMenuItem);
            
            this.Controls.Add(this.menuStrip);
        }
    }
} 
