/*
 * Wraps the JVM's java.lang.String class in a C# proxy that forwards every operation to the JVM
 * through the Caffeine.Jni bindings. The static constructor resolves the class and each
 * constructor and method once, by name and JNI descriptor, and stores the handles in static fields
 * that all instances share. Each instance method calls its cached handle with `this` as the
 * receiver, and static methods pass null instead. Object results are wrapped in new String proxies
 * (or a CharSequenceJNIImpl), and array results are unpacked through JByteArray, JCharArray or
 * JObjectArray and their Elements property.
 */
using System;
using Caffeine.Jni;

namespace java.lang {

  /// <summary>
  /// The class takes its JVM identity from the base Object, and the interfaces it declares
  /// (Serializable, Comparable, CharSequence) mirror the Java type it stands for.
  /// </summary>
  public sealed class String : Object, java.io.Serializable, Comparable, CharSequence {

    /// <summary>
    /// Handle to the JVM class, looked up first in the static constructor because every constructor
    /// and method lookup below goes through it; the JClass property exposes it.
    /// </summary>
    private static readonly JClass clazz;

    /// <summary>
    /// Constructor handles are numbered in the order the static constructor resolves them, not by
    /// parameter count. For example, ctor9 is the ([C)V char-array constructor, which both the C#
    /// string overload and the char[] overload use.
    /// </summary>
    private static readonly JConstructor ctor0;

    private static readonly JConstructor ctor1;

    private static readonly JConstructor ctor2;

    private static readonly JConstructor ctor3;

    private static readonly JConstructor ctor4;

    private static readonly JConstructor ctor5;

    private static readonly JConstructor ctor6;

    private static readonly JConstructor ctor7;

    private static readonly JConstructor ctor8;

    private static readonly JConstructor ctor9;

    private static readonly JConstructor ctor10;

    /// <summary>
    /// The suffix on each method handle is a running index across all methods, so overloads with
    /// the same name differ only in the descriptor they were resolved with. For example,
    /// compareTo_mid0 takes a String and compareTo_mid1 takes an Object.
    /// </summary>
    private static readonly JMethod compareTo_mid0;

    private static readonly JMethod compareTo_mid1;

    private static readonly JMethod charAt_mid2;

    private static readonly JMethod compareToIgnoreCase_mid3;

    private static readonly JMethod concat_mid4;

    private static readonly JMethod contentEquals_mid5;

    private static readonly JMethod copyValueOf_mid6;

    private static readonly JMethod copyValueOf_mid7;

    private static readonly JMethod endsWith_mid8;

    private static readonly JMethod equalsIgnoreCase_mid9;

    private static readonly JMethod getBytes_mid10;

    private static readonly JMethod getBytes_mid11;

    private static readonly JMethod getBytes_mid12;

    private static readonly JMethod getChars_mid13;

    private static readonly JMethod indexOf_mid14;

    private static readonly JMethod indexOf_mid15;

    private static readonly JMethod indexOf_mid16;

    private static readonly JMethod indexOf_mid17;

    private static readonly JMethod intern_mid18;

    private static readonly JMethod lastIndexOf_mid19;

    private static readonly JMethod lastIndexOf_mid20;

    private static readonly JMethod lastIndexOf_mid21;

    private static readonly JMethod lastIndexOf_mid22;

    private static readonly JMethod length_mid23;

    private static readonly JMethod matches_mid24;

    private static readonly JMethod regionMatches_mid25;

    private static readonly JMethod regionMatches_mid26;

    private static readonly JMethod replace_mid27;

    private static readonly JMethod replaceAll_mid28;

    private static readonly JMethod replaceFirst_mid29;

    private static readonly JMethod split_mid30;

    private static readonly JMethod split_mid31;

    private static readonly JMethod startsWith_mid32;

    private static readonly JMethod startsWith_mid33;

    private static readonly JMethod subSequence_mid34;

    private static readonly JMethod substring_mid35;

    private static readonly JMethod substring_mid36;

    private static readonly JMethod toCharArray_mid37;

    private static readonly JMethod toLowerCase_mid38;

    private static readonly JMethod toLowerCase_mid39;

    private static readonly JMethod toUpperCase_mid40;

    private static readonly JMethod toUpperCase_mid41;

    private static readonly JMethod trim_mid42;

    private static readonly JMethod valueOf_mid43;

    private static readonly JMethod valueOf_mid44;

    private static readonly JMethod valueOf_mid45;

    private static readonly JMethod valueOf_mid46;

    private static readonly JMethod valueOf_mid47;

    private static readonly JMethod valueOf_mid48;

    private static readonly JMethod valueOf_mid49;

    private static readonly JMethod valueOf_mid50;

    private static readonly JMethod valueOf_mid51;

    private static readonly JMethod hashCode_mid52;

    private static readonly JMethod equals_mid53;

    private static readonly JMethod toString_mid54;

    /// <summary>
    /// Runs once, before the type is first used, so every field is populated before any instance or
    /// static member can call through it; clazz must be assigned before the lookups that depend on
    /// it.
    /// </summary>
    static String() {
      clazz = JClass.ForName("java/lang/String");
      ctor0 = clazz.GetConstructor("()V");
      ctor1 = clazz.GetConstructor("([BLjava/lang/String;)V");
      ctor2 = clazz.GetConstructor("([CII)V");
      ctor3 = clazz.GetConstructor("([B)V");
      ctor4 = clazz.GetConstructor("(Ljava/lang/StringBuffer;)V");
      ctor5 = clazz.GetConstructor("([BI)V");
      ctor6 = clazz.GetConstructor("([BII)V");
      ctor7 = clazz.GetConstructor("(Ljava/lang/String;)V");
      ctor8 = clazz.GetConstructor("([BIILjava/lang/String;)V");
      ctor9 = clazz.GetConstructor("([C)V");
      ctor10 = clazz.GetConstructor("([BIII)V");
      compareTo_mid0 = clazz.GetMethod("compareTo", "(Ljava/lang/String;)I");
      compareTo_mid1 = clazz.GetMethod("compareTo", "(Ljava/lang/Object;)I");
      charAt_mid2 = clazz.GetMethod("charAt", "(I)C");
      compareToIgnoreCase_mid3 = clazz.GetMethod("compareToIgnoreCase", "(Ljava/lang/String;)I");
      concat_mid4 = clazz.GetMethod("concat", "(Ljava/lang/String;)Ljava/lang/String;");
      contentEquals_mid5 = clazz.GetMethod("contentEquals", "(Ljava/lang/StringBuffer;)Z");
      // Static Java methods are resolved with GetStaticMethod, and their wrappers below pass null
      // as the receiver.
      copyValueOf_mid6 = clazz.GetStaticMethod("copyValueOf", "([CII)Ljava/lang/String;");
      copyValueOf_mid7 = clazz.GetStaticMethod("copyValueOf", "([C)Ljava/lang/String;");
      endsWith_mid8 = clazz.GetMethod("endsWith", "(Ljava/lang/String;)Z");
      equalsIgnoreCase_mid9 = clazz.GetMethod("equalsIgnoreCase", "(Ljava/lang/String;)Z");
      getBytes_mid10 = clazz.GetMethod("getBytes", "(II[BI)V");
      getBytes_mid11 = clazz.GetMethod("getBytes", "()[B");
      getBytes_mid12 = clazz.GetMethod("getBytes", "(Ljava/lang/String;)[B");
      getChars_mid13 = clazz.GetMethod("getChars", "(II[CI)V");
      indexOf_mid14 = clazz.GetMethod("indexOf", "(II)I");
      indexOf_mid15 = clazz.GetMethod("indexOf", "(Ljava/lang/String;)I");
      indexOf_mid16 = clazz.GetMethod("indexOf", "(Ljava/lang/String;I)I");
      indexOf_mid17 = clazz.GetMethod("indexOf", "(I)I");
      intern_mid18 = clazz.GetMethod("intern", "()Ljava/lang/String;");
      lastIndexOf_mid19 = clazz.GetMethod("lastIndexOf", "(I)I");
      lastIndexOf_mid20 = clazz.GetMethod("lastIndexOf", "(Ljava/lang/String;I)I");
      lastIndexOf_mid21 = clazz.GetMethod("lastIndexOf", "(II)I");
      lastIndexOf_mid22 = clazz.GetMethod("lastIndexOf", "(Ljava/lang/String;)I");
      length_mid23 = clazz.GetMethod("length", "()I");
      matches_mid24 = clazz.GetMethod("matches", "(Ljava/lang/String;)Z");
      regionMatches_mid25 = clazz.GetMethod("regionMatches", "(ZILjava/lang/String;II)Z");
      regionMatches_mid26 = clazz.GetMethod("regionMatches", "(ILjava/lang/String;II)Z");
      replace_mid27 = clazz.GetMethod("replace", "(CC)Ljava/lang/String;");
      replaceAll_mid28 = clazz.GetMethod("replaceAll", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
      replaceFirst_mid29 = clazz.GetMethod("replaceFirst", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
      split_mid30 = clazz.GetMethod("split", "(Ljava/lang/String;)[Ljava/lang/String;");
      split_mid31 = clazz.GetMethod("split", "(Ljava/lang/String;I)[Ljava/lang/String;");
      startsWith_mid32 = clazz.GetMethod("startsWith", "(Ljava/lang/String;I)Z");
      startsWith_mid33 = clazz.GetMethod("startsWith", "(Ljava/lang/String;)Z");
      subSequence_mid34 = clazz.GetMethod("subSequence", "(II)Ljava/lang/CharSequence;");
      substring_mid35 = clazz.GetMethod("substring", "(II)Ljava/lang/String;");
      substring_mid36 = clazz.GetMethod("substring", "(I)Ljava/lang/String;");
      toCharArray_mid37 = clazz.GetMethod("toCharArray", "()[C");
      toLowerCase_mid38 = clazz.GetMethod("toLowerCase", "()Ljava/lang/String;");
      toLowerCase_mid39 = clazz.GetMethod("toLowerCase", "(Ljava/util/Locale;)Ljava/lang/String;");
      toUpperCase_mid40 = clazz.GetMethod("toUpperCase", "(Ljava/util/Locale;)Ljava/lang/String;");
      toUpperCase_mid41 = clazz.GetMethod("toUpperCase", "()Ljava/lang/String;");
      trim_mid42 = clazz.GetMethod("trim", "()Ljava/lang/String;");
      valueOf_mid43 = clazz.GetStaticMethod("valueOf", "([C)Ljava/lang/String;");
      valueOf_mid44 = clazz.GetStaticMethod("valueOf", "(C)Ljava/lang/String;");
      valueOf_mid45 = clazz.GetStaticMethod("valueOf", "(I)Ljava/lang/String;");
      valueOf_mid46 = clazz.GetStaticMethod("valueOf", "(F)Ljava/lang/String;");
      valueOf_mid47 = clazz.GetStaticMethod("valueOf", "([CII)Ljava/lang/String;");
      valueOf_mid48 = clazz.GetStaticMethod("valueOf", "(J)Ljava/lang/String;");
      valueOf_mid49 = clazz.GetStaticMethod("valueOf", "(D)Ljava/lang/String;");
      valueOf_mid50 = clazz.GetStaticMethod("valueOf", "(Z)Ljava/lang/String;");
      valueOf_mid51 = clazz.GetStaticMethod("valueOf", "(Ljava/lang/Object;)Ljava/lang/String;");
      hashCode_mid52 = clazz.GetMethod("hashCode", "()I");
      equals_mid53 = clazz.GetMethod("equals", "(Ljava/lang/Object;)Z");
      toString_mid54 = clazz.GetMethod("toString", "()Ljava/lang/String;");
    }

    /// <summary>
    /// The C# string is turned into a char array and sent to the ([C)V constructor, so "hi" arrives
    /// as the two chars 'h','i'. A null argument fails in C# on ToCharArray before any JVM call is
    /// made.
    /// </summary>
    public String(string arg0) : base(ctor9, arg0.ToCharArray()) {
    }

    public String() : base(ctor0) {
    }

    /// <summary>
    /// The second argument is a charset name given as a JVM String proxy, matching the descriptor
    /// ([BLjava/lang/String;)V.
    /// </summary>
    public String(byte[] arg0, String arg1) : base(ctor1, arg0, arg1) {
    }

    /// <summary>
    /// Arguments are passed in descriptor order ([CII)V: the char array, an offset and a count.
    /// </summary>
    public String(char[] arg0, int arg1, int arg2) : base(ctor2, arg0, arg1, arg2) {
    }

    public String(byte[] arg0) : base(ctor3, arg0) {
    }

    public String(StringBuffer arg0) : base(ctor4, arg0) {
    }

    public String(byte[] arg0, int arg1) : base(ctor5, arg0, arg1) {
    }

    public String(byte[] arg0, int arg1, int arg2) : base(ctor6, arg0, arg1, arg2) {
    }

    public String(String arg0) : base(ctor7, arg0) {
    }

    /// <summary>
    /// Byte array, offset, length and charset name, in the order of the descriptor
    /// ([BIILjava/lang/String;)V.
    /// </summary>
    public String(byte[] arg0, int arg1, int arg2, String arg3) : base(ctor8, arg0, arg1, arg2, arg3) {
    }

    public String(char[] arg0) : base(ctor9, arg0) {
    }

    /// <summary>
    /// The arguments pass through unchanged to the ([BIII)V constructor in the order given.
    /// </summary>
    public String(byte[] arg0, int arg1, int arg2, int arg3) : base(ctor10, arg0, arg1, arg2, arg3) {
    }

    /// <summary>
    /// Lets a caller supply any constructor handle and argument list; both go straight to the base
    /// constructor.
    /// </summary>
    protected String(JConstructor ctr, params object[] args) : base(ctr, args) {
    }

    /// <summary>
    /// Wraps a JVM object that already exists; every method below that returns a String builds its
    /// result through this overload.
    /// </summary>
    public String(JObject other) : base(other) {
    }

    public static JClass JClass {
      get { return clazz; }
    }
    
    /// <summary>
    /// The C# overload picked at compile time decides which JVM overload runs: a String argument
    /// uses the String descriptor, and an Object argument uses the Object one.
    /// </summary>
    public int compareTo(String arg0) {
      return compareTo_mid0.CallInt(this, arg0);
    }

    public int compareTo(Object arg0) {
      return compareTo_mid1.CallInt(this, arg0);
    }

    /// <summary>
    /// CallChar returns the JVM's 16-bit char, which maps directly to a C# char (both are UTF-16
    /// code units).
    /// </summary>
    public char charAt(int arg0) {
      return charAt_mid2.CallChar(this, arg0);
    }

    public int compareToIgnoreCase(String arg0) {
      return compareToIgnoreCase_mid3.CallInt(this, arg0);
    }

    public String concat(String arg0) {
      // The JVM returns a new string object, which is wrapped in a fresh proxy; the receiver is
      // left as it was.
      return new String(concat_mid4.CallObject(this, arg0));
    }

    public bool contentEquals(StringBuffer arg0) {
      return contentEquals_mid5.CallBoolean(this, arg0);
    }

    public static String copyValueOf(char[] arg0, int arg1, int arg2) {
      // A static call, so the receiver is null; the array, offset and count follow descriptor
      // order.
      return new String(copyValueOf_mid6.CallObject(null, arg0, arg1, arg2));
    }

    public static String copyValueOf(char[] arg0) {
      return new String(copyValueOf_mid7.CallObject(null, arg0));
    }

    public bool endsWith(String arg0) {
      return endsWith_mid8.CallBoolean(this, arg0);
    }

    public bool equalsIgnoreCase(String arg0) {
      return equalsIgnoreCase_mid9.CallBoolean(this, arg0);
    }

    /// <summary>
    /// The descriptor returns void, so nothing comes back through the return value; the four
    /// arguments are forwarded in order.
    /// </summary>
    public void getBytes(int arg0, int arg1, byte[] arg2, int arg3) {
      getBytes_mid10.CallVoid(this, arg0, arg1, arg2, arg3);
    }

    public byte[] getBytes() {
      // The returned JVM byte array is wrapped in JByteArray, and its Elements are cast to byte[]
      // for the caller.
      return (byte[])new JByteArray(getBytes_mid11.CallObject(this)).Elements;
    }

    public byte[] getBytes(String arg0) {
      return (byte[])new JByteArray(getBytes_mid12.CallObject(this, arg0)).Elements;
    }

    public void getChars(int arg0, int arg1, char[] arg2, int arg3) {
      getChars_mid13.CallVoid(this, arg0, arg1, arg2, arg3);
    }

    /// <summary>
    /// The first int is a character value and the second is the index where the search starts. For
    /// example, "banana".indexOf('a', 2) skips index 1 and returns 3, and a miss returns -1.
    /// </summary>
    public int indexOf(int arg0, int arg1) {
      return indexOf_mid14.CallInt(this, arg0, arg1);
    }

    public int indexOf(String arg0) {
      return indexOf_mid15.CallInt(this, arg0);
    }

    public int indexOf(String arg0, int arg1) {
      return indexOf_mid16.CallInt(this, arg0, arg1);
    }

    public int indexOf(int arg0) {
      return indexOf_mid17.CallInt(this, arg0);
    }

    public String intern() {
      return new String(intern_mid18.CallObject(this));
    }

    public int lastIndexOf(int arg0) {
      return lastIndexOf_mid19.CallInt(this, arg0);
    }

    /// <summary>
    /// Searches backward from arg1. For "banana", the matches of "an" are at 1 and 3, so
    /// lastIndexOf("an", 2) returns 1.
    /// </summary>
    public int lastIndexOf(String arg0, int arg1) {
      return lastIndexOf_mid20.CallInt(this, arg0, arg1);
    }

    public int lastIndexOf(int arg0, int arg1) {
      return lastIndexOf_mid21.CallInt(this, arg0, arg1);
    }

    public int lastIndexOf(String arg0) {
      return lastIndexOf_mid22.CallInt(this, arg0);
    }

    public int length() {
      return length_mid23.CallInt(this);
    }

    public bool matches(String arg0) {
      return matches_mid24.CallBoolean(this, arg0);
    }

    /// <summary>
    /// The leading bool is the ignore-case flag (Z in the descriptor), and the remaining arguments
    /// mirror the overload below.
    /// </summary>
    public bool regionMatches(bool arg0, int arg1, String arg2, int arg3, int arg4) {
      return regionMatches_mid25.CallBoolean(this, arg0, arg1, arg2, arg3, arg4);
    }

    public bool regionMatches(int arg0, String arg1, int arg2, int arg3) {
      return regionMatches_mid26.CallBoolean(this, arg0, arg1, arg2, arg3);
    }

    /// <summary>
    /// Replaces every occurrence of one char with another; the result is a new proxy.
    /// </summary>
    public String replace(char arg0, char arg1) {
      return new String(replace_mid27.CallObject(this, arg0, arg1));
    }

    /// <summary>
    /// The first argument is a regular expression evaluated by the JVM, not by .NET's Regex.
    /// </summary>
    public String replaceAll(String arg0, String arg1) {
      return new String(replaceAll_mid28.CallObject(this, arg0, arg1));
    }

    public String replaceFirst(String arg0, String arg1) {
      return new String(replaceFirst_mid29.CallObject(this, arg0, arg1));
    }

    public String[] split(String arg0) {
      // The JVM returns an object array, which is wrapped in JObjectArray, and its Elements are
      // cast to String[].
      return (String[])new JObjectArray(split_mid30.CallObject(this, arg0)).Elements;
    }

    public String[] split(String arg0, int arg1) {
      return (String[])new JObjectArray(split_mid31.CallObject(this, arg0, arg1)).Elements;
    }

    public bool startsWith(String arg0, int arg1) {
      return startsWith_mid32.CallBoolean(this, arg0, arg1);
    }

    public bool startsWith(String arg0) {
      return startsWith_mid33.CallBoolean(this, arg0);
    }

    public CharSequence subSequence(int arg0, int arg1) {
      // The descriptor declares a CharSequence return, so the result is wrapped in
      // CharSequenceJNIImpl rather than String.
      return new CharSequenceJNIImpl(subSequence_mid34.CallObject(this, arg0, arg1));
    }

    /// <summary>
    /// Begin index inclusive, end index exclusive: "banana".substring(1, 3) yields "an".
    /// </summary>
    public String substring(int arg0, int arg1) {
      return new String(substring_mid35.CallObject(this, arg0, arg1));
    }

    public String substring(int arg0) {
      return new String(substring_mid36.CallObject(this, arg0));
    }

    public char[] toCharArray() {
      // The JVM char array is unpacked through JCharArray and cast to char[].
      return (char[])new JCharArray(toCharArray_mid37.CallObject(this)).Elements;
    }

    public String toLowerCase() {
      return new String(toLowerCase_mid38.CallObject(this));
    }

    public String toLowerCase(java.util.Locale arg0) {
      return new String(toLowerCase_mid39.CallObject(this, arg0));
    }

    public String toUpperCase(java.util.Locale arg0) {
      return new String(toUpperCase_mid40.CallObject(this, arg0));
    }

    public String toUpperCase() {
      return new String(toUpperCase_mid41.CallObject(this));
    }

    public String trim() {
      return new String(trim_mid42.CallObject(this));
    }

    public static String valueOf(char[] arg0) {
      return new String(valueOf_mid43.CallObject(null, arg0));
    }

    /// <summary>
    /// Each primitive overload maps to its descriptor letter: char to C, int to I, float to F, long
    /// to J, double to D and bool to Z.
    /// </summary>
    public static String valueOf(char arg0) {
      return new String(valueOf_mid44.CallObject(null, arg0));
    }

    public static String valueOf(int arg0) {
      return new String(valueOf_mid45.CallObject(null, arg0));
    }

    public static String valueOf(float arg0) {
      return new String(valueOf_mid46.CallObject(null, arg0));
    }

    public static String valueOf(char[] arg0, int arg1, int arg2) {
      return new String(valueOf_mid47.CallObject(null, arg0, arg1, arg2));
    }
    
    public static String valueOf(long arg0) {
      return new String(valueOf_mid48.CallObject(null, arg0));
    }

    public static String valueOf(double arg0) {
      return new String(valueOf_mid49.CallObject(null, arg0));
    }

    public static String valueOf(bool arg0) {
      return new String(valueOf_mid50.CallObject(null, arg0));
    }

    /// <summary>
    /// Takes a JVM Object proxy, so the textual form comes from that object's Java-side behaviour.
    /// </summary>
    public static String valueOf(Object arg0) {
      return new String(valueOf_mid51.CallObject(null, arg0));
    }

    /// <summary>
    /// Hashing and equality are forwarded to the JVM, so two distinct proxies with equal Java
    /// contents compare equal here.
    /// </summary>
    public override int hashCode() {
      return hashCode_mid52.CallInt(this);
    }

    public override bool equals(Object arg0) {
      return equals_mid53.CallBoolean(this, arg0);
    }

    /// <summary>
    /// Even toString crosses into the JVM and wraps whatever it returns in a new proxy, rather than
    /// returning this.
    /// </summary>
    public override String toString() {
      return new String(toString_mid54.CallObject(this));
    }
  }
}
