/*
 * UI tests for the module's start and its Konfiguracja tab, each inside a TestEnvironment that is
 * either configured or not. Every message box shown is recorded in a Modals instance. Its optional
 * callback answers the host dialogs the form opens, by picking a row and returning OK. Controls
 * are reached by their designer field names, so renaming such a field breaks these tests. Settings
 * sit in the static ConfigCommon and in storage, which ConfigLoader.Save writes and
 * ConfigLoader.Load reads back. The tests overwrite the static values before loading, to prove
 * that a value came from storage.
 */
using System.Linq;
using System.Windows.Forms;
using GALBEVIA.Integrations.BaseLinker.Common.Config;
using GALBEVIA.Integrations.BaseLinker.GUI.Controls;
using GALBEVIA.Integrations.BaseLinker.GUI.Forms;
using GALBEVIA.Integrations.BaseLinker.Services.Config;
using SelroTro.Kontrahenci;
using Xunit;

namespace BaseLinker.Tests
{
    /// <summary>The start and the Konfiguracja tab, through FrmBaseLinker as the host starts it.</summary>
    public class ConfigTabTests
    {
        /// <summary>
        /// The tab that the module's main tab control currently shows, used to check which tab the
        /// form forces on the user.
        /// </summary>
        private static TabPage SelectedTab(FrmBaseLinker form) => Ui.Field<TabControl>(form, "tabcBaseLinkerModule").SelectedTab;

        /// <summary>
        /// Without a configuration, the start lands on Konfiguracja with a prompt. The message
        /// count is recorded so the test can show that reactivating the form does not prompt again.
        /// </summary>
        [Fact]
        public void FirstStartSendsTheUserToKonfiguracjaOnce()
        {
            using (new TestEnvironment(configured: false))
                Ui.Run(() =>
                {
                    using (var modals = new Modals())
                    {
                        var form = Ui.StartModule();
                        Ui.Pump(1500);
                        Assert.Same(Ui.Field<TabPage>(form, "tabpBaseLinkerConfig"), SelectedTab(form));
                        Assert.Contains("Uzupełnij i zapisz konfigurację modułu!", modals.All);
                        var shown = modals.Texts.Count;
                        form.Activate();
                        Ui.Pump(1000);
                        Assert.Equal(shown, modals.Texts.Count);
                        Assert.DoesNotContain(Ui.Field<TabControl>(form, "tabcBaseLinkerModule").TabPages.Cast<TabPage>(), p => p.Text == "Mocks");

                        // Leaving Konfiguracja while unconfigured is undone: the config tab stays
                        // selected and visible, the product tab stays hidden, and exactly one more
                        // prompt appears.
                        Ui.Field<TabControl>(form, "tabcBaseLinkerModule").SelectedTab = Ui.Field<TabPage>(form, "tabpProductManagement");
                        Ui.Pump(500);
                        Assert.Same(Ui.Field<TabPage>(form, "tabpBaseLinkerConfig"), SelectedTab(form));
                        Assert.True(Ui.Field<TabPage>(form, "tabpBaseLinkerConfig").Visible);
                        Assert.False(Ui.Field<TabPage>(form, "tabpProductManagement").Visible);
                        Assert.Equal(shown + 1, modals.Texts.Count);
                    }
                });
        }

        [Fact]
        public void SavedSettingsComeBackAfterARestartAndWarningsNameWhatIsMissing()
        {
            using (var env = new TestEnvironment(configured: false))
                Ui.Run(() =>
                {
                    using (var modals = new Modals())
                    {
                        var form = Ui.StartModule();
                        var config = Ui.Field<UcBaseLinkerConfig>(form, "ucBaseLinkerConfig");
                        Ui.Field<TextBox>(config, "tbToken").Text = TestEnvironment.Token;
                        Ui.Field<TextBox>(config, "tbBaseUrl").Text = env.Server.BaseUrl;
                        Ui.Field<TextBox>(config, "tbMainCategoryName").Text = "Sklep";
                        Ui.Field<CheckBox>(config, "cbNormalizeImagesBeforeUpload").Checked = true;
                        // A negative day count is accepted, and the reload below checks that it is
                        // saved as is.
                        Ui.Field<NumericUpDown>(config, "numGetOrdersFromPastNumberofDays").Value = -7;
                        Ui.Field<NumericUpDown>(config, "numGetAmountOfPing").Value = 5;
                        Ui.Field<NumericUpDown>(config, "numStatusId").Value = 2;
                        // Cleared so that the asserts below see only the messages raised by the
                        // save.
                        modals.Texts.Clear();
                        // Saving an incomplete configuration still saves it, then names each
                        // missing part. The delivery warning must not repeat the general prompt.
                        Ui.Field<Button>(form, "btnSaveSettings").PerformClick();
                        Ui.Pump(500);
                        Assert.Contains("Zapisano Konfigurację", modals.All);
                        Assert.Contains("Brak wybranego kontrahenta!", modals.All);
                        Assert.Contains("Brak Usługi Kosztu dostawy!", modals.All);
                        Assert.DoesNotContain("Uzupełnij i zapisz", modals.Texts.First(t => t.Contains("Brak Usługi")));
                        form.Close();

                        // Clearing the static copies means the restarted form's values can only
                        // have been read back from storage.
                        ConfigCommon.Token = ConfigCommon.MainCategoryname = null;
                        ConfigCommon.StatusId = null;
                        var restarted = Ui.StartModule();
                        var reloaded = Ui.Field<UcBaseLinkerConfig>(restarted, "ucBaseLinkerConfig");
                        Assert.Equal(TestEnvironment.Token, Ui.Field<TextBox>(reloaded, "tbToken").Text);
                        Assert.Equal(env.Server.BaseUrl, Ui.Field<TextBox>(reloaded, "tbBaseUrl").Text);
                        Assert.Equal("Sklep", Ui.Field<TextBox>(reloaded, "tbMainCategoryName").Text);
                        Assert.True(Ui.Field<CheckBox>(reloaded, "cbNormalizeImagesBeforeUpload").Checked);
                        Assert.Equal(-7, Ui.Field<NumericUpDown>(reloaded, "numGetOrdersFromPastNumberofDays").Value);
                        Assert.Equal(5, Ui.Field<NumericUpDown>(reloaded, "numGetAmountOfPing").Value);
                        Assert.Equal(2, Ui.Field<NumericUpDown>(reloaded, "numStatusId").Value);
                    }
                });
        }

        [Fact]
        public void TechnicalContractorPickedInTheErpDialogIsSavedAndShown()
        {
            using (new TestEnvironment(configured: false))
                Ui.Run(() =>
                {
                    // Answers the host's contractor dialog by selecting the row whose second
                    // column holds the test contractor's short name. Every dialog gets OK.
                    using (new Modals(dialog =>
                    {
                        if (dialog is FmWyborKontr contractors)
                            contractors.Lista.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "FIRMA-ABC").Selected = true;
                        return DialogResult.OK;
                    }))
                    {
                        var form = Ui.StartModule();
                        Ui.Field<Button>(form, "btnContractor").PerformClick();
                        Ui.Pump();
                        // The label joins the short name and the full name with a space.
                        Assert.Equal("FIRMA-ABC Firma ABC Sp. z o.o.", Ui.Field<Label>(form, "lblSelectedContractor").Text);
                        // Load overwrites −1 only if the pick was saved. The stored id is 2.
                        ConfigCommon.ContractorId = -1;
                        ConfigLoader.Load();
                        Assert.Equal(2, ConfigCommon.ContractorId);
                    }
                });
        }

        [Fact]
        public void DeliveryArticleIsPickedSavedAndShownAndAMissingOneIsReported()
        {
            using (new TestEnvironment())
                Ui.Run(() =>
                {
                    using (var modals = new Modals(dialog =>
                    {
                        if (dialog is SelroTro.Artykuly.FmArtykuly articles)
                            articles.Lista.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "TRANSPORT").Selected = true;
                        return DialogResult.OK;
                    }))
                    {
                        // An id with no matching ERP article, saved before the start. The start
                        // check reports it and keeps the user on Konfiguracja.
                        ConfigCommon.DeliveryCostArticleId = 999;
                        ConfigLoader.Save();
                        var form = Ui.StartModule();
                        Assert.Contains("Artykuł powiązany z Usługą transportową nie istnieje!", modals.All);
                        Assert.Same(Ui.Field<TabPage>(form, "tabpBaseLinkerConfig"), SelectedTab(form));

                        Ui.Field<Button>(form, "btnChooseDeliveryCostArticle").PerformClick();
                        Ui.Pump();
                        Assert.Equal("TRANSPORT Usługa transportowa", Ui.Field<Label>(form, "lblDeliveryCostArticle").Text);
                        // Reset, then reload: the picked article's id, 5, must come from storage.
                        ConfigCommon.DeliveryCostArticleId = -1;
                        ConfigLoader.Load();
                        Assert.Equal(5, ConfigCommon.DeliveryCostArticleId);
                    }
                });
        }

        [Fact]
        public void DiagnosticsRefreshShowsTheStoredLastAutoDownload()
        {
            using (new TestEnvironment())
                Ui.Run(() =>
                {
                    using (new Modals())
                    {
                        var form = Ui.StartModule();
                        // Saved first, then the in-memory id is zeroed, so the refresh shows 1234
                        // only if it reads the stored diagnostics.
                        ConfigCommon.LastAutoDownloadOrderId = 1234;
                        ConfigCommon.LastAutoDownloadOrdersDate = new System.DateTime(2026, 12, 1, 8, 30, 0);
                        ConfigLoader.Save();
                        ConfigCommon.LastAutoDownloadOrderId = 0;
                        Ui.Field<TabControl>(form, "tabcBaseLinkerModule").SelectedTab = Ui.Field<TabPage>(form, "tabpBaseLinkerConfig");
                        var diagnostics = Ui.Field<UcBaseLinkerAutoReservationDiagnostics>(form, "ucBaseLinkerAutoReservationDiagnostics");
                        Ui.Field<Button>(diagnostics, "btnRefreshDiagnostics").PerformClick();
                        Assert.Equal("1234", Ui.Field<TextBox>(diagnostics, "tbLastAutoDownloadedOrderId").Text);
                        // Dots and dashes are turned into slashes so the check holds for cultures
                        // that write the date with either. The time of day must still read as
                        // saved.
                        Assert.Contains("01/12/2026 08:30:00", Ui.Field<TextBox>(diagnostics, "tbLastAutoDownloadDateTime").Text.Replace('.', '/').Replace('-', '/'));
                    }
                });
        }
    }
}
