/*
 * Writes and reads a product list as XML through one shared serializer built for
 * List<ProdusAbstract>, whose XmlInclude attributes let each element round-trip as Produs,
 * Serviciu or Pachet.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace EntitatiPOS
{
    public static class SerializareHelper
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<ProdusAbstract>));

        public static void SaveToXml(List<ProdusAbstract> elemente, string cale)
        {
            // File.Create overwrites an existing file at this path.
            using (var stream = File.Create(cale))
            {
                serializer.Serialize(stream, elemente);
            }
        }

        // Aruncă excepție dacă fișierul lipsește sau nu este XML valid.
        public static List<ProdusAbstract> LoadFromXml(string cale)
        {
            using (var stream = File.OpenRead(cale))
            {
                return (List<ProdusAbstract>)serializer.Deserialize(stream);
            }
        }
    }
}
