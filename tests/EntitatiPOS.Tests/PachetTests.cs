/*
 * Builds a Promo bundle of Paine, Livrare and Montaj and checks its summed price, its text and
 * both package rules.
 */
using Xunit;

namespace EntitatiPOS.Tests
{
    public class PachetTests
    {
        [Fact]
        public void PachetulCostaSumaElementelorSiRefuzaAlDoileaProdusSiServiciulRepetat()
        {
            var paine = new Produs(1, "Paine", "C1", "Generic", 5, "Alimente");
            var lapte = new Produs(2, "Lapte", "C2", "Generic", 7, "Alimente");
            var livrare = new Serviciu(3, "Livrare", "S3", "Generic", 10, "Transport");
            var montaj = new Serviciu(4, "Montaj", "S4", "Generic", 30, "Servicii");
            var p = new Pachet();
            p.Categorie = "Promo";

            Assert.True(paine.CanAddToPackage(p));
            p.AdaugaElement(paine);
            Assert.True(livrare.CanAddToPackage(p));
            p.AdaugaElement(livrare);
            // Montaj goes in without a check, since AdaugaElement applies no rule itself.
            p.AdaugaElement(montaj);
            // 5 + 10 + 30 = 45.
            p.Pret = p.CalculeazaPret();

            Assert.Equal(45, p.Pret);
            Assert.Contains("Promo", p.ToString());
            Assert.Contains("45", p.ToString());
            // Lapte is refused because Paine already fills the single product slot, and Livrare
            // because that same instance is already inside.
            Assert.False(lapte.CanAddToPackage(p));
            Assert.False(livrare.CanAddToPackage(p));
        }
    }
}
