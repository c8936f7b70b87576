using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace TrainBill
{
    /// <summary>
    /// Schreibt und liest beliebige Objekte als eine mit AES verschlüsselte XML-Datei.
    /// </summary>
    public class GenericCryptoClass
    {
        private static readonly byte[] key =
        {
            0x54, 0x72, 0x61, 0x69, 0x6E, 0x42, 0x69, 0x6C, 0x6C, 0x2D, 0x44, 0x61, 0x74, 0x65, 0x6E, 0x2D,
            0x53, 0x63, 0x68, 0x6C, 0xFC, 0x73, 0x73, 0x65, 0x6C, 0x2D, 0x32, 0x30, 0x31, 0x31, 0x21, 0x3F
        };
        private static readonly byte[] iv =
        {
            0x49, 0x6E, 0x69, 0x74, 0x2D, 0x56, 0x65, 0x6B, 0x74, 0x6F, 0x72, 0x2D, 0x54, 0x42, 0x21, 0x3F
        };

        /// <summary>
        /// Überschreibt die Datei unter path; der Ordner wird bei Bedarf angelegt.
        /// </summary>
        public void CryptoSerialize<T>(string path, T obj)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Aes aes = Aes.Create())
            using (FileStream stream = new FileStream(path, FileMode.Create))
            using (CryptoStream crypto = new CryptoStream(stream, aes.CreateEncryptor(key, iv), CryptoStreamMode.Write))
            {
                new XmlSerializer(typeof(T)).Serialize(crypto, obj);
            }
        }

        /// <summary>
        /// Gibt default(T) zurück, wenn die Datei fehlt oder nicht entschlüsselt oder gelesen werden kann.
        /// </summary>
        public T CryptoDeSerialize<T>(string path)
        {
            try
            {
                using (Aes aes = Aes.Create())
                using (FileStream stream = new FileStream(path, FileMode.Open))
                using (CryptoStream crypto = new CryptoStream(stream, aes.CreateDecryptor(key, iv), CryptoStreamMode.Read))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(crypto);
                }
            }
            catch
            {
                return default(T);
            }
        }
    }
}
