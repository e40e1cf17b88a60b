using System;
using ZalvoTra;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

// How an object is stored. The callers name the same choice under several enum names.
// Compressed, Base64 and Strong give a string in memory; the others a file (a bare name lives in AppPaths.DataDirectory).
internal enum EncryptionKind { None, Compressed, Strong, Base64 }
internal enum StorageFormat { Default, Legacy }
internal enum CryptoMode { None, Construct }
internal enum XmlOption { none }
internal enum StorageLocation { Local, Managed }
internal enum CipherKind { Data }
internal enum DataType { kLocal, kResource }

// Saves and loads the program's objects as XML (files, or strings: compressed, base64 or encrypted).
internal static class SerializationHelper
{
    internal static bool EncryptByDefault() { return false; }
    internal static bool DecryptByDefault() { return false; }

    static string FilePath(string name) { return Path.IsPathRooted(name) ? name : Path.Combine(AppPaths.DataDirectory, name); }
    static bool InMemory(object mode) { return mode is EncryptionKind && (EncryptionKind)mode != EncryptionKind.None; }

    static byte[] ToXml(object o, Type t)
    {
        MemoryStream ms = new MemoryStream();
        new XmlSerializer(t).Serialize(ms, o);
        return ms.ToArray();
    }
    static object FromXml(Type t, byte[] xml) { return new XmlSerializer(t).Deserialize(new MemoryStream(xml)); }

    internal static void EncryptObject(object o, Type t, object mode, ref string target) { EncryptObject(o, t, mode, ref target, "", ""); }
    internal static void EncryptObjectWithFlag(object o, Type t, object mode, ref string target, bool flag) { EncryptObject(o, t, mode, ref target, "", ""); }
    internal static object DecryptObject(Type t, object mode, string source) { return DecryptObject(t, mode, source, "", ""); }
    internal static object DecryptObjectWithFlag(Type t, object mode, string source, bool flag) { return DecryptObject(t, mode, source, "", ""); }

    internal static void EncryptObject(object o, Type t, object mode, ref string target, string key, string salt)
    {
        byte[] xml = ToXml(o, t);
        if (!InMemory(mode)) { File.WriteAllBytes(FilePath(target), xml); return; }
        switch ((EncryptionKind)mode)
        {
            case EncryptionKind.Compressed:
                MemoryStream ms = new MemoryStream();
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress)) gz.Write(xml, 0, xml.Length);
                target = Convert.ToBase64String(ms.ToArray());
                break;
            case EncryptionKind.Strong:
                using (ICryptoTransform enc = Cipher(key, salt).CreateEncryptor())
                    target = Convert.ToBase64String(enc.TransformFinalBlock(xml, 0, xml.Length));
                break;
            default:
                target = Convert.ToBase64String(xml);
                break;
        }
    }

    internal static object DecryptObject(Type t, object mode, string source, string key, string salt)
    {
        if (!InMemory(mode))
        {
            string path = FilePath(source);
            return File.Exists(path) ? FromXml(t, File.ReadAllBytes(path)) : null;
        }
        byte[] data = Convert.FromBase64String(source);
        switch ((EncryptionKind)mode)
        {
            case EncryptionKind.Compressed:
                MemoryStream ms = new MemoryStream();
                using (GZipStream gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress)) gz.CopyTo(ms);
                return FromXml(t, ms.ToArray());
            case EncryptionKind.Strong:
                using (ICryptoTransform dec = Cipher(key, salt).CreateDecryptor())
                    return FromXml(t, dec.TransformFinalBlock(data, 0, data.Length));
            default:
                return FromXml(t, data);
        }
    }

    static SymmetricAlgorithm Cipher(string key, string salt)
    {
        Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(key, Encoding.UTF8.GetBytes(salt), 1000);
        Aes aes = Aes.Create();
        aes.Key = kdf.GetBytes(32);
        aes.IV = kdf.GetBytes(16);
        return aes;
    }
}
