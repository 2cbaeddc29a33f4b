/*
 * Checks FiltrareSimpla with single and combined criteria over four fixed items, comparing the
 * returned ids in order.
 */
using System.Collections.Generic;
using Xunit;

namespace EntitatiPOS.Tests
{
    public class FiltrareTests
    {
        private readonly List<ProdusAbstract> elemente = new List<ProdusAbstract>
        {
            new Produs(1, "Paine", "C1", "Generic", 5, "Alimente"),
            new Produs(2, "Lapte", "C2", "Generic", 7, "Alimente"),
            new Serviciu(3, "Livrare", "S3", "Generic", 10, "Transport"),
            new Serviciu(4, "Montaj", "S4", "Generic", 30, "Servicii"),
        };

        /// <summary>
        /// Reduces the filter result to ids so expectations read as plain id lists where order
        /// matters.
        /// </summary>
        private List<int> Iduri(ICriteriu criteriu)
        {
            IFiltrare filtrare = new FiltrareSimpla();
            return filtrare.Filtreaza(elemente, criteriu).ConvertAll(e => e.Id);
        }

        [Fact]
        public void FiltrareDupaCategorieSauPretMaxim()
        {
            Assert.Equal(new List<int> { 1, 2 }, Iduri(new CriteriuCategorie("Alimente")));
            // The limit is inclusive: Livrare at exactly 10 passes, while Montaj at 30 is dropped.
            Assert.Equal(new List<int> { 1, 2, 3 }, Iduri(new CriteriuPretMaxim(10)));
        }

        [Fact]
        public void FiltrareMultiplaCereToateCriteriile()
        {
            var criterii = new List<ICriteriu> { new CriteriuCategorie("Alimente"), new CriteriuPretMaxim(6) };

            // Both Alimente items pass the category test, but only Paine at 5 is within limit 6;
            // Lapte at 7 fails.
            Assert.Equal(new List<int> { 1 }, Iduri(new CriteriuCompus(criterii)));
        }
    }
}
