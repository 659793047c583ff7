/*
 * Tests the Practice Advisor options dialog, KPIReportForm, and the start through
 * PracticeAdvisorReport.GatherData, on the sample practice. Each test gets its own sample practice
 * folder and a DatabaseData whose dialog data is loaded once in the constructor and shared by
 * every dialog the test opens. Each dialog is opened through Open, driven inside the WhenShown
 * callback and closed with Cancel or OK. Saved option sets and the last used options outlive the
 * dialog, so later opens within a test read back what earlier ones left.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dtx.Common.Interfaces.Settings;
using RptPracticeDiagnostic;
using Xunit;

namespace Tests
{
    /// <summary>The options dialog and the start, on the sample practice.</summary>
    public class OptionsDialogTests : IDisposable
    {
        private readonly string practice = Ui.NewPractice(sample: true);
        private readonly DatabaseData data = new DatabaseData();

        public OptionsDialogTests()
        {
            // TheInstance is static and so outlives a test; clearing the current theme stops a
            // theme chosen in an earlier test from setting this test's options.
            KPISettingManager.TheInstance.CurrentTheme = null;
            data.LoadDialogData();
        }

        public void Dispose()
        {
            Directory.Delete(practice, true);
        }

        private static string[] Items(Form form, string listBox)
        {
            return Ui.Find<ListBox>(form, listBox).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private static bool Checked(Form form, string box)
        {
            // An option may be a check box or a radio button, so the control is found as their
            // common base first and then read as the type it turns out to be.
            return Ui.Find<ButtonBase>(form, box) is CheckBox ? Ui.Find<CheckBox>(form, box).Checked : Ui.Find<RadioButton>(form, box).Checked;
        }

        private DialogResult Open(Action<KPIReportForm> onShown)
        {
            // A new form each time, disposed after use, so each open reads the saved settings
            // anew; the result is the dialog's DialogResult.
            using (var form = new KPIReportForm(data))
                return Ui.WhenShown(() => form.ShowDialog(), f => onShown((KPIReportForm)f));
        }

        [Fact]
        public void ListsThePracticeAndKeepsNamedOptionSets()
        {
            string[] dentists = null, hygienists = null, billing = null, themes = null;
            int ccTypes = 0;
            Open(form =>
            {
                dentists = Items(form, "listBoxDentists");
                hygienists = Items(form, "listBoxHygienists");
                billing = Items(form, "listBoxBillingTypes");
                ccTypes = Items(form, "listBoxCCTypes").Length;
                // These two changes are made before saving, so the "Mine" option set differs from
                // the default in both of them.
                Ui.Find<CheckBox>(form, "checkBoxCollections").Checked = false;
                Ui.Find<RadioButton>(form, "radioProcedureDate").Checked = true;
                // The save button asks for a name in a second modal window, filled in and
                // confirmed inside this nested callback.
                Ui.WhenShown(() => { Ui.Click(form, "saveThemeButton"); return 0; }, ask =>
                {
                    Ui.Find<TextBox>(ask, "nameBox").Text = "Mine";
                    Ui.Click(ask, "okButton");
                });
                // The dialog is cancelled, yet the second open still lists "Mine", so the saved
                // option set does not depend on OK.
                Ui.Click(form, "cancelButton");
            });
            // The second dentist is labelled "DDS2(I)" here, while the options built from the
            // dialog hold the ID "DDS2".
            Assert.Equal(new[] { "DDS1", "DDS2(I)" }, dentists);
            Assert.Equal(new[] { "HYG1" }, hygienists);
            // Billing types are labelled with their number padded to two characters, a colon and
            // the name.
            Assert.Equal(new[] { " 1: Standard billing", " 2: Insurance billing" }, billing);
            Assert.Equal(2, ccTypes);

            bool collectionsWithMine = true, procedureDateWithMine = false, collectionsWithDefault = false;
            Open(form =>
            {
                var combo = Ui.Find<ComboBox>(form, "themeComboBox");
                themes = combo.Items.Cast<ITheme>().Select(t => t.ThemeName).ToArray();
                // Index 1 is "Mine": choosing it loads the options saved with it, and going back
                // to index 0 loads the default again.
                combo.SelectedIndex = 1;
                collectionsWithMine = Checked(form, "checkBoxCollections");
                procedureDateWithMine = Checked(form, "radioProcedureDate");
                combo.SelectedIndex = 0;
                collectionsWithDefault = Checked(form, "checkBoxCollections");
                Ui.Click(form, "cancelButton");
            });
            Assert.Equal(new[] { "Default", "Mine" }, themes);
            // "Mine" was saved with collections off and procedure date on, and the default has
            // collections on.
            Assert.False(collectionsWithMine);
            Assert.True(procedureDateWithMine);
            Assert.True(collectionsWithDefault);
        }

        [Fact]
        public void StartGathersTheFiguresUnderTheDialogsOptionsAndKeepsThem()
        {
            // GatherData shows the options dialog itself; the callback fills it in and presses OK,
            // and the figures come back as a DatabaseData.
            DatabaseData gathered = Ui.WhenShown(() => PracticeAdvisorReport.GatherData(), form =>
            {
                Ui.Find<DateTimePicker>(form, "dateTimePicker1").Value = new DateTime(2026, 11, 20);
                Ui.Find<RadioButton>(form, "radioProcedureDate").Checked = true;
                form.Location = new Point(30, 40);
                Ui.Click(form, "OKButton");
            });
            Assert.NotNull(gathered);
            // By procedure date, as of 20 November 2026, the dentist figures are 900 for October
            // and 800 for November, the same as PracticeDataTests finds by procedure date.
            Assert.Equal(900m, gathered.m_allProviders.ProductionData.MTD_prevTotalDentistProduction);
            Assert.Equal(800m, gathered.m_allProviders.ProductionData.MTD_totalDentistProduction);

            // The last used options and the window's place come back from the saved settings.
            KPISettingManager.TheInstance.CurrentTheme = null;
            bool procedureDate = false;
            Point location = Point.Empty;
            Open(form =>
            {
                procedureDate = Checked(form, "radioProcedureDate");
                location = form.Location;
                Ui.Click(form, "cancelButton");
            });
            Assert.True(procedureDate);
            Assert.Equal(new Point(30, 40), location);
        }

        [Fact]
        public void PreviewIsRefusedWithNoSectionChecked()
        {
            bool stillOpen = false;
            Form message = null;
            DialogResult result = Open(form =>
            {
                // Every section box is unchecked, so the report would have nothing in it.
                foreach (string box in new[] { "checkBoxProduction", "checkBoxCollections", "checkBoxNewPatAnalysis", "checkBoxContinuingCare", "checkBoxScheduleManagement" })
                    Ui.Find<CheckBox>(form, box).Checked = false;
                // Pressing OK shows a message box, which is recorded and closed; the form itself
                // must stay open.
                Ui.WhenShown(() => { Ui.Click(form, "OKButton"); return 0; }, box => (message = box).Close());
                // Handles pending window messages, so a close the OK click might have started
                // takes effect before Visible is read.
                Application.DoEvents();
                stillOpen = form.Visible;
                Ui.Click(form, "cancelButton");
            });
            Assert.Equal("Practice Advisor Report", message.Text);
            Assert.True(stillOpen);
            // The dialog ends only with the Cancel click that follows, so its result is Cancel.
            Assert.Equal(DialogResult.Cancel, result);
        }

        [Fact]
        public void AllBoxesAndListSelectionsKeepInStep()
        {
            int selectedWhenAllOff = 0, selectedWhenAllOn = -1;
            bool allAfterSelecting = true, allAfterClearing = false;
            Open(form =>
            {
                var all = Ui.Find<CheckBox>(form, "checkBoxAllDentists");
                var list = Ui.Find<ListBox>(form, "listBoxDentists");
                all.Checked = false;
                // Unchecking "all" leaves one dentist selected in the list.
                selectedWhenAllOff = list.SelectedItems.Count;
                all.Checked = true;
                // Checking "all" again clears the list's selection, so "all" and a selection never
                // hold at the same time.
                selectedWhenAllOn = list.SelectedItems.Count;

                var billing = Ui.Find<ListBox>(form, "listBoxBillingTypes");
                billing.SetSelected(1, true);
                // Selecting one billing type turns "all" off; clearing the selection turns it back
                // on.
                allAfterSelecting = Checked(form, "checkBoxAllBillingTypes");
                billing.ClearSelected();
                allAfterClearing = Checked(form, "checkBoxAllBillingTypes");
                Ui.Click(form, "cancelButton");
            });
            Assert.Equal(1, selectedWhenAllOff);
            Assert.Equal(0, selectedWhenAllOn);
            Assert.False(allAfterSelecting);
            Assert.True(allAfterClearing);
        }

        [Fact]
        public void SetNonThemeOptionsDerivesTheIdsAndSubOptions()
        {
            var options = new KPIOption();
            Open(form =>
            {
                // Only the second dentist is selected, with "all" off, to see which IDs the
                // options get.
                Ui.Find<CheckBox>(form, "checkBoxAllDentists").Checked = false;
                Ui.Find<ListBox>(form, "listBoxDentists").ClearSelected();
                Ui.Find<ListBox>(form, "listBoxDentists").SetSelected(1, true);
                Ui.Find<CheckBox>(form, "checkBoxProduction").Checked = false;
                // The options are filled from the dialog's controls as they stand; options is
                // passed by ref.
                form.SetNonThemeOptions(ref options);
                Ui.Click(form, "cancelButton");
            });
            // The full list holds both dentist IDs, with no label marks, whatever is selected.
            Assert.Equal(new List<string> { "DDS1", "DDS2" }, options.AllDentistIDs);
            Assert.Equal(new List<string> { "DDS2" }, options.DentistsSelected);
            Assert.Equal(new List<int> { 1, 2 }, options.AllBillingTypeIDs);
            // With production unchecked, both production sub-options are off, while the
            // collections graphs stay on.
            Assert.False(options.IncludeProdDentDetail);
            Assert.False(options.IncludeProdGraphs);
            Assert.True(options.IncludeCollectionsGraphs);
        }
    }
}
