/*
 * A service type whose package check refuses a bundle already holding this same instance; Equals
 * is not overridden, so Contains compares references and an identical-looking copy is still
 * admitted.
 */
namespace EntitatiPOS
{
    public class Serviciu : ProdusAbstract
    {
        public Serviciu()
        {
        }

        public Serviciu(int id, string nume, string codIntern, string producator, int pret, string categorie)
            : base(id, nume, codIntern, producator, pret, categorie)
        {
        }

        // Același serviciu nu intră de două ori în pachet.
        public bool CanAddToPackage(Pachet pachet)
        {
            return !pachet.Elemente.Contains(this);
        }

        public override string ToString()
        {
            return "Serviciu " + base.ToString();
        }
    }
}
