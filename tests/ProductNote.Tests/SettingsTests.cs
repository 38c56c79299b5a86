using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ProductNote.Tests
{
    public class SettingsTests
    {
        private static SetSettingsForm Settings(BigForm form, string page)
        {
            SetSettingsForm settings = new SetSettingsForm(BigForm.Connection, form);
            settings.Show();
            ListBox tabs = Ui.Find<ListBox>(settings, "lbTabs");
            tabs.SelectedItem = page;
            return settings;
        }

        /// <summary>
        /// Serves stubs/site on loopback with Python's stock static file server, as the README says.
        /// </summary>
        private static Process ServeSite()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "site"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            Process server = Process.Start(new ProcessStartInfo("python3", "-m http.server 8765 --bind 127.0.0.1 --directory " + Path.Combine(dir, "stubs", "site"))
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", 8765)) return server;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            return server;
        }

        [Fact]
        public void ALanguageFromTheSiteIsStoredAndItsTextsAreUsedAndASilentSiteIsTold()
        {
            using (DataFile file = new DataFile())
            using (BigForm form = StartTests.Start())
            {
                SetSettingsForm settings = Settings(form, "Language");
                MethodInfo downloadNames = typeof(SetSettingsForm).GetMethod("llDownloadNames_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal(new[] { "Attention" }, Ui.Answering(() => downloadNames.Invoke(settings, new object[] { null, null })));

                // Another language first, so that this file's id of the language is not the site's.
                Language.Insert("Français", "FR", BigForm.Connection);
                Language.ReloadLanguages();
                Process server = ServeSite();
                try
                {
                    downloadNames.Invoke(settings, new object[] { null, null });
                    Assert.Equal(new object[] { "Deutsch" }, Ui.Find<ListBox>(settings, "lbDownloadLanguages").Items.Cast<object>());
                    Ui.Answering(() => Ui.Find<Button>(settings, "btDownload").PerformClick(), DialogResult.OK);
                    // An update brings back a text that is missing, under the installed language.
                    file.Scalar("DELETE FROM Dictionary WHERE IdText=@p0 AND IdLanguage=@p1", "File", Language.Languages["DE"].Id);
                    Ui.Answering(() => Ui.Find<Button>(settings, "btDownload").PerformClick(), DialogResult.Yes, DialogResult.OK);
                }
                finally
                {
                    server.Kill();
                }
                Assert.Equal("Deutsch", Language.Languages["DE"].Name);
                Assert.Equal("Datei", Dictionary.GetAllTextsOnForms("DE", BigForm.Connection)["File"].Text);
                Ui.Find<ListBox>(settings, "lbLanguage").SelectedItem = "Deutsch";
                Ui.Find<Button>(settings, "btApply").PerformClick();
                settings.Dispose();

                Assert.Equal("DE", ProductNote.Settings.CurrentLanguage);
                Assert.Equal("Datei", Dictionary.GetPhraseByKey("File"));
                Assert.Equal("Datei", Ui.Find<MenuStrip>(form, "msTopMenu").Items["tsmiFile"].Text);
                Assert.Equal("Save", Dictionary.GetPhraseByKey("Save"));
            }
            Dictionary.CurrentDictionary = new System.Collections.Generic.Dictionary<string, Dictionary>();
        }

        [Fact]
        public void DefaultSettingsRestoreTheDefaultsAndTheLayout()
        {
            using (DataFile file = new DataFile())
            using (BigForm form = StartTests.Start())
            {
                Ui.Find<Button>(form, "btShowMode").PerformClick();
                ProductNote.Settings.FontSize = 12;
                SetSettingsForm settings = Settings(form, "Default settings");
                Ui.Answering(() => Ui.Find<Button>(settings, "btSetDefault").PerformClick(), DialogResult.OK);
                settings.Dispose();
                Assert.Equal(8, ProductNote.Settings.FontSize);
                Assert.Equal("Big", ProductNote.Settings.GridBlogViewMode);
                Assert.Equal(GridBlogNew.ShowMode.Big, form.CurrentGridShowMode);
            }
        }

        [Fact]
        public void StartWithTheSystemAndPagingAreApplied()
        {
            using (DataFile file = new DataFile())
            using (BigForm form = StartTests.Start())
            {
                Func<object> run = () => Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\").GetValue("PortableNotes");
                SetSettingsForm settings = Settings(form, "Start settings");
                Ui.Find<CheckBox>(settings, "cbStartWithWindows").Checked = true;
                Ui.Answering(() => Ui.Find<Button>(settings, "btApply").PerformClick(), DialogResult.Yes);
                Assert.Equal(Application.ExecutablePath, run());
                Ui.Find<CheckBox>(settings, "cbStartWithWindows").Checked = false;
                Ui.Answering(() => Ui.Find<Button>(settings, "btApply").PerformClick(), DialogResult.Yes);
                Assert.Null(run());

                Ui.Find<ListBox>(settings, "lbTabs").SelectedItem = "Paging";
                Ui.Find<NumericUpDown>(settings, "nudCountNotesOnPage").Value = 30;
                Ui.Answering(() => Ui.Find<Button>(settings, "btApply").PerformClick(), DialogResult.OK);
                settings.Dispose();
                Assert.Equal(30, ProductNote.Settings.CountItemsOnPage);
                Assert.Equal(30, form.gridBlogPager.CountItemsOnPage);
            }
        }

        [Fact]
        public void APasswordSetOnTheFileIsNeededToOpenItAndIsRemovedAgain()
        {
            using (DataFile file = new DataFile())
            using (BigForm form = StartTests.Start())
            {
                SetSettingsForm settings = Settings(form, "Password");
                Ui.Find<TextBox>(settings, "tbNewPass").Text = "one";
                Ui.Find<TextBox>(settings, "tbConfirm").Text = "two";
                Assert.Single(Ui.Answering(() => Ui.Find<Button>(settings, "btApply").PerformClick(), DialogResult.OK));
                Assert.Equal(DataBaseService.DefaultPassword, BigForm.Password);

                Ui.Find<TextBox>(settings, "tbConfirm").Text = "one";
                Ui.Answering(() =>
                {
                    Ui.Find<Button>(settings, "btApply").PerformClick();
                    Ui.Pump(() => BigForm.Password == "one" && !Application.OpenForms.OfType<InformationForm>().Any());
                }, DialogResult.OK);
                bool failed = false;
                string password = DataBaseService.DefaultPassword;
                Business_Logic.LockDBFile.UnLock();
                DataBaseService.TestStateDatabase(ref failed, file.Path_, ref password, false, false);
                Assert.True(failed);
                password = "one";
                DataBaseService.TestStateDatabase(ref failed, file.Path_, ref password, false, false);
                Assert.False(failed);

                Ui.Find<TextBox>(settings, "tbOldPass").Text = "one";
                Ui.Answering(() =>
                {
                    Ui.Find<Button>(settings, "btApply").PerformClick();
                    Ui.Pump(() => BigForm.Password == DataBaseService.DefaultPassword && !Application.OpenForms.OfType<InformationForm>().Any());
                }, DialogResult.OK, DialogResult.OK);
                password = DataBaseService.DefaultPassword;
                DataBaseService.TestStateDatabase(ref failed, file.Path_, ref password, false, false);
                Assert.False(failed);

                // A change that fails (the file has gone) is told, and the old password stays.
                File.Move(file.Path_, file.Path_ + ".away");
                Ui.Find<TextBox>(settings, "tbNewPass").Text = Ui.Find<TextBox>(settings, "tbConfirm").Text = "three";
                Assert.Equal("Error", Ui.Answering(() =>
                {
                    Ui.Find<Button>(settings, "btApply").PerformClick();
                    Ui.Pump(() => Ui.Find<TextBox>(settings, "tbNewPass").Text == "");
                }, DialogResult.OK).Last());
                Assert.Equal("", Ui.Find<TextBox>(settings, "tbConfirm").Text);
                Assert.Equal(DataBaseService.DefaultPassword, BigForm.Password);
                settings.Dispose();
            }
        }

        [Fact]
        public void SearchFindsNotesByWordsAndByTags()
        {
            using (DataFile file = new DataFile())
            {
                int milk = Note.Insert("Shopping", @"{\rtf1 buy milk}", DateTime.Now, DateTime.Now, null, false, file.Connection);
                int other = Note.Insert("Work", @"{\rtf1 call Bob}", DateTime.Now, DateTime.Now, null, false, file.Connection);
                Tags.Insert("home", milk, 1, "", file.Connection);
                Tags.Insert("office", other, 1, "", file.Connection);
                using (BigForm form = StartTests.Start())
                {
                    SearchForm search = SearchForm.GetSearchFormObject(form);
                    search.Show();
                    Func<string, int> run = text =>
                    {
                        Ui.Find<TextBox>(search, "tbSearch").Text = text;
                        Ui.Find<Button>(search, "btSearch").PerformClick();
                        Ui.Pump(() => Ui.Find<Button>(search, "btSearch").Text == "Search");
                        return Ui.Find<Panel>(search, "pnResult").Controls.Count;
                    };
                    Assert.Equal(1, run("MILK"));
                    Ui.Find<RadioButton>(search, "rbSearchInSelected").Checked = true;
                    ListBox all = Ui.Find<ListBox>(search, "lbAllTags");
                    all.SelectedItem = all.Items.Cast<object>().Single(i => i.ToString() == "office");
                    Ui.Find<Button>(search, "btInSelected").PerformClick();
                    Assert.Equal(1, run(""));
                    Assert.Equal(0, run("milk"));
                    search.Dispose();
                }
            }
        }

        [Fact]
        public void TheHelpDocumentIsExtracted()
        {
            using (DataFile file = new DataFile())
            {
                string help = Path.Combine(file.Folder, "help.html");
                BigForm.CreateHelpFile("EN", help);
                Assert.Contains("Portable Tag Notes", File.ReadAllText(help));
            }
        }

        [Fact]
        public void RegistrationRefusesAMadeUpKey()
        {
            using (DataFile file = new DataFile())
            using (BigForm form = StartTests.Start())
            using (RegistrationForm registration = new RegistrationForm(form))
            {
                registration.Show();
                Ui.Find<TextBox>(registration, "tbCode").Text = "1234-5678";
                Assert.Equal(new[] { "Registration failed" }, Ui.Answering(() => Ui.Find<Button>(registration, "btRegistration").PerformClick(), DialogResult.OK));
            }
        }
    }
}
