/*
 * Drives the desktop-sorting window end to end: each test lays out files under a temporary home,
 * shows a Form1, presses its buttons or menu items by their text, and then checks where the
 * entries ended up on disk. Clicks run synchronously, so any window a click opens is handled by
 * ClickThrough, whose timer answers each window in turn through queued callbacks and records its
 * title. The constructor wipes the home and the config file before each test, and Dispose removes
 * the config again. Parallel runs are turned off for the assembly because every test shares the
 * same folders and config file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CleanDesk.Tests
{
    /// <summary>
    /// Each job runs through Form1 as Program.Main creates it, with its real controls clicked, and
    /// is checked on disk under HOME, which the test command points at a fresh temporary folder.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        static readonly string Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        static readonly string Pictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        static readonly string Videos = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
        static readonly string Music = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
        static readonly string Varie = Path.Combine(Desktop, "Varie");
        /// <summary>
        /// Saved settings live next to the executable, so this file is shared by every test and is
        /// removed before and after each one.
        /// </summary>
        static readonly string ConfigFile = Path.Combine(Application.StartupPath, "config.txt");

        /// <summary>
        /// Empties the temporary home but for its hidden entries, and lays out the usual folders.
        /// </summary>
        public Form1Tests()
        {
            // Guard for the wipe below: if HOME was not redirected to a temp folder, the test
            // fails here before any entry is deleted. The "/" separator assumes a Unix path.
            Assert.StartsWith(Path.GetTempPath(), Home + "/");
            // Only folders whose name starts with "." are kept. Every file is deleted, hidden ones
            // included.
            foreach (var dir in Directory.GetDirectories(Home).Where(d => !Path.GetFileName(d).StartsWith(".")))
                Directory.Delete(dir, true);
            foreach (var file in Directory.GetFiles(Home))
                File.Delete(file);
            // Varie is not created here, so a test that expects it must get it from Form1 or
            // create it itself.
            foreach (var dir in new[] { Desktop, Pictures, Videos, Music })
                Directory.CreateDirectory(dir);
            File.Delete(ConfigFile);
        }

        public void Dispose()
        {
            File.Delete(ConfigFile);
        }

        static Form1 Start()
        {
            // The form is shown rather than run with Application.Run, so the test thread keeps
            // control. Timer ticks are only dispatched inside the message loop of a modal window
            // that a click opens.
            var form = new Form1();
            form.Show();
            return form;
        }

        static string[] OnDesktop(params string[] names)
        {
            foreach (var name in names)
            {
                if (Path.HasExtension(name))
                    File.WriteAllText(Path.Combine(Desktop, name), name);
                else
                    Directory.CreateDirectory(Path.Combine(Desktop, name));
            }
            return names;
        }

        /// <summary>
        /// Clicks the control and fails if it opens any window, which is closed so the run goes on.
        /// </summary>
        static void Click(Form form, string text)
        {
            Assert.Empty(ClickThrough(form, text));
        }

        static void Press(Form form, string text)
        {
            // Buttons are tried first, then top-level menu items. Single throws if the text
            // matches no item or more than one, which fails the test.
            var button = form.Controls.OfType<Button>().SingleOrDefault(b => b.Text == text);
            if (button != null)
                button.PerformClick();
            else
                form.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        /// <summary>
        /// Clicks the control while a timer hands each window it opens, in order, to the next answer;
        /// a window with no answer left is closed. A window is seen again when the one it opened
        /// closes. Returns the titles of the windows seen.
        /// </summary>
        static List<string> ClickThrough(Form form, string text, params Action<Form>[] answers)
        {
            // A window's title is added each time that window becomes the topmost one again, so
            // one dialog can be listed twice.
            var titles = new List<string>();
            var queue = new Queue<Action<Form>>(answers);
            Form last = null;
            // This is the Windows Forms timer, so Tick runs on the UI thread, and only while a
            // modal loop opened by Press is pumping messages.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The newest visible form other than the main window counts as the window now
                    // waiting for an answer.
                    var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Visible);
                    // A window is answered once while it stays on top. After a window it opened
                    // closes, last still points to that closed window, so the dialog is answered
                    // again. For example, dialog, then "Errore", then dialog gives three titles
                    // and uses three answers.
                    if (top == null || top == last)
                        return;
                    last = top;
                    titles.Add(top.Text);
                    var answer = queue.Count > 0 ? queue.Dequeue() : f => f.Close();
                    // The answer is posted to the window's message loop, receives the window as
                    // its argument, and runs after this tick returns.
                    top.BeginInvoke(answer, top);
                };
                timer.Start();
                // Returns only after every window the click opened has closed; the timer is then
                // disposed.
                Press(form, text);
            }
            return titles;
        }

        static TextBox[] PathBoxes(Form dialog)
        {
            // Both Fill and ShownPaths assume the boxes come in the order Documents, Pictures,
            // Videos, Audio, Others, the order checked against DefaultPaths.
            return dialog.Controls.OfType<TextBox>().ToArray();
        }

        /// <summary>
        /// Fills the five fields of the settings dialog, in its order, and clicks "Salva".
        /// </summary>
        static Action<Form> Fill(string[] paths)
        {
            return dialog =>
            {
                var boxes = PathBoxes(dialog);
                // Fewer paths than boxes leaves the remaining boxes as they were, while more paths
                // than boxes would throw.
                for (int i = 0; i < paths.Length; i++)
                    boxes[i].Text = paths[i];
                Press(dialog, "Salva");
            };
        }

        static string[] NewPaths()
        {
            // These five folders do not exist yet, so the tests can see whether saving creates
            // them.
            return new[] { "Doc", "Img", "Vid", "Aud", "Altri" }.Select(n => Path.Combine(Home, "Nuove", n)).ToArray();
        }

        static string[] ShownPaths(Form1 form)
        {
            string[] shown = null;
            // The dialog is read and then cancelled. shown stays null if no window opens.
            ClickThrough(form, "Configurazione", dialog => { shown = PathBoxes(dialog).Select(b => b.Text).ToArray(); Press(dialog, "Annulla"); });
            return shown;
        }

        /// <summary>
        /// Expected contents of the settings dialog when no usable config exists, with Varie as the
        /// catch-all.
        /// </summary>
        static readonly string[] DefaultPaths = { Home, Pictures, Videos, Music, Varie };

        [Fact]
        public void StartOpensTheMainWindowWithItsButtonsAndMenus()
        {
            using (var form = Start())
            {
                Assert.Equal("Pulisci Desktop", form.Text);
                // Compared in the order of the Controls collection, so reordering the buttons
                // fails this test.
                Assert.Equal(
                    new[] { "Riordina Tutto", "Riordina Documenti", "Riordina Immagini", "Riordina Video", "Riordina Audio", "Riordina Altro", "Annulla", "Riordina Cartelle" },
                    form.Controls.OfType<Button>().Select(b => b.Text));
                Assert.Equal(
                    new[] { "Configurazione", "Aiuto", "Imposta percorsi" },
                    form.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void OrganizeAllSortsFilesByTypeTheRestIntoVarieAndFoldersIntoDocuments()
        {
            // "b.JPG" shows that the extension match ignores case. The folder "Progetti" goes to
            // the documents folder, not Varie.
            OnDesktop("a.pdf", "b.JPG", "c.mkv", "d.flac", "e.xyz", "Progetti");
            using (var form = Start())
            {
                Click(form, "Riordina Tutto");
            }
            // Varie may remain because the run creates it on the desktop.
            Assert.Empty(Directory.GetFileSystemEntries(Desktop).Except(new[] { Varie }));
            Assert.True(File.Exists(Path.Combine(Home, "a.pdf")));
            Assert.True(File.Exists(Path.Combine(Pictures, "b.JPG")));
            Assert.True(File.Exists(Path.Combine(Videos, "c.mkv")));
            Assert.True(File.Exists(Path.Combine(Music, "d.flac")));
            Assert.True(File.Exists(Path.Combine(Varie, "e.xyz")));
            Assert.True(Directory.Exists(Path.Combine(Home, "Progetti")));
        }

        /// <summary>
        /// An empty folder is the documents folder itself, since Path.Combine(Home, "", file) is
        /// Home/file.
        /// </summary>
        [Theory]
        [InlineData("Riordina Documenti", "a.pdf", "")]
        [InlineData("Riordina Immagini", "b.png", "Pictures")]
        [InlineData("Riordina Video", "c.avi", "Videos")]
        [InlineData("Riordina Audio", "d.wav", "Music")]
        public void EachTypeButtonMovesOnlyItsOwnFiles(string button, string file, string folder)
        {
            var files = OnDesktop("a.pdf", "b.png", "c.avi", "d.wav", "e.xyz");
            using (var form = Start())
            {
                Click(form, button);
            }
            Assert.True(File.Exists(Path.Combine(Home, folder, file)));
            // Only files are compared. The names are already in sorted order, so the sorted
            // listing must equal the four files the button left alone.
            Assert.Equal(files.Where(f => f != file).Select(f => Path.Combine(Desktop, f)), Directory.GetFiles(Desktop).OrderBy(f => f));
        }

        [Fact]
        public void OrganizeOthersMovesUnmanagedFilesAndFoldersIntoTheCatchAll()
        {
            OnDesktop("a.pdf", "e.xyz", "Progetti");
            using (var form = Start())
            {
                Click(form, "Riordina Altro");
            }
            Assert.True(File.Exists(Path.Combine(Desktop, "a.pdf")));
            Assert.True(File.Exists(Path.Combine(Varie, "e.xyz")));
            Assert.True(Directory.Exists(Path.Combine(Varie, "Progetti")));
        }

        [Fact]
        public void OrganizeFoldersMovesFoldersIntoDocumentsNumberingAClash()
        {
            OnDesktop("Foto", "Lavoro", "a.pdf");
            // The existing folder Lavoro forces the desktop folder of that name to be renamed
            // "Lavoro (1)".
            Directory.CreateDirectory(Path.Combine(Home, "Lavoro"));
            using (var form = Start())
            {
                Click(form, "Riordina Cartelle");
            }
            Assert.Equal(new[] { Path.Combine(Desktop, "a.pdf") }, Directory.GetFileSystemEntries(Desktop));
            Assert.True(Directory.Exists(Path.Combine(Home, "Foto")));
            Assert.True(Directory.Exists(Path.Combine(Home, "Lavoro (1)")));
        }

        /// <summary>
        /// The last move takes away the folder that holds the first two, so only newest first finds
        /// each one where it was put.
        /// </summary>
        [Fact]
        public void UndoPutsEveryMoveBackNewestFirst()
        {
            OnDesktop("a.pdf", "e.xyz", "Progetti");
            using (var form = Start())
            {
                // Trace: "Riordina Altro" puts e.xyz and Progetti into Varie, "Riordina Cartelle"
                // moves Varie with both of them into Home, and "Riordina Documenti" moves a.pdf.
                // Undoing restores a.pdf, then Varie, then its two entries.
                Click(form, "Riordina Altro");
                Click(form, "Riordina Cartelle");
                Click(form, "Riordina Documenti");
                Assert.Empty(Directory.GetFileSystemEntries(Desktop));
                Click(form, "Annulla");
            }
            // Ordinal order puts capitals first: Progetti, Varie, a.pdf, e.xyz.
            Assert.Equal(new[] { "Progetti", "Varie", "a.pdf", "e.xyz" }, Directory.GetFileSystemEntries(Desktop).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Empty(Directory.GetFileSystemEntries(Varie));
            Assert.False(File.Exists(Path.Combine(Home, "a.pdf")));
        }

        [Fact]
        public void HelpAndPathsMenusShowTheirBoxes()
        {
            using (var form = Start())
            {
                Assert.Equal(new[] { "Aiuto" }, ClickThrough(form, "Aiuto"));
                string text = null;
                // The box's message is read through its non-public field msgbox_text, and the box
                // is then closed. The lines are separated by "\n", with Musica last.
                Assert.Equal(new[] { "Percorsi" }, ClickThrough(form, "Imposta percorsi", box => { text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box); box.Close(); }));
                Assert.Contains("Documenti: " + Home + "\n", text);
                Assert.Contains("Immagini: " + Pictures + "\n", text);
                Assert.Contains("Video: " + Videos + "\n", text);
                Assert.EndsWith("Musica: " + Music, text);
            }
        }

        [Fact]
        public void SettingsSaveCreatesTheFoldersKeepsThePathsAndWritesConfig()
        {
            var paths = NewPaths();
            using (var form = Start())
            {
                Assert.Equal(DefaultPaths, ShownPaths(form));
                // Saving shows a "Successo" box, which ClickThrough closes by default because no
                // answer is left for it.
                Assert.Equal(new[] { "Configurazione Percorsi", "Successo" }, ClickThrough(form, "Configurazione", Fill(paths)));
                Assert.All(paths, p => Assert.True(Directory.Exists(p)));
                // The running form keeps the saved paths without needing a restart.
                Assert.Equal(paths, ShownPaths(form));
            }
            // The config holds one Name=path line per folder, in dialog order.
            Assert.Equal(
                new[] { "Documents=", "Pictures=", "Videos=", "Audio=", "Others=" }.Zip(paths, (name, path) => name + path),
                File.ReadAllLines(ConfigFile));
        }

        [Fact]
        public void SettingsErrorKeepsTheDialogOpenAndCancelChangesNothing()
        {
            var paths = NewPaths();
            paths[0] = "";
            bool openAfterError = false;
            using (var form = Start())
            {
                var titles = ClickThrough(form, "Configurazione",
                    Fill(paths),
                    box => box.Close(),
                    dialog => { openAfterError = dialog.Visible; Press(dialog, "Annulla"); });
                Assert.Equal(new[] { "Configurazione Percorsi", "Errore", "Configurazione Percorsi" }, titles);
                Assert.True(openAfterError);
                Assert.Equal(DefaultPaths, ShownPaths(form));
            }
            Assert.False(File.Exists(ConfigFile));
            Assert.False(Directory.Exists(Path.Combine(Home, "Nuove")));
        }

        [Theory]
        [InlineData("Riordina Tutto")]
        [InlineData("Riordina Documenti", "Riordina Immagini", "Riordina Video", "Riordina Audio")]
        public void SavedSettingsAreUsedByTheNextStart(params string[] buttons)
        {
            var paths = NewPaths();
            using (var form = Start())
            {
                // The settings are saved and the form disposed, so the second Start can only get
                // the paths from the config file.
                ClickThrough(form, "Configurazione", Fill(paths));
            }
            OnDesktop("a.pdf", "b.png", "c.avi", "d.wav", "e.xyz", "Progetti");
            using (var form = Start())
            {
                // "Riordina Altro" runs first so Progetti goes to the catch-all; "Riordina Tutto"
                // alone would move the folder to the documents path.
                Click(form, "Riordina Altro");
                foreach (var button in buttons)
                    Click(form, button);
            }
            Assert.True(File.Exists(Path.Combine(paths[0], "a.pdf")));
            Assert.True(File.Exists(Path.Combine(paths[1], "b.png")));
            Assert.True(File.Exists(Path.Combine(paths[2], "c.avi")));
            Assert.True(File.Exists(Path.Combine(paths[3], "d.wav")));
            Assert.True(File.Exists(Path.Combine(paths[4], "e.xyz")));
            Assert.True(Directory.Exists(Path.Combine(paths[4], "Progetti")));
        }

        [Fact]
        public void IncompleteConfigFallsBackToTheDefaultFolders()
        {
            var paths = NewPaths();
            // Videos and Audio lines are missing, so all five defaults are expected, even for the
            // three keys given.
            File.WriteAllLines(ConfigFile, new[] { "Documents=" + paths[0], "Pictures=" + paths[1], "Others=" + paths[4] });
            using (var form = Start())
            {
                Assert.Equal(DefaultPaths, ShownPaths(form));
            }
        }

        [Fact]
        public void AClashingFileGetsTheNextFreeNumber()
        {
            OnDesktop("a.pdf");
            // a.pdf and "a (1).pdf" are taken, so the moved file must become "a (2).pdf". Its
            // content "a.pdf" shows it is the desktop file.
            File.WriteAllText(Path.Combine(Home, "a.pdf"), "");
            File.WriteAllText(Path.Combine(Home, "a (1).pdf"), "");
            using (var form = Start())
            {
                Click(form, "Riordina Documenti");
            }
            Assert.Equal("a.pdf", File.ReadAllText(Path.Combine(Home, "a (2).pdf")));
        }

        [Theory]
        [InlineData("Riordina Tutto")]
        [InlineData("Riordina Altro")]
        public void FilesWithoutExtensionHiddenEntriesAndVarieStayInPlace(string button)
        {
            // The hidden entries have extensions, and Varie is a folder already on the desktop.
            OnDesktop("Varie", ".desktop.ini", ".~lettera.docx");
            Directory.CreateDirectory(Path.Combine(Desktop, ".nascosta"));
            File.WriteAllText(Path.Combine(Desktop, "LEGGIMI"), "");
            using (var form = Start())
            {
                Click(form, button);
            }
            Assert.True(File.Exists(Path.Combine(Desktop, "LEGGIMI")));
            Assert.True(Directory.Exists(Path.Combine(Desktop, ".nascosta")));
            Assert.True(File.Exists(Path.Combine(Desktop, ".desktop.ini")));
            Assert.True(File.Exists(Path.Combine(Desktop, ".~lettera.docx")));
            Assert.True(Directory.Exists(Varie));
            // Varie stays empty, so it is never moved into itself.
            Assert.Empty(Directory.GetFileSystemEntries(Varie));
        }

        [Fact]
        public void AFailedMoveShowsTheErrorAndIsNotUndone()
        {
            OnDesktop("b.png");
            // Removing Pictures makes the move of b.png fail.
            Directory.Delete(Pictures);
            using (var form = Start())
            {
                // The failure is reported in a single window with an empty title.
                Assert.Equal(new[] { "" }, ClickThrough(form, "Riordina Immagini"));
                Directory.CreateDirectory(Pictures);
                // A file now sits where b.png would have gone. Undo must leave it alone, since the
                // failed move was never recorded.
                File.WriteAllText(Path.Combine(Pictures, "b.png"), "");
                Click(form, "Annulla");
            }
            Assert.True(File.Exists(Path.Combine(Desktop, "b.png")));
            Assert.True(File.Exists(Path.Combine(Pictures, "b.png")));
        }
    }
}
