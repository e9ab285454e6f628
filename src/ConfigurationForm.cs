/*
 * A modal dialog for editing five folder paths (documents, pictures, videos, audio, other files),
 * each with a text box and a folder-picker button. The constructor fills the text boxes from the
 * given paths; the browse handler copies a chosen folder into the matching box. Save creates any
 * missing folders, then copies the boxes into the public path properties and closes with OK.
 * Cancel, or a failed save, leaves the properties holding the constructor values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CleanDesk
{
    public class ConfigurationForm : Form
    {
        private TextBox txtDocuments;
        private TextBox txtPictures;
        private TextBox txtVideos;
        private TextBox txtAudio;
        private TextBox txtOthers;
        private Button btnBrowseDocuments;
        private Button btnBrowsePictures;
        private Button btnBrowseVideos;
        private Button btnBrowseAudio;
        private Button btnBrowseOthers;
        private Button btnSave;
        private Button btnCancel;

        /// <summary>
        /// These properties are written back only after every folder exists, so a caller reading
        /// them after an OK result gets paths that were created or already present.
        /// </summary>
        public string DocumentsPath { get; private set; }
        public string PicturesPath { get; private set; }
        public string VideosPath { get; private set; }
        public string AudioPath { get; private set; }
        public string OthersPath { get; private set; }

        /// <summary>
        /// Nothing in this class assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ConfigurationForm(string documentsPath, string picturesPath, 
            string videosPath, string audioPath, string othersPath)
        {
            // Must run first: the text boxes are created here, and assigning their Text before
            // this call would throw a NullReferenceException.
            InitializeComponent();

            DocumentsPath = documentsPath;
            PicturesPath = picturesPath;
            VideosPath = videosPath;
            AudioPath = audioPath;
            OthersPath = othersPath;

            // Impostazione valori iniziali
            txtDocuments.Text = DocumentsPath;
            txtPictures.Text = PicturesPath;
            txtVideos.Text = VideosPath;
            txtAudio.Text = AudioPath;
            txtOthers.Text = OthersPath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // The handler is shared by all five browse buttons and tells them apart by Name,
                // so these case strings must match the names set in InitializeComponent. A button
                // with any other name would get an unprimed dialog and its choice would be
                // discarded.
                Button clickedButton = (Button)sender;
                switch (clickedButton.Name)
                {
                    case "btnBrowseDocuments":
                        // Priming SelectedPath opens the picker at the folder already typed in the
                        // box.
                        folderBrowserDialog.SelectedPath = txtDocuments.Text;
                        break;
                    case "btnBrowsePictures":
                        folderBrowserDialog.SelectedPath = txtPictures.Text;
                        break;
                    case "btnBrowseVideos":
                        folderBrowserDialog.SelectedPath = txtVideos.Text;
                        break;
                    case "btnBrowseAudio":
                        folderBrowserDialog.SelectedPath = txtAudio.Text;
                        break;
                    case "btnBrowseOthers":
                        folderBrowserDialog.SelectedPath = txtOthers.Text;
                        break;
                }

                // Only OK writes back; dismissing the picker leaves the text box unchanged.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    switch (clickedButton.Name)
                    {
                        case "btnBrowseDocuments":
                            txtDocuments.Text = folderBrowserDialog.SelectedPath;
                            break;
                        case "btnBrowsePictures":
                            txtPictures.Text = folderBrowserDialog.SelectedPath;
                            break;
                        case "btnBrowseVideos":
                            txtVideos.Text = folderBrowserDialog.SelectedPath;
                            break;
                        case "btnBrowseAudio":
                            txtAudio.Text = folderBrowserDialog.SelectedPath;
                            break;
                        case "btnBrowseOthers":
                            txtOthers.Text = folderBrowserDialog.SelectedPath;
                            break;
                    }
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Folders are created one at a time. If a later one fails, for example on an empty box
            // or a denied permission, the earlier ones stay created. The properties are not
            // updated and the dialog stays open.
            try
            {
                // Creare le cartelle se non esistono
                if (!Directory.Exists(txtDocuments.Text))
                    Directory.CreateDirectory(txtDocuments.Text);

                if (!Directory.Exists(txtPictures.Text))
                    Directory.CreateDirectory(txtPictures.Text);

                if (!Directory.Exists(txtVideos.Text))
                    Directory.CreateDirectory(txtVideos.Text);

                if (!Directory.Exists(txtAudio.Text))
                    Directory.CreateDirectory(txtAudio.Text);

                if (!Directory.Exists(txtOthers.Text))
                    Directory.CreateDirectory(txtOthers.Text);

                // Salvare configurazione
                DocumentsPath = txtDocuments.Text;
                PicturesPath = txtPictures.Text;
                VideosPath = txtVideos.Text;
                AudioPath = txtAudio.Text;
                OthersPath = txtOthers.Text;

                // On a form shown with ShowDialog, setting DialogResult makes ShowDialog return
                // that value to the caller.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Errore nella creazione delle cartelle: {ex.Message}\n\nAssicurarsi di avere i permessi necessari per creare le cartelle nei percorsi specificati.", 
                    "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The properties keep the constructor values, so the caller can ignore the edits.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code: five rows 30 pixels apart at y = 20 to 140, each with a
        /// label, a text box and a browse button. The Name values assigned here are the keys
        /// btnBrowse_Click switches on.
        /// </summary>
        private void InitializeComponent()
        {
            txtDocuments = new TextBox();
            txtPictures = new TextBox();
            txtVideos = new TextBox();
            txtAudio = new TextBox();
            txtOthers = new TextBox();
            btnBrowseDocuments = new Button();
            btnBrowsePictures = new Button();
            btnBrowseVideos = new Button();
            btnBrowseAudio = new Button();
            btnBrowseOthers = new Button();
            btnSave = new Button();
            btnCancel = new Button();

            // Form properties
            this.Text = "Configurazione Percorsi";
            this.Size = new Size(500, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;

            // Labels and TextBoxes for paths
            Label lblDocuments = new Label() { Text = "Documenti:", Location = new Point(20, 20), AutoSize = true };
            Label lblPictures = new Label() { Text = "Immagini:", Location = new Point(20, 50), AutoSize = true };
            Label lblVideos = new Label() { Text = "Video:", Location = new Point(20, 80), AutoSize = true };
            Label lblAudio = new Label() { Text = "Audio:", Location = new Point(20, 110), AutoSize = true };
            Label lblOthers = new Label() { Text = "Altri file:", Location = new Point(20, 140), AutoSize = true };

            txtDocuments.Location = new Point(100, 20);
            txtPictures.Location = new Point(100, 50);
            txtVideos.Location = new Point(100, 80);
            txtAudio.Location = new Point(100, 110);
            txtOthers.Location = new Point(100, 140);

            txtDocuments.Size = txtPictures.Size = txtVideos.Size = txtAudio.Size = txtOthers.Size = new Size(280, 20);

            // Browse buttons
            btnBrowseDocuments.Text = "...";
            btnBrowsePictures.Text = "...";
            btnBrowseVideos.Text = "...";
            btnBrowseAudio.Text = "...";
            btnBrowseOthers.Text = "...";

            btnBrowseDocuments.Name = "btnBrowseDocuments";
            btnBrowsePictures.Name = "btnBrowsePictures";
            btnBrowseVideos.Name = "btnBrowseVideos";
            btnBrowseAudio.Name = "btnBrowseAudio";
            btnBrowseOthers.Name = "btnBrowseOthers";

            btnBrowseDocuments.Location = new Point(390, 20);
            btnBrowsePictures.Location = new Point(390, 50);
            btnBrowseVideos.Location = new Point(390, 80);
            btnBrowseAudio.Location = new Point(390, 110);
            btnBrowseOthers.Location = new Point(390, 140);

            btnBrowseDocuments.Size = btnBrowsePictures.Size = btnBrowseVideos.Size = 
                btnBrowseAudio.Size = btnBrowseOthers.Size = new Size(30, 23);

            // Save and Cancel buttons
            btnSave.Text = "Salva";
            btnCancel.Text = "Annulla";
            
            btnSave.Location = new Point(290, 200);
            btnCancel.Location = new Point(380, 200);
            
            btnSave.Size = btnCancel.Size = new Size(80, 30);

            // Associate event handlers
            btnBrowseDocuments.Click += new EventHandler(btnBrowse_Click);
            btnBrowsePictures.Click += new EventHandler(btnBrowse_Click);
            btnBrowseVideos.Click += new EventHandler(btnBrowse_Click);
            btnBrowseAudio.Click += new EventHandler(btnBrowse_Click);
            btnBrowseOthers.Click += new EventHandler(btnBrowse_Click);
            
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            // Add controls to form
            this.Controls.AddRange(new Control[] {
                lblDocuments, lblPictures, lblVideos, lblAudio, lblOthers,
                txtDocuments, txtPictures, txtVideos, txtAudio, txtOthers,
                btnBrowseDocuments, btnBrowsePictures, btnBrowseVideos, 
                btnBrowseAudio, btnBrowseOthers,
                btnSave, btnCancel
            });
        }
    }
}
