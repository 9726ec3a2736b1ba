using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using LorvoTo.Properties;
using Xunit;

namespace LorvoTo.Tests
{
    [Collection("user.json")]
    public class LanguageTests
    {
        /// <summary>
        /// The language as the next start reads it: a Properties.Settings of its own, loaded from
        /// the saved user settings (never saved itself, so it changes nothing there).
        /// </summary>
        static object SavedLanguage() => ((ApplicationSettingsBase)Activator.CreateInstance(typeof(MainForm).Assembly.GetType("LorvoTo.Properties.Settings")))["Language"];

        /// <summary>
        /// System Settings → Language → Deutsch turns the window's texts German and saves "DE" for
        /// the next start; English turns them back and leaves the shared settings in English.
        /// </summary>
        [Fact]
        public void ChoosingDeutschTurnsTextsGermanAndSavesIt()
        {
            string log = Path.Combine(Path.GetTempPath(), "language-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (var w = new MainWindow(0, log))
                {
                    var language = w.Get<FlatCombo>("comboBoxLanguage");
                    w.OpenTab("tabPage_Settings");
                    try
                    {
                        language.SelectedIndex = 1;
                        Assert.Equal("Systemeinstellungen", w.Text("tabPage_Settings"));
                        Assert.Equal("Sprache", w.Text("LB_T_Settings_Language"));
                        Assert.Equal("DE", SavedLanguage());
                    }
                    finally
                    {
                        language.SelectedIndex = 0;
                    }
                    Assert.Equal("System Settings", w.Text("tabPage_Settings"));
                    Assert.Equal("EN", SavedLanguage());
                }
            }
            finally
            {
                if (Directory.Exists(log)) Directory.Delete(log, true);
            }
        }

        /// <summary>
        /// Under the UI culture the language handler sets, every text of Properties.strings must
        /// come from that language's satellite assembly, not from the English fallback.
        /// </summary>
        [Theory]
        [InlineData("de-DE", "Fehler")]
        [InlineData("zh-TW", "錯誤")]
        public void EveryStringIsTranslatedForTheChosenLanguage(string culture, string error)
        {
            var ui = CultureInfo.GetCultureInfo(culture);
            var saved = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = ui;
            try
            {
                Assert.Equal(error, strings.MG_Error);
                Assert.All(typeof(strings).GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(string)),
                    p => Assert.NotNull(p.GetValue(null)));

                var translated = new HashSet<string>();
                for (var c = ui; c.Name != ""; c = c.Parent)
                {
                    var set = strings.ResourceManager.GetResourceSet(c, true, false);
                    if (set != null) foreach (DictionaryEntry e in set) translated.Add((string)e.Key);
                }
                foreach (DictionaryEntry e in strings.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false))
                    Assert.Contains((string)e.Key, translated);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
            }
        }
    }
}
