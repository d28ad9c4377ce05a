/*
 * Declares an empty class, so its instances carry no data.
 */
namespace Model
{
    public class businessUniqueML
    {
    }
}
