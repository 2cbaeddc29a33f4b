/*
 * Contract for a yes/no test applied to a single product.
 */
namespace EntitatiPOS
{
    public interface ICriteriu
    {
        bool EsteSatisfacut(ProdusAbstract element);
    }
}
