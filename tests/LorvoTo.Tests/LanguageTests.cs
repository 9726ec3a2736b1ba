using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using LorvoTo.Properties;
using Xunit;

namespace LorvoTo.Tests
{
    public class LanguageTests
    {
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
