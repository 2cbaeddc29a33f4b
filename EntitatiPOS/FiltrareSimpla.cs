/*
 * Builds a new list of the elements that pass the criterion, keeping their input order and leaving
 * the input list unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace EntitatiPOS
{
    public class FiltrareSimpla : IFiltrare
    {
        public List<ProdusAbstract> Filtreaza(List<ProdusAbstract> elemente, ICriteriu criteriu)
        {
            return elemente.Where(criteriu.EsteSatisfacut).ToList();
        }
    }
}
