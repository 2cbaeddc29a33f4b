/*
 * Round-trips two items and a bundle containing them through a temporary XML file, then checks
 * that loading a missing file throws.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace EntitatiPOS.Tests
{
    public class SerializareTests
    {
        [Fact]
        public void SalvareSiIncarcarePastreazaTipurileSiValorile()
        {
            var paine = new Produs(1, "Paine", "C1", "Generic", 5, "Alimente");
            var livrare = new Serviciu(2, "Livrare", "S2", "Generic", 10, "Transport");
            var pachet = new Pachet();
            pachet.Categorie = "Promo";
            pachet.AdaugaElement(paine);
            pachet.AdaugaElement(livrare);
            // Stores 5 + 10 = 15 so the bundle's text and its serialized Pret agree.
            pachet.Pret = pachet.CalculeazaPret();
            var cale = Path.GetTempFileName();
            try
            {
                // XmlSerializer does not track object identity, so the bundle's Paine and Livrare
                // are written again inside it and load as objects separate from incarcate[0] and
                // [1].
                SerializareHelper.SaveToXml(new List<ProdusAbstract> { paine, livrare, pachet }, cale);
                var incarcate = SerializareHelper.LoadFromXml(cale);

                Assert.Equal(3, incarcate.Count);
                Assert.Equal(paine.ToString(), Assert.IsType<Produs>(incarcate[0]).ToString());
                Assert.Equal(livrare.ToString(), Assert.IsType<Serviciu>(incarcate[1]).ToString());
                var pk = Assert.IsType<Pachet>(incarcate[2]);
                Assert.Equal(pachet.ToString(), pk.ToString());
                Assert.Equal(15, pk.CalculeazaPret());
                // The nested element keeps its Serviciu type, so XmlInclude applies inside
                // Elemente as well.
                Assert.IsType<Serviciu>(pk.Elemente[1]);
            }
            finally
            {
                File.Delete(cale);
            }
        }

        [Fact]
        public void IncarcareaUnuiFisierLipsaAruncaExceptie()
        {
            // File.OpenRead raises FileNotFoundException, which ThrowsAny accepts as a subtype of
            // IOException.
            Assert.ThrowsAny<IOException>(() => SerializareHelper.LoadFromXml(Path.Combine(Path.GetTempPath(), "lipsa-pos.xml")));
        }
    }
}
