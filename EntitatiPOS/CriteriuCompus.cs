using System.Collections.Generic;
using System.Linq;

namespace EntitatiPOS
{
    // Un element trece doar dacă satisface toate criteriile din listă.
    public class CriteriuCompus : ICriteriu
    {
        private readonly List<ICriteriu> criterii;

        public CriteriuCompus(List<ICriteriu> criterii)
        {
            this.criterii = criterii;
        }

        public bool EsteSatisfacut(ProdusAbstract element)
        {
            return criterii.All(c => c.EsteSatisfacut(element));
        }
    }
}
