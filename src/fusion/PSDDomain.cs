/*
 * Pairs a PSDKey with a Set shape, both assigned once by its internal constructor.
 */
namespace evnerel.fusion
{
    public class PSDDomain
    {
        protected internal Set Shape;
        protected internal PSDKey Key;

        protected internal PSDDomain(PSDKey k, Set shp)
        {
            Shape = shp;
            Key = k;
        }
    }
}
