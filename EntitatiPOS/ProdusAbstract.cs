/*
 * Common base holding the six fields shared by products, services and bundles; the XmlInclude
 * attributes let XmlSerializer write and read any of the three subclasses through a base-typed
 * list, rebuilding them through their parameterless constructors.
 */
using System.Xml.Serialization;

namespace EntitatiPOS
{
    [XmlInclude(typeof(Produs))]
    [XmlInclude(typeof(Serviciu))]
    [XmlInclude(typeof(Pachet))]
    public abstract class ProdusAbstract
    {
        public int Id { get; set; }
        public string Nume { get; set; }
        public string CodIntern { get; set; }
        public string Producator { get; set; }
        public int Pret { get; set; }
        public string Categorie { get; set; }

        protected ProdusAbstract()
        {
        }

        protected ProdusAbstract(int id, string nume, string codIntern, string producator, int pret, string categorie)
        {
            Id = id;
            Nume = nume;
            CodIntern = codIntern;
            Producator = producator;
            Pret = pret;
            Categorie = categorie;
        }

        public override string ToString()
        {
            // Subclasses put their type word in front of this text, e.g. a Produs gives "Produs
            // [1] Paine (C1), categorie: Alimente, preț: 5".
            return "[" + Id + "] " + Nume + " (" + CodIntern + "), categorie: " + Categorie + ", preț: " + Pret;
        }
    }
}
