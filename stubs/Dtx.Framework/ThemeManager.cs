// Stand-in for the host program's option-set layer (Dtx.Customizer.ThemeManager): named option
// sets, the built-in ones and the user's own saved in <user folder>/<theme key>/<name>.xml, and
// ThemeFormBase, the options dialog's base form with the "Options" list and its buttons.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dtx.Common.Interfaces.Settings;
using Dtx.XMLEngine;

namespace Dtx.Customizer.ThemeManager
{
    public enum EThemeManagerFlavor
    {
        /// <summary>The built-in sets plus the user's own.</summary>
        OnePlusMe
    }

    public class Manager
    {
        private readonly Type m_themeType;
        private readonly string m_folder;
        private readonly List<ITheme> m_builtIn = new List<ITheme>();

        public Manager(string themeKey, Type themeType)
        {
            m_themeType = themeType;
            m_folder = Path.Combine(Customization.UserFolder, themeKey);
        }

        /// <summary>Adds a built-in set (isDefault: the first of the list) that can't be deleted.</summary>
        public void AddTheme(bool isDefault, ITheme theme)
        {
            m_builtIn.Insert(isDefault ? 0 : m_builtIn.Count, theme);
        }

        public bool IsBuiltIn(string name)
        {
            return m_builtIn.Any(t => t.ThemeName == name);
        }

        /// <summary>The built-in sets, then the user's saved ones by name.</summary>
        public List<ITheme> Themes
        {
            get
            {
                var themes = new List<ITheme>(m_builtIn);
                if (Directory.Exists(m_folder))
                    themes.AddRange(Directory.GetFiles(m_folder, "*.xml").OrderBy(f => f)
                        .Select(f => (ITheme)new XLMGenerator().ToClass(m_themeType, File.ReadAllText(f))));
                return themes;
            }
        }

        public void SaveTheme(ITheme theme)
        {
            Directory.CreateDirectory(m_folder);
            File.WriteAllText(Path.Combine(m_folder, theme.ThemeName + ".xml"), new XLMGenerator().ToXML(theme));
        }

        public void DeleteTheme(string name)
        {
            File.Delete(Path.Combine(m_folder, name + ".xml"));
        }
    }

    public abstract class ThemeFormBase : Form
    {
        protected Manager _themeManager;
        protected Button OKButton;
        protected Button cancelButton;
        protected Button saveThemeButton;
        protected Button manageThemeButton;
        protected Button saveReserveButton;
        protected Button manageReserveButton;
        protected ComboBox themeComboBox;
        protected Label themesLabel;

        private readonly Type m_themeType;
        private readonly ISettingsManager m_settingsManager;
        private bool m_applying;

        /// <summary>True once the dialog's values differ from the option set shown.</summary>
        protected bool ThemeModified { get; private set; }

        protected ThemeFormBase(string themeKey, Type themeType, ISettingsManager settingsManager, EThemeManagerFlavor flavor)
        {
            m_themeType = themeType;
            m_settingsManager = settingsManager;
            _themeManager = new Manager(themeKey, themeType);

            OKButton = new Button { Name = "OKButton", Text = "OK", Size = new Size(75, 23) };
            cancelButton = new Button { Name = "cancelButton", Text = "Cancel", Size = new Size(75, 23) };
            saveThemeButton = new Button { Name = "saveThemeButton", Text = "Save...", Size = new Size(75, 23) };
            manageThemeButton = new Button { Name = "manageThemeButton", Text = "Manage...", Size = new Size(75, 23) };
            saveReserveButton = new Button { Name = "saveReserveButton", Visible = false };
            manageReserveButton = new Button { Name = "manageReserveButton", Visible = false };
            themeComboBox = new ComboBox { Name = "themeComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(2, 28), Size = new Size(180, 21) };
            themesLabel = new Label { Name = "themesLabel", Text = "Options:", Location = new Point(12, 15), AutoSize = true };
            Controls.AddRange(new Control[] { OKButton, cancelButton, saveThemeButton, manageThemeButton,
                                              saveReserveButton, manageReserveButton, themeComboBox, themesLabel });
            AcceptButton = OKButton;
            CancelButton = cancelButton;

            OKButton.Click += (s, e) =>
            {
                m_settingsManager.CurrentTheme = ThemeFromDialog(SelectedTheme.ThemeName);
                DialogResult = DialogResult.OK;
            };
            cancelButton.Click += (s, e) => DialogResult = DialogResult.Cancel;
            saveThemeButton.Click += (s, e) => SaveTheme();
            manageThemeButton.Click += (s, e) => ManageThemes();
            themeComboBox.SelectedIndexChanged += (s, e) =>
            {
                if (!m_applying)
                    Apply(SelectedTheme);
            };
        }

        protected abstract void ApplyThemeToDialog(ITheme theme);

        protected abstract void GetThemeFromDialog(ref ITheme theme);

        protected void SetThemeModifiedBit()
        {
            ThemeModified = true;
        }

        /// <summary>Fills the Options list and shows the current set (the one last used).</summary>
        protected void DoExtraContructionStuff()
        {
            ITheme current = m_settingsManager.CurrentTheme;
            FillThemes(current.ThemeName);
            Apply(current);
        }

        private ITheme SelectedTheme
        {
            get { return (ITheme)themeComboBox.SelectedItem ?? m_settingsManager.GetDefaultTheme(); }
        }

        private void Apply(ITheme theme)
        {
            ApplyThemeToDialog(theme);
            ThemeModified = false;
        }

        private ITheme ThemeFromDialog(string name)
        {
            var theme = (ITheme)Activator.CreateInstance(m_themeType, true);
            GetThemeFromDialog(ref theme);
            theme.ThemeName = name;
            return theme;
        }

        private void FillThemes(string selectName)
        {
            m_applying = true;
            themeComboBox.DisplayMember = "ThemeName";
            themeComboBox.Items.Clear();
            foreach (ITheme theme in _themeManager.Themes)
                themeComboBox.Items.Add(theme);
            themeComboBox.SelectedIndex = Math.Max(0, themeComboBox.Items.Cast<ITheme>().ToList().FindIndex(t => t.ThemeName == selectName));
            m_applying = false;
        }

        private void SaveTheme()
        {
            string name = NameDialog.Ask(this, "Save Options", "Name of the option set:", SelectedTheme.ThemeName);
            if (string.IsNullOrEmpty(name))
                return;
            if (_themeManager.IsBuiltIn(name))
            {
                MessageBox.Show(this, "\"" + name + "\" is a built-in option set; choose another name.", Text);
                return;
            }
            _themeManager.SaveTheme(ThemeFromDialog(name));
            FillThemes(name);
            ThemeModified = false;
        }

        private void ManageThemes()
        {
            using (var dialog = new Form { Text = "Manage Options", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(300, 200),
                                           StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var list = new ListBox { Name = "themeList", Location = new Point(12, 12), Size = new Size(190, 176) };
                var delete = new Button { Name = "deleteButton", Text = "Delete", Location = new Point(213, 12) };
                var close = new Button { Name = "closeButton", Text = "Close", Location = new Point(213, 165), DialogResult = DialogResult.OK };
                list.Items.AddRange(_themeManager.Themes.Where(t => !_themeManager.IsBuiltIn(t.ThemeName)).Select(t => (object)t.ThemeName).ToArray());
                delete.Click += (s, e) =>
                {
                    if (list.SelectedItem == null)
                        return;
                    _themeManager.DeleteTheme((string)list.SelectedItem);
                    list.Items.Remove(list.SelectedItem);
                };
                dialog.Controls.AddRange(new Control[] { list, delete, close });
                dialog.CancelButton = close;
                dialog.ShowDialog(this);
            }
            FillThemes(SelectedTheme.ThemeName);
        }

        /// <summary>A small dialog that asks for a name.</summary>
        private static class NameDialog
        {
            public static string Ask(IWin32Window owner, string title, string prompt, string name)
            {
                using (var dialog = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(300, 90),
                                               StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
                {
                    var text = new TextBox { Name = "nameBox", Text = name, Location = new Point(12, 30), Size = new Size(276, 20) };
                    var ok = new Button { Name = "okButton", Text = "OK", Location = new Point(132, 58), DialogResult = DialogResult.OK };
                    var cancel = new Button { Name = "cancelButton", Text = "Cancel", Location = new Point(213, 58), DialogResult = DialogResult.Cancel };
                    dialog.Controls.AddRange(new Control[] { new Label { Text = prompt, Location = new Point(12, 9), AutoSize = true }, text, ok, cancel });
                    dialog.AcceptButton = ok;
                    dialog.CancelButton = cancel;
                    return dialog.ShowDialog(owner) == DialogResult.OK ? text.Text.Trim() : null;
                }
            }
        }
    }
}
