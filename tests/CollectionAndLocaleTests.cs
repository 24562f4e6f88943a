/*
 * xUnit tests that drive generated java.util and java.lang wrappers against a live JVM and compare
 * Java's results with .NET values. Interface-typed results are wrapped in their JNIImpl classes to
 * reach the interface methods. Java exceptions are expected as JavaException, with the Java
 * exception class at the start of the Message. Hashtable results are sorted before comparison
 * because Java's iteration order depends on hashing. The test that changes the JVM-wide default
 * locale runs in its own non-parallel collection and restores the old default.
 */
using System.Collections.Generic;
using System.Linq;
using Caffeine.Jni;
using Xunit;
using static JavaBridge.Tests.Java;
using java.util;
using JObject = java.lang.Object;
using JString = java.lang.String;

namespace JavaBridge.Tests
{
    public class CollectionAndLocaleTests
    {
        /// <summary>
        /// Each test builds its own table of a=1, b=2, c=3, so no test sees another's changes.
        /// </summary>
        static Hashtable Filled()
        {
            Hashtable table = new Hashtable();
            table.put(S("a"), S("1"));
            table.put(S("b"), S("2"));
            table.put(S("c"), S("3"));
            return table;
        }

        [Fact]
        public void HashtableFilledFromDotNetIsWalkedAndChangedThroughItsEntries()
        {
            Hashtable table = Filled();
            Iterator entries = table.entrySet().iterator();
            List<string> seen = new List<string>();
            while (entries.hasNext())
            {
                // next returns a plain object; Map_EntryJNIImpl gives it the Map.Entry methods.
                Map_EntryJNIImpl entry = new Map_EntryJNIImpl(entries.next());
                seen.Add(Text(entry.getKey()) + "=" + Text(entry.getValue()));
                if (Text(entry.getKey()) == "b")
                {
                    // setValue returns the old value and writes through to the table, which the
                    // get below checks.
                    Assert.Equal("2", Text(entry.setValue(S("22"))));
                }
            }
            Assert.Equal(new[] { "a=1", "b=2", "c=3" }, seen.OrderBy(s => s));
            Assert.Equal("22", Text(table.get(S("b"))));
            Assert.Equal(3, new MapJNIImpl(table).size());
            // The same Java table is viewed through Map and Dictionary wrappers; remove returns
            // the removed value 1, leaving keys b and c.
            Assert.Equal("1", Text(new DictionaryJNIImpl(table).remove(S("a"))));

            Enumeration keys = table.keys();
            List<string> left = new List<string>();
            while (keys.hasMoreElements())
            {
                left.Add(Text(keys.nextElement()));
            }
            Assert.Equal(new[] { "b", "c" }, left.OrderBy(s => s));

            // The static field is read by reflection, hence get(null), and the result is wrapped
            // as a Comparator, so Key and kEY compare equal.
            ComparatorJNIImpl ignoringCase = new ComparatorJNIImpl(
                java.lang.Class.forName(S("java.lang.String")).getField(S("CASE_INSENSITIVE_ORDER")).get(null));
            Assert.Equal(0, ignoringCase.compare(S("Key"), S("kEY")));
            Assert.True(new java.lang.ComparableJNIImpl(S("m")).compareTo(S("a")) > 0);
        }

        [Fact]
        public void ToArrayWithATypedArrayReturnsThatType()
        {
            Hashtable table = Filled();
            // The returned array's .NET type follows the Java array's component class: passing a
            // String[] gives JString[], while toArray() without an argument gives Object[] and so
            // JObject[].
            JObject[] keys = table.keySet().toArray(new JString[0]);
            Assert.IsType<JString[]>(keys);
            Assert.Equal(new[] { "a", "b", "c" }, keys.Select(Text).OrderBy(s => s));
            Assert.IsType<JString[]>(table.values().toArray(new JString[0]));
            Assert.IsType<JObject[]>(table.keySet().toArray());
        }

        [Fact]
        public void JavaRefusesNullKeysValuesAndReadingPastTheEnd()
        {
            Hashtable table = Filled();
            Assert.StartsWith("java.lang.NullPointerException", Assert.Throws<JavaException>(() => table.put(null, S("v"))).Message);
            Assert.StartsWith("java.lang.NullPointerException", Assert.Throws<JavaException>(() => table.put(S("k"), null)).Message);
            // Removing the first key leaves two, so after two more next calls the fourth call runs
            // past the end and throws, and the size is 2.
            Iterator keys = table.keySet().iterator();
            keys.next();
            keys.remove();
            keys.next();
            keys.next();
            Assert.StartsWith("java.util.NoSuchElementException", Assert.Throws<JavaException>(() => keys.next()).Message);
            Assert.Equal(2, table.size());
        }

        [Fact]
        public void LocaleNamesAndCodesComeFromJava()
        {
            Locale english = new Locale(S("en"));
            Locale canadianFrench = new Locale(S("fr"), S("CA"));
            Assert.Equal("French (Canada)", Text(canadianFrench.getDisplayName(english)));
            Assert.Equal("français (Canada)", Text(canadianFrench.getDisplayName(canadianFrench)));
            Assert.Equal("fra", Text(canadianFrench.getISO3Language()));
            Assert.Equal("CAN", Text(canadianFrench.getISO3Country()));
            // XX has no three-letter country code, so Java throws MissingResourceException.
            Assert.StartsWith("java.util.MissingResourceException",
                Assert.Throws<JavaException>(() => new Locale(S("en"), S("XX")).getISO3Country()).Message);
            Locale[] available = Locale.getAvailableLocales();
            Assert.Contains(available, l => l.equals(canadianFrench));
            Assert.Contains("CA", Locale.getISOCountries().Select(Text));
        }
    }

    /// <summary>
    /// DisableParallelization keeps this collection from running alongside other tests, since the
    /// whole JVM shares one default locale.
    /// </summary>
    [CollectionDefinition("default locale", DisableParallelization = true)]
    public class DefaultLocaleCollection
    {
    }

    [Collection("default locale")]
    public class DefaultLocaleTests
    {
        [Fact]
        public void SetDefaultChangesWhatJavaReportsAsDefault()
        {
            Locale before = Locale.getDefault();
            try
            {
                Locale.setDefault(new Locale(S("fr"), S("CA")));
                Assert.Equal("fr_CA", Text(Locale.getDefault()));
                // Without an argument getDisplayLanguage uses the default locale, so the name of
                // French comes out in French.
                Assert.Equal("français", Text(new Locale(S("fr")).getDisplayLanguage()));
            }
            finally
            {
                // Restores the old default even when an assertion fails, so later tests see the
                // original locale.
                Locale.setDefault(before);
            }
            Assert.True(Locale.getDefault().equals(before));
        }
    }
}
