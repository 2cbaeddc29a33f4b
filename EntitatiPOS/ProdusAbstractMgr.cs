/*
 * Stores products in insertion order, duplicates included; GetToate returns the internal list
 * itself, so changes made through it alter the store.
 */
using System.Collections.Generic;

namespace EntitatiPOS
{
    public class ProdusAbstractMgr
    {
        private readonly List<ProdusAbstract> elemente = new List<ProdusAbstract>();

        public void Adauga(ProdusAbstract element)
        {
            elemente.Add(element);
        }

        public List<ProdusAbstract> GetToate()
        {
            return elemente;
        }
    }
}
