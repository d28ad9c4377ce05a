/*
 * Pairs a value string with a text string as two auto-properties.
 */
namespace Model
{
    public class ComboData
    {
        public string value { get; set; }
        public string text { get; set; }
    }
}
