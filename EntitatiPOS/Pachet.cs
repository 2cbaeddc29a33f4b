/*
 * A bundle that is itself a product and holds other products; Pret is a plain stored value, so
 * callers assign it from CalculeazaPret after changing the contents, and nested bundles count with
 * whatever Pret they last received.
 */
using System.Collections.Generic;
using System.Linq;

namespace EntitatiPOS
{
    public class Pachet : ProdusAbstract
    {
        public List<ProdusAbstract> Elemente { get; set; } = new List<ProdusAbstract>();

        public Pachet()
        {
        }

        public void AdaugaElement(ProdusAbstract element)
        {
            Elemente.Add(element);
        }

        public int CalculeazaPret()
        {
            return Elemente.Sum(e => e.Pret);
        }

        public override string ToString()
        {
            return "Pachet " + Categorie + ": " + string.Join(", ", Elemente.Select(e => e.Nume)) + ", preț: " + Pret;
        }
    }
}
