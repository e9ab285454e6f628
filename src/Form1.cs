/*
 * Moves items off the user's desktop into target folders chosen by file extension, logs each
 * completed move so it can be reversed, and keeps the target folders in a text file. The
 * constructor resolves the desktop path, tries the saved settings and otherwise falls back to the
 * user's standard folders. Button handlers scan the desktop and pass matching files to MoveFile,
 * while folder moves are done inline in each handler. destinationFolders, othersPath and
 * movedFiles are shared by every handler, and each successful move, of a file or a folder, is
 * appended to movedFiles, which btnUndo_Click walks backwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Linq;

namespace CleanDesk
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Resolved once in the constructor; every scan below lists only the top level of this
        /// folder, so files inside desktop subfolders are never matched by extension.
        /// </summary>
        private string desktopPath;
        /// <summary>
        /// Key is a comma-separated list of lowercase extensions with leading dots, value is the
        /// target folder. The keys must match the literal strings used in menuConfig_Click,
        /// SaveConfiguration and the single-type buttons exactly, or those lookups throw.
        /// </summary>
        private Dictionary<string, string> destinationFolders;
        /// <summary>
        /// Log of completed moves in the order they happened, for files and folders alike; it lives
        /// only as long as the form, since nothing writes it to disk.
        /// </summary>
        private List<FileMove> movedFiles;
        /// <summary>
        /// Target for btnOrganizeOthers_Click and the value saved as "Others"; it starts as a
        /// "Varie" subfolder of the desktop and a saved configuration may replace it.
        /// </summary>
        private string othersPath;

        public Form1()
        {
            InitializeComponent();
            desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // Set before LoadConfiguration runs, so a saved "Others" line can overwrite it, and it
            // keeps this desktop default when the file has no such line.
            othersPath = Path.Combine(desktopPath, "Varie");
            movedFiles = new List<FileMove>();
            
            // Carica la configurazione salvata
            LoadConfiguration();
            
            // Inizializza con valori predefiniti se non ci sono configurazioni salvate
            if (destinationFolders == null || destinationFolders.Count == 0)
            {
                // Reached when there is no config file, when the file lacks any of the four
                // required names, or when reading it failed, since LoadConfiguration leaves the
                // field null in all these cases; these keys must also equal the ones
                // LoadConfiguration builds.
                destinationFolders = new Dictionary<string, string>
                {
                    { ".doc,.docx,.pdf,.txt,.xls,.xlsx,.csv,.rtf,.odt,.ods,.ppt,.pptx,.accdb,.mdb", Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) },
                    { ".jpg,.jpeg,.png,.gif,.bmp,.tiff,.ico,.svg,.raw,.psd,.ai,.eps", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) },
                    { ".mp4,.avi,.mov,.wmv,.flv,.mkv,.m4v,.m4u,.3gp,.mpg,.mpeg,.webm,.vob", Environment.GetFolderPath(Environment.SpecialFolder.MyVideos) },
                    { ".mp3,.wav,.wma,.aac,.m4a,.ogg,.flac,.mid,.midi,.aiff", Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) }
                };
            }
        }

        /// <summary>
        /// Moves one file, picking a free name in the target, and records the move for undo. A
        /// failure shows a message and leaves both the file and the undo log unchanged. Hidden and
        /// system files, such as the desktop's own settings, are left where they are.
        /// </summary>
        private void MoveFile(string sourcePath, string destinationFolder)
        {
            try
            {
                var fileInfo = new FileInfo(sourcePath);
                // Bitwise tests, so a file carrying either flag among other attributes is skipped
                // silently, with no message and no log entry.
                if ((fileInfo.Attributes & FileAttributes.System) == FileAttributes.System ||
                    (fileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    return;

                string fileName = Path.GetFileName(sourcePath);
                string destinationPath = Path.Combine(destinationFolder, fileName);

                // Se il file esiste già nella destinazione, aggiungi un numero alla fine del nome
                int count = 1;
                // Each candidate is built from the original name, so suffixes never stack: with
                // "report.pdf" taken it tries "report (1).pdf", then "report (2).pdf", and so on;
                // count restarts at 1 on every call.
                while (File.Exists(destinationPath))
                {
                    string fileNameWithoutExt = Path.GetFileNameWithoutExtension(fileName);
                    string extension = Path.GetExtension(fileName);
                    destinationPath = Path.Combine(destinationFolder, $"{fileNameWithoutExt} ({count}){extension}");
                    count++;
                }

                File.Move(sourcePath, destinationPath);
                // Logged only after File.Move returns, so undo never replays a move that did not
                // happen.
                movedFiles.Add(new FileMove(sourcePath, destinationPath));
                // Shows the last file moved; the calling handler later overwrites it with its
                // summary text.
                lblStatus.Text = $"Spostato: {fileName}";
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Errore nello spostamento di {Path.GetFileName(sourcePath)}: {ex.Message}");
            }
        }

        /// <summary>
        /// Matching lowercases the file's extension and compares it exactly against the array, so
        /// entries need a leading dot and lowercase: "Photo.JPG" gives ".jpg" and matches. A file
        /// with no extension yields an empty string and matches no listed extension.
        /// </summary>
        private void OrganizeFiles(string[] extensions, string destinationFolder)
        {
            // The listing is taken once before any move, so files that MoveFile skips or fails on
            // are simply left behind.
            var files = Directory.GetFiles(desktopPath);
            
            foreach (var file in files)
            {
                string extension = Path.GetExtension(file).ToLower();
                if (extensions.Contains(extension))
                {
                    MoveFile(file, destinationFolder);
                }
            }
        }

        /// <summary>
        /// Runs three passes in order: each configured group to its folder, then files with
        /// unlisted extensions to the desktop "Varie" folder, then every visible, non-system
        /// subfolder into the standard Documents folder. The leftover pass rescans the desktop, so
        /// files already moved by the first pass are not seen again.
        /// </summary>
        private void btnOrganizeAll_Click(object sender, EventArgs e)
        {
            // Sposta i file nelle cartelle specifiche
            foreach (var folder in destinationFolders)
            {
                // Keys contain no spaces, so each split element such as ".pdf" compares directly
                // with the lowercased extension.
                OrganizeFiles(folder.Key.Split(','), folder.Value);
            }
            
            // Sposta i file rimanenti nella cartella "Varie"
            string varieFolder = Path.Combine(desktopPath, "Varie");
            if (!Directory.Exists(varieFolder))
            {
                // Created before the leftover scan so MoveFile has a target; it is created even
                // when no file ends up in it.
                Directory.CreateDirectory(varieFolder);
            }
            
            // Ottieni tutte le estensioni già gestite
            var managedExtensions = destinationFolders.Keys
                .SelectMany(k => k.Split(','))
                .ToList();
                
            // Fresh listing taken after the grouped moves, so it holds only what the first pass
            // left.
            var files = Directory.GetFiles(desktopPath);
            foreach (var file in files)
            {
                string extension = Path.GetExtension(file).ToLower();
                // The empty-extension test leaves files such as "notes" with no extension on the
                // desktop.
                if (!managedExtensions.Contains(extension) && !string.IsNullOrEmpty(extension))
                {
                    MoveFile(file, varieFolder);
                }
            }
            
            // Sposta tutte le cartelle
            var directories = Directory.GetDirectories(desktopPath);
            foreach (var directory in directories)
            {
                var dirInfo = new DirectoryInfo(directory);
                // Excludes "Varie" by case-insensitive name so the folder just filled with
                // leftovers stays on the desktop.
                if ((dirInfo.Attributes & FileAttributes.System) != FileAttributes.System &&
                    (dirInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden &&
                    !dirInfo.Name.Equals("Varie", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        string folderName = dirInfo.Name;
                        // Folders go to the system's Documents folder, not to the configured
                        // documents target in destinationFolders.
                        string destinationPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), folderName);
                        
                        // Se la cartella esiste già, aggiungi un numero
                        int count = 1;
                        // Same numbering as for files but without an extension: "Projects" becomes
                        // "Projects (1)", then "Projects (2)".
                        while (Directory.Exists(destinationPath))
                        {
                            destinationPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), $"{folderName} ({count})");
                            count++;
                        }
                        
                        Directory.Move(directory, destinationPath);
                        // The whole tree is one log entry, so undo moves it back as a unit.
                        movedFiles.Add(new FileMove(directory, destinationPath));
                        lblStatus.Text = $"Spostata cartella: {folderName}";
                    }
                    catch (Exception ex)
                    {
                        // Caught per folder, so one failure shows a message and the loop goes on
                        // with the next folder.
                        MessageBox.Show($"Errore nello spostamento della cartella: {ex.Message}");
                    }
                }
            }
            
            // Replaces the per-item status and appears even when some moves reported an error.
            lblStatus.Text = "Riordino completato!";
        }

        /// <summary>
        /// Walks the log from the newest entry, so later moves are reversed first and RemoveAt(i)
        /// never shifts entries still to be visited. After moving "a.txt" and then folder "X", undo
        /// returns "X" first, then "a.txt".
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            for (int i = movedFiles.Count - 1; i >= 0; i--)
            {
                var move = movedFiles[i];
                try
                {
                    // The destination is tested as a file, then as a folder; if neither exists
                    // nothing moves, yet the entry is still removed below.
                    if (File.Exists(move.DestinationPath))
                    {
                        // Throws if something now occupies the original path; the catch then keeps
                        // the entry, so a later click retries it.
                        File.Move(move.DestinationPath, move.SourcePath);
                    }
                    else if (Directory.Exists(move.DestinationPath))
                    {
                        Directory.Move(move.DestinationPath, move.SourcePath);
                    }
                    movedFiles.RemoveAt(i);
                    lblStatus.Text = $"Annullato spostamento: {Path.GetFileName(move.SourcePath)}";
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Errore nell'annullamento: {ex.Message}");
                }
            }
        }

        private void btnOrganizeDocuments_Click(object sender, EventArgs e)
        {
            // This list is fixed here; the target is the configured documents folder.
            string extensions = ".doc,.docx,.pdf,.txt,.xls,.xlsx,.csv";
            // Looked up by the full group key, so this handler moves the short list above into
            // whatever folder is configured for the whole documents group.
            string destinationFolder = destinationFolders[".doc,.docx,.pdf,.txt,.xls,.xlsx,.csv,.rtf,.odt,.ods,.ppt,.pptx,.accdb,.mdb"];
            OrganizeFiles(extensions.Split(','), destinationFolder);
            lblStatus.Text = "Documenti riordinati!";
        }

        private void btnOrganizePictures_Click(object sender, EventArgs e)
        {
            string extensions = ".jpg,.jpeg,.png,.gif,.bmp,.tiff,.ico,.svg,.raw,.psd,.ai,.eps";
            // Uses the whole group list, so it moves the same files as this group's pass in
            // Riordina Tutto.
            string destinationFolder = destinationFolders[".jpg,.jpeg,.png,.gif,.bmp,.tiff,.ico,.svg,.raw,.psd,.ai,.eps"];
            OrganizeFiles(extensions.Split(','), destinationFolder);
            lblStatus.Text = "Immagini riordinate!";
        }

        private void btnOrganizeVideos_Click(object sender, EventArgs e)
        {
            // Only these four extensions are matched here; files with the group's other extensions
            // move only through Riordina Tutto.
            string extensions = ".mp4,.avi,.mov,.wmv";
            string destinationFolder = destinationFolders[".mp4,.avi,.mov,.wmv,.flv,.mkv,.m4v,.m4u,.3gp,.mpg,.mpeg,.webm,.vob"];
            OrganizeFiles(extensions.Split(','), destinationFolder);
            lblStatus.Text = "Video riordinati!";
        }

        private void btnOrganizeMusic_Click(object sender, EventArgs e)
        {
            string extensions = ".mp3,.wav,.wma,.aac,.m4a,.ogg,.flac,.mid,.midi,.aiff";
            // Uses the whole group list, so it matches the audio pass of Riordina Tutto.
            string destinationFolder = destinationFolders[".mp3,.wav,.wma,.aac,.m4a,.ogg,.flac,.mid,.midi,.aiff"];
            OrganizeFiles(extensions.Split(','), destinationFolder);
            lblStatus.Text = "Audio riordinato!";
        }

        private void menuHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "Questo programma aiuta a organizzare i file del desktop.\n\n" +
                "- Usa 'Riordina Tutto' per spostare tutti i file nelle cartelle appropriate\n" +
                "- Usa i pulsanti singoli per spostare solo specifici tipi di file\n" +
                "- Usa 'Annulla' per riportare i file nella posizione originale",
                "Aiuto",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Moves every visible, non-system desktop folder into the system's Documents folder;
        /// unlike the other folder passes it does not exclude "Varie".
        /// </summary>
        private void btnOrganizeFolders_Click(object sender, EventArgs e)
        {
            var directories = Directory.GetDirectories(desktopPath);
            foreach (var directory in directories)
            {
                var dirInfo = new DirectoryInfo(directory);
                // Only these two flags are tested; a folder carrying either one stays on the
                // desktop.
                if ((dirInfo.Attributes & FileAttributes.System) != FileAttributes.System &&
                    ((dirInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden))
                {
                    try
                    {
                        string folderName = dirInfo.Name;
                        string destinationPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), folderName);
                        
                        // Se la cartella esiste già, aggiungi un numero
                        int count = 1;
                        while (Directory.Exists(destinationPath))
                        {
                            destinationPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), $"{folderName} ({count})");
                            count++;
                        }
                        
                        Directory.Move(directory, destinationPath);
                        movedFiles.Add(new FileMove(directory, destinationPath));
                        lblStatus.Text = $"Spostata cartella: {folderName}";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Errore nello spostamento della cartella: {ex.Message}");
                    }
                }
            }
            lblStatus.Text = "Cartelle riordinate!";
        }

        /// <summary>
        /// Sends both files with unlisted extensions and desktop folders into othersPath, whereas
        /// Riordina Tutto sends folders to Documents.
        /// </summary>
        private void btnOrganizeOthers_Click(object sender, EventArgs e)
        {
            // Crea la cartella "Varie" se non esiste
            if (!Directory.Exists(othersPath))
            {
                Directory.CreateDirectory(othersPath);
            }
            
            // Ottieni tutte le estensioni già gestite
            var managedExtensions = destinationFolders.Keys
                .SelectMany(k => k.Split(','))
                .ToList();
                
            // Sposta i file delle estensioni non gestite
            var files = Directory.GetFiles(desktopPath);
            foreach (var file in files)
            {
                string extension = Path.GetExtension(file).ToLower();
                // An extension counts as managed when it appears in any of the four group keys,
                // regardless of which button would move it.
                if (!managedExtensions.Contains(extension) && !string.IsNullOrEmpty(extension))
                {
                    MoveFile(file, othersPath);
                }
            }
            
            // Sposta tutte le cartelle
            var directories = Directory.GetDirectories(desktopPath);
            foreach (var directory in directories)
            {
                var dirInfo = new DirectoryInfo(directory);
                if ((dirInfo.Attributes & FileAttributes.System) != FileAttributes.System &&
                    (dirInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden &&
                    !dirInfo.Name.Equals("Varie", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        string folderName = dirInfo.Name;
                        // Each folder is nested inside othersPath and numbered like the other
                        // folder passes when its name is taken.
                        string destinationPath = Path.Combine(othersPath, folderName);
                        
                        // Se la cartella esiste già, aggiungi un numero
                        int count = 1;
                        while (Directory.Exists(destinationPath))
                        {
                            destinationPath = Path.Combine(othersPath, $"{folderName} ({count})");
                            count++;
                        }
                        
                        Directory.Move(directory, destinationPath);
                        movedFiles.Add(new FileMove(directory, destinationPath));
                        lblStatus.Text = $"Spostata cartella: {folderName}";
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"Errore nello spostamento della cartella: {ex.Message}");
                    }
                }
            }
            
            // Replaces the per-folder status once both loops finish.
            lblStatus.Text = "Altri file e cartelle riordinati!";
        }

        private void impostaPercorsiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lists the system default folders, not the targets currently held in
            // destinationFolders.
            MessageBox.Show(
                "I percorsi predefiniti sono:\n\n" +
                "Documenti: " + Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\n" +
                "Immagini: " + Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\n" +
                "Video: " + Environment.GetFolderPath(Environment.SpecialFolder.MyVideos) + "\n" +
                "Musica: " + Environment.GetFolderPath(Environment.SpecialFolder.MyMusic),
                "Percorsi",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Passes the five current targets to the dialog; new values are copied back only when it
        /// returns OK, then saved. The catch covers the key lookups and the dialog itself.
        /// </summary>
        private void menuConfig_Click(object sender, EventArgs e)
        {
            try
            {
                using (var configForm = new ConfigurationForm(
                    destinationFolders[".doc,.docx,.pdf,.txt,.xls,.xlsx,.csv,.rtf,.odt,.ods,.ppt,.pptx,.accdb,.mdb"],
                    destinationFolders[".jpg,.jpeg,.png,.gif,.bmp,.tiff,.ico,.svg,.raw,.psd,.ai,.eps"],
                    destinationFolders[".mp4,.avi,.mov,.wmv,.flv,.mkv,.m4v,.m4u,.3gp,.mpg,.mpeg,.webm,.vob"],
                    destinationFolders[".mp3,.wav,.wma,.aac,.m4a,.ogg,.flac,.mid,.midi,.aiff"],
                    othersPath))
                {
                    if (configForm.ShowDialog() == DialogResult.OK)
                    {
                        // Aggiorna le cartelle di destinazione
                        string docKey = ".doc,.docx,.pdf,.txt,.xls,.xlsx,.csv,.rtf,.odt,.ods,.ppt,.pptx,.accdb,.mdb";
                        string pictKey = ".jpg,.jpeg,.png,.gif,.bmp,.tiff,.ico,.svg,.raw,.psd,.ai,.eps";
                        string vidKey = ".mp4,.avi,.mov,.wmv,.flv,.mkv,.m4v,.m4u,.3gp,.mpg,.mpeg,.webm,.vob";
                        string audKey = ".mp3,.wav,.wma,.aac,.m4a,.ogg,.flac,.mid,.midi,.aiff";

                        // The key already exists, so the indexer replaces the value rather than
                        // adding a fifth entry.
                        destinationFolders[docKey] = configForm.DocumentsPath;
                        destinationFolders[pictKey] = configForm.PicturesPath;
                        destinationFolders[vidKey] = configForm.VideosPath;
                        destinationFolders[audKey] = configForm.AudioPath;
                        // Assigned before saving, so the new paths stay in use for this session
                        // even if SaveConfiguration returns false.
                        othersPath = configForm.OthersPath;

                        // Salva la configurazione
                        if (SaveConfiguration())
                            MessageBox.Show("Configurazione salvata con successo!", "Successo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore durante il salvataggio della configurazione: " + ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes one "Name=path" line per target into config.txt beside the executable. On failure
        /// it shows a message, returns false and the in-memory settings stay as they are.
        /// </summary>
        private bool SaveConfiguration()
        {
            // Each call writes all five lines, replacing any earlier file content in full.
            try
            {
                // Salva la configurazione in un file di testo
                string configPath = Path.Combine(Application.StartupPath, "config.txt");
                
                var configLines = new List<string>();
                
                // Aggiungi i percorsi
                configLines.Add("Documents=" + destinationFolders[".doc,.docx,.pdf,.txt,.xls,.xlsx,.csv,.rtf,.odt,.ods,.ppt,.pptx,.accdb,.mdb"]);
                configLines.Add("Pictures=" + destinationFolders[".jpg,.jpeg,.png,.gif,.bmp,.tiff,.ico,.svg,.raw,.psd,.ai,.eps"]);
                configLines.Add("Videos=" + destinationFolders[".mp4,.avi,.mov,.wmv,.flv,.mkv,.m4v,.m4u,.3gp,.mpg,.mpeg,.webm,.vob"]);
                configLines.Add("Audio=" + destinationFolders[".mp3,.wav,.wma,.aac,.m4a,.ogg,.flac,.mid,.midi,.aiff"]);
                // LoadConfiguration reads these names into a dictionary, so their order in the
                // file does not matter.
                configLines.Add("Others=" + othersPath);
                
                // Scrivi su file
                File.WriteAllLines(configPath, configLines);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore nel salvataggio della configurazione: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads "Name=value" lines and replaces the targets only if Documents, Pictures, Videos
        /// and Audio are all present; Others is optional. Any error is shown and swallowed, leaving
        /// the fields as they were, so the constructor's defaults apply.
        /// </summary>
        private void LoadConfiguration()
        {
            try
            {
                string configPath = Path.Combine(Application.StartupPath, "config.txt");
                
                if (File.Exists(configPath))
                {
                    var configLines = File.ReadAllLines(configPath);
                    
                    var configDict = new Dictionary<string, string>();
                    foreach (var line in configLines)
                    {
                        // A line is kept only when splitting on '=' gives exactly two parts:
                        // "Documents=C:\Docs" is kept, while a blank line or a value holding
                        // another '=' is dropped.
                        var parts = line.Split('=');
                        if (parts.Length == 2)
                        {
                            // Indexer assignment, so a repeated name keeps its last value; names
                            // are matched case-sensitively, so "documents" is ignored.
                            configDict[parts[0]] = parts[1];
                        }
                    }
                    
                    // Aggiorna le variabili
                    if (configDict.ContainsKey("Documents") && 
                        configDict.ContainsKey("Pictures") && 
                        configDict.ContainsKey("Videos") && 
                        configDict.ContainsKey("Audio"))
                    {
                        // Builds a new dictionary with the same four keys the constructor uses, so
                        // every handler's lookups still find their entries.
                        destinationFolders = new Dictionary<string, string>
                        {
                            { ".doc,.docx,.pdf,.txt,.xls,.xlsx,.csv,.rtf,.odt,.ods,.ppt,.pptx,.accdb,.mdb", configDict["Documents"] },
                            { ".jpg,.jpeg,.png,.gif,.bmp,.tiff,.ico,.svg,.raw,.psd,.ai,.eps", configDict["Pictures"] },
                            { ".mp4,.avi,.mov,.wmv,.flv,.mkv,.m4v,.m4u,.3gp,.mpg,.mpeg,.webm,.vob", configDict["Videos"] },
                            { ".mp3,.wav,.wma,.aac,.m4a,.ogg,.flac,.mid,.midi,.aiff", configDict["Audio"] }
                        };
                        
                        if (configDict.ContainsKey("Others"))
                        {
                            othersPath = configDict["Others"];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Errore nel caricamento della configurazione: " + ex.Message);
            }
        }
    }
} 
