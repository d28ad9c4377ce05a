/*
 * Declares an empty public class with no members.
 */
namespace Model
{
    public  class PublicML
    {
    }
}
