/*
 * Wraps java.util.Locale: the three string constructors create a new Java locale from language and
 * country, language alone, or language, country and variant, while the JObject constructor wraps
 * an existing reference. Instance methods forward to handles resolved once from java/util/Locale;
 * static ones pass null as the target, and getDefault and setDefault share the JVM-wide default.
 * Overloads of getDisplayCountry, getDisplayLanguage, getDisplayName and getDisplayVariant differ
 * only in whether the caller names the locale the text is rendered in.
 */
using Caffeine.Jni;

namespace java.util {
  public sealed class Locale : java.lang.Object, java.lang.Cloneable,
      java.io.Serializable {
    static Locale() {}
    
    /// <summary>
    /// Java lowercases the language and uppercases the country, so ("EN", "us") yields en_US.
    /// </summary>
    public Locale(global::java.lang.String arg0, global::java.lang.String arg1) : base(ctor0, new object[] {arg0, arg1}) {}
    public Locale(global::java.lang.String arg0) : base(ctor1, new object[] {arg0}) {}
    public Locale(global::java.lang.String arg0, global::java.lang.String arg1, global::java.lang.String arg2) : base(ctor2, new object[] {arg0, arg1, arg2}) {}
    protected Locale(JConstructor ctr, params object[] args) : base(ctr, args) {}
    public Locale(JObject other) : base(other) {}

    private static readonly JClass clazz = JClass.ForName("java/util/Locale");
    public static JClass JClass {
      get { return clazz; }
    }

    private static readonly JConstructor ctor0 =
        clazz.GetConstructor("(Ljava/lang/String;Ljava/lang/String;)V");

    private static readonly JConstructor ctor1 =
        clazz.GetConstructor("(Ljava/lang/String;)V");

    private static readonly JConstructor ctor2 =
        clazz.GetConstructor("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");

    private static readonly JMethod clone_mid0 = clazz.GetMethod("clone",
        "()Ljava/lang/Object;");
    /// <summary>
    /// The Java clone comes back as a plain java.lang.Object wrapper rather than as a Locale.
    /// </summary>
    public java.lang.Object clone() {
      return new java.lang.Object(clone_mid0.CallObject(this, new object[] {}));
    }
    /// <summary>
    /// Static methods are resolved with GetStaticMethod instead of GetMethod and called with a null
    /// target.
    /// </summary>
    private static readonly JMethod getDefault_mid1 = clazz.GetStaticMethod(
        "getDefault", "()Ljava/util/Locale;");
    public static global::java.util.Locale getDefault() {
      // The result goes through the JObject constructor, so no new Java Locale is created.
      return new Locale(getDefault_mid1.CallObject(null, new object[] {}));
    }
    private static readonly JMethod getLanguage_mid2 = clazz.GetMethod(
        "getLanguage", "()Ljava/lang/String;");
    /// <summary>
    /// Language, country and variant getters return the normalized codes stored by the Java
    /// constructor, for example en and US, not display names.
    /// </summary>
    public java.lang.String getLanguage() {
      return new java.lang.String(getLanguage_mid2.CallObject(this, new object[] {}));
    }
    private static readonly JMethod getAvailableLocales_mid3 =
        clazz.GetStaticMethod("getAvailableLocales",
        "()[Ljava/util/Locale;");
    public static global::java.util.Locale[] getAvailableLocales() {
      // The returned Java array reference is wrapped in JObjectArray and its Elements cast to a
      // Locale array.
      return (global::java.util.Locale[])new JObjectArray(getAvailableLocales_mid3.CallObject(null,
          new object[] {})).Elements;
    }
    private static readonly JMethod getCountry_mid4 = clazz.GetMethod(
        "getCountry", "()Ljava/lang/String;");
    public java.lang.String getCountry() {
      return new java.lang.String(getCountry_mid4.CallObject(this, new object[] {}));
    }
    private static readonly JMethod getDisplayCountry_mid5 = clazz.GetMethod(
        "getDisplayCountry", "()Ljava/lang/String;");
    public java.lang.String getDisplayCountry() {
      return new java.lang.String(getDisplayCountry_mid5.CallObject(this, new object[] {}));
    }
    private static readonly JMethod getDisplayCountry_mid6 =
        clazz.GetMethod("getDisplayCountry",
        "(Ljava/util/Locale;)Ljava/lang/String;");
    /// <summary>
    /// arg0 is the locale the country name is rendered in; the parameterless overload uses the JVM
    /// default display locale instead.
    /// </summary>
    public java.lang.String getDisplayCountry(global::java.util.Locale arg0) {
      return new java.lang.String(getDisplayCountry_mid6.CallObject(this,
          new object[] {arg0}));
    }
    private static readonly JMethod getDisplayLanguage_mid7 =
        clazz.GetMethod("getDisplayLanguage",
        "(Ljava/util/Locale;)Ljava/lang/String;");
    public java.lang.String getDisplayLanguage(global::java.util.Locale arg0) {
      return new java.lang.String(getDisplayLanguage_mid7.CallObject(this,
          new object[] {arg0}));
    }
    private static readonly JMethod getDisplayLanguage_mid8 =
        clazz.GetMethod("getDisplayLanguage",
        "()Ljava/lang/String;");
    public java.lang.String getDisplayLanguage() {
      return new java.lang.String(getDisplayLanguage_mid8.CallObject(this,
          new object[] {}));
    }
    private static readonly JMethod getDisplayName_mid9 = clazz.GetMethod(
        "getDisplayName", "(Ljava/util/Locale;)Ljava/lang/String;");
    public java.lang.String getDisplayName(global::java.util.Locale arg0) {
      return new java.lang.String(getDisplayName_mid9.CallObject(this,
          new object[] {arg0}));
    }
    private static readonly JMethod getDisplayName_mid10 =
        clazz.GetMethod("getDisplayName", "()Ljava/lang/String;");
    /// <summary>
    /// Joins the language, country and variant names into one string, rendered for the default
    /// display locale.
    /// </summary>
    public java.lang.String getDisplayName() {
      return new java.lang.String(getDisplayName_mid10.CallObject(this,
          new object[] {}));
    }
    private static readonly JMethod getDisplayVariant_mid11 =
        clazz.GetMethod("getDisplayVariant",
        "()Ljava/lang/String;");
    public java.lang.String getDisplayVariant() {
      return new java.lang.String(getDisplayVariant_mid11.CallObject(this,
          new object[] {}));
    }
    private static readonly JMethod getDisplayVariant_mid12 =
        clazz.GetMethod("getDisplayVariant",
        "(Ljava/util/Locale;)Ljava/lang/String;");
    public java.lang.String getDisplayVariant(global::java.util.Locale arg0) {
      return new java.lang.String(getDisplayVariant_mid12.CallObject(this,
          new object[] {arg0}));
    }
    private static readonly JMethod getISO3Country_mid13 =
        clazz.GetMethod("getISO3Country",
        "()Ljava/lang/String;");
    /// <summary>
    /// Java throws MissingResourceException when the country has no three-letter ISO code.
    /// </summary>
    public java.lang.String getISO3Country() {
      return new java.lang.String(getISO3Country_mid13.CallObject(this,
          new object[] {}));
    }
    private static readonly JMethod getISO3Language_mid14 =
        clazz.GetMethod("getISO3Language",
        "()Ljava/lang/String;");
    /// <summary>
    /// Same as getISO3Country but for the language code, with the same MissingResourceException
    /// case.
    /// </summary>
    public java.lang.String getISO3Language() {
      return new java.lang.String(getISO3Language_mid14.CallObject(this,
          new object[] {}));
    }
    private static readonly JMethod getISOCountries_mid15 =
        clazz.GetStaticMethod("getISOCountries",
        "()[Ljava/lang/String;");
    public static java.lang.String[] getISOCountries() {
      // The ISO lists come back as Java String arrays wrapped through JObjectArray; both country
      // and language entries are two-letter codes.
      return (java.lang.String[])new JObjectArray(getISOCountries_mid15.CallObject(null,
          new object[] {})).Elements;
    }
    private static readonly JMethod getISOLanguages_mid16 =
        clazz.GetStaticMethod("getISOLanguages",
        "()[Ljava/lang/String;");
    public static java.lang.String[] getISOLanguages() {
      return (java.lang.String[])new JObjectArray(getISOLanguages_mid16.CallObject(null,
          new object[] {})).Elements;
    }
    private static readonly JMethod getVariant_mid17 = clazz.GetMethod(
        "getVariant", "()Ljava/lang/String;");
    public java.lang.String getVariant() {
      return new java.lang.String(getVariant_mid17.CallObject(this, new object[] {}));
    }
    private static readonly JMethod setDefault_mid18 = clazz.GetStaticMethod(
        "setDefault", "(Ljava/util/Locale;)V");
    public static void setDefault(global::java.util.Locale arg0) {
      // Changes the default for the whole JVM, affecting later getDefault calls and every
      // no-argument display method, not just this wrapper.
      setDefault_mid18.CallVoid(null, new object[] {arg0});
    }
    private static readonly JMethod hashCode_mid19 = clazz.GetMethod(
        "hashCode", "()I");
    public override int hashCode() {
      // Consistent with equals, so equal locales produce the same hash.
      return hashCode_mid19.CallInt(this, new object[] {});
    }
    private static readonly JMethod equals_mid20 = clazz.GetMethod("equals",
        "(Ljava/lang/Object;)Z");
    /// <summary>
    /// Java locales are equal when language, country, variant and any extensions all match.
    /// </summary>
    public override bool equals(java.lang.Object arg0) {
      return equals_mid20.CallBoolean(this, new object[] {arg0});
    }
    private static readonly JMethod toString_mid21 = clazz.GetMethod(
        "toString", "()Ljava/lang/String;");
    /// <summary>
    /// Joins the codes with underscores, such as en_US, or en_US_POSIX when a variant is present.
    /// </summary>
    public sealed override java.lang.String toString() {
      return new java.lang.String(toString_mid21.CallObject(this, new object[] {
          }));
    }
  }
}
