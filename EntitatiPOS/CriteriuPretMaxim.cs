/*
 * Accepts a product whose price is at or below the limit given at construction, so the bound
 * itself passes.
 */
namespace EntitatiPOS
{
    public class CriteriuPretMaxim : ICriteriu
    {
        private readonly int pretMaxim;

        public CriteriuPretMaxim(int pretMaxim)
        {
            this.pretMaxim = pretMaxim;
        }

        public bool EsteSatisfacut(ProdusAbstract element)
        {
            return element.Pret <= pretMaxim;
        }
    }
}
