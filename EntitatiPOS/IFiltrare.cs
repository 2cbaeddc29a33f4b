/*
 * Contract for selecting the products of a list that meet a criterion.
 */
using System.Collections.Generic;

namespace EntitatiPOS
{
    public interface IFiltrare
    {
        List<ProdusAbstract> Filtreaza(List<ProdusAbstract> elemente, ICriteriu criteriu);
    }
}
