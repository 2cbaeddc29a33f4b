/*
 * A concrete product type whose package check admits it only into a bundle holding no Produs yet;
 * AdaugaElement does not run this check, so callers must ask before adding.
 */
using System.Linq;

namespace EntitatiPOS
{
    public class Produs : ProdusAbstract
    {
        public Produs()
        {
        }

        public Produs(int id, string nume, string codIntern, string producator, int pret, string categorie)
            : base(id, nume, codIntern, producator, pret, categorie)
        {
        }

        // Un pachet conține cel mult un produs.
        public bool CanAddToPackage(Pachet pachet)
        {
            return !pachet.Elemente.OfType<Produs>().Any();
        }

        public override string ToString()
        {
            return "Produs " + base.ToString();
        }
    }
}
