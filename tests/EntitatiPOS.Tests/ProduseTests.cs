/*
 * Stores one product and one service in separate managers, merges their lists, and checks that
 * types, fields and text come back as given.
 */
using System.Collections.Generic;
using Xunit;

namespace EntitatiPOS.Tests
{
    public class ProduseTests
    {
        [Fact]
        public void ProdusSiServiciuAdaugateRevinCuValorileLor()
        {
            var produsMgr = new ProdusAbstractMgr();
            var serviciuMgr = new ProdusAbstractMgr();
            produsMgr.Adauga(new Produs(1, "Paine", "C1", "Generic", 5, "Alimente"));
            serviciuMgr.Adauga(new Serviciu(2, "Livrare", "S2", "Generic", 10, "Transport"));

            var toate = new List<ProdusAbstract>();
            // AddRange copies the elements into toate, leaving the managers unchanged; the produs
            // comes first, then the serviciu.
            toate.AddRange(produsMgr.GetToate());
            toate.AddRange(serviciuMgr.GetToate());

            Assert.Equal(2, toate.Count);
            Assert.Equal(5, Assert.IsType<Produs>(toate[0]).Pret);
            Assert.Equal("Transport", Assert.IsType<Serviciu>(toate[1]).Categorie);
            Assert.Equal("Produs [1] Paine (C1), categorie: Alimente, preț: 5", toate[0].ToString());
            Assert.Contains("Livrare (S2)", toate[1].ToString());
        }
    }
}
