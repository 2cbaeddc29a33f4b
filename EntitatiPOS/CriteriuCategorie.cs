/*
 * Accepts a product only when its category equals the one given at construction, using
 * case-sensitive ordinal string equality.
 */
namespace EntitatiPOS
{
    public class CriteriuCategorie : ICriteriu
    {
        private readonly string categorie;

        public CriteriuCategorie(string categorie)
        {
            this.categorie = categorie;
        }

        public bool EsteSatisfacut(ProdusAbstract element)
        {
            return element.Categorie == categorie;
        }
    }
}
