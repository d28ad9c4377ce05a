/*
 * Plain settable-property record with no logic; one instance carries template-level fields such as
 * name, width and height alongside per-column fields such as text, value, font size, X/Y position
 * and line settings.
 */
namespace Model
{
    public class PrintTemplate_Model
    {
        public int ID { get; set; }
        public string TemplateName { get; set; }
        public string Remark { get; set; }
        public string ColumnText { get; set; }
        public string ColumnValue { get; set; }
        public float FontSize { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int ColumnType { get; set; }
        public int LineDirection { get; set; }
        public int LineLength { get; set; }        
        public int LineWidth { get; set; }
        public int TemplateWidth { get; set; }
        public int TemplateHeight { get; set; }
        public string ptCode { get; set; }
    }
}
