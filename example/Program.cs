// Creates Java objects through the wrappers and prints what Java returned.
// Run: DOTNET_EnableAlternateStackCheck=1 dotnet run --project example
using System;
using Caffeine.Jni;
using JString = java.lang.String;

static class Program
{
    /// <summary>
    /// Copies the Java string's chars into a new .NET string, so the text no longer depends on the
    /// Java object.
    /// </summary>
    static string Text(JString s)
    {
        return new string(s.toCharArray());
    }

    static void Main()
    {
        JString hello = new JString("Hello from .NET");
        Console.WriteLine("String:       " + Text(hello) + " -> " + Text(hello.toUpperCase()));

        java.util.Hashtable table = new java.util.Hashtable();
        table.put(new JString("one"), new JString("1"));
        table.put(new JString("two"), new JString("2"));
        // There are two entries, so size prints 2; the order of entries inside toString depends on
        // Java hashing.
        Console.WriteLine("Hashtable:    size " + table.size() + ", " + Text(table.toString()));

        java.util.Locale locale = new java.util.Locale(new JString("fr"), new JString("CA"));
        Console.WriteLine("Locale:       " + Text(locale.getDisplayName(new java.util.Locale(new JString("en")))));

        try
        {
            // The string has 15 chars, so index 99 makes Java throw, and the wrapper rethrows that
            // as a JavaException whose Message is the Java toString.
            hello.substring(99);
        }
        catch (JavaException e)
        {
            Console.WriteLine("Java threw:   " + e.Message);
        }
    }
}
