/*
 * Saves objects through SerializationHelper while keeping a backup, loads them back through a
 * chain of fallbacks, and reads the version from a serialized assembly name. SaveWithBackup writes
 * a new file, keeps the old one under the backup extension, then swaps the new one in. LoadObject
 * tries the main file, then that backup, then a copy in the defaults directory.
 */
using System;
using System.Runtime.Serialization;
using System.Reflection;
using System.IO;
using System.Management;

internal class PersistenceHelper
{
    public static Version ParseAssemblyVersion(SerializationInfo Info)
    {
        string text1 = Info.AssemblyName;
        char[] c1 = new char[2];
        c1[0] = ',';
        c1[1] = '=';
        char[] textArray1 = c1;
        string[] textArray2 = text1.Split(textArray1);
        return new Version(textArray2[2]);
    }

    public static void SaveWithBackup(object obj, Type t, string sFilename, bool bRenameToXml, bool bRethrow)
    {
        try
        {
            string text1 = Path.ChangeExtension(sFilename, StringDecoder.Decode("ᓝᓖᓙ"));
            // The object goes to a temporary name first, so the live file stays untouched if
            // serialization throws; text1 is passed by ref, so the name used for the later move
            // may come back changed.
            SerializationHelper.EncryptObjectWithFlag(obj, t, CryptoMode.None, ref text1, bRenameToXml);
            string text2 = Path.Combine(AppPaths.DataDirectory, sFilename);
            string text3 = Path.Combine(AppPaths.DataDirectory, text1);
            string text4 = Path.ChangeExtension(text2, StringDecoder.Decode("ᓋᓊᓔ"));
            try
            {
                // Keeps the old file under the same backup extension that LoadObject falls back
                // to; a missing old file, as on a first save, is skipped.
                File.Copy(text2, text4, true);
            }
            catch (FileNotFoundException)
            {
            }
            File.Delete(text2);
            File.Move(text3, text2);
        }
        catch (Exception exception1)
        {
            Logger.LogError(string.Format(StringDecoder.Decode("ᒼᓊᓏᓎᒼᓎᓛᓒᓊᓕᓒᓣᓎᒑᓤᒙᓦᒒᒉᓏᓊᓒᓕᓎᓍᒣᒉᓤᒚᓦ"), sFilename, exception1.Message));
            if (bRethrow)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Returns null when the main file, its backup and the defaults copy all fail; each failure
    /// only logs a warning and moves on to the next source.
    /// </summary>
    public static object LoadObject(Type t, string sFilename)
    {
        object obj1 = null;
        try
        {
            obj1 = SerializationHelper.DecryptObjectWithFlag(t, CryptoMode.None, sFilename, SerializationHelper.DecryptByDefault());
        }
        catch (Exception exception1)
        {
            Logger.LogWarning(StringDecoder.Decode("ᒼᓊᓏᓎᒭᓎᓜᓎᓛᒣᒉ") + exception1.Message);
        }
        if (obj1 != null)
        {
            return obj1;
        }
        try
        {
            string text1 = Path.ChangeExtension(sFilename, StringDecoder.Decode("ᓋᓊᓔ"));
            obj1 = SerializationHelper.DecryptObjectWithFlag(t, CryptoMode.None, text1, SerializationHelper.DecryptByDefault());
        }
        catch (Exception exception2)
        {
            Logger.LogWarning(StringDecoder.Decode("ᒼᓊᓏᓎᒭᓎᓜᓎᓛᒑᓋᓊᓔᒒᒣᒉ") + exception2.Message);
        }
        if (obj1 != null)
        {
            return obj1;
        }
        try
        {
            obj1 = SerializationHelper.DecryptObject(t, CryptoMode.Construct, AppPaths.DefaultsDirectory + sFilename);
        }
        catch (Exception exception3)
        {
            Logger.LogWarning(StringDecoder.Decode("ᒼᓊᓏᓎᒭᓎᓜᓎᓛᒑᒿᒜᒒᒣᒉ") + exception3.Message);
        }
        return obj1;
    }

    private PersistenceHelper()
    {
    }
}
