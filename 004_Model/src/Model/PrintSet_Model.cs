/*
 * Plain data record for a print setting with no logic of its own; it holds the printer, a mode
 * code, a linked template ID, a direction code and a default copy count.
 */
namespace Model
{
    public class PrintSet_Model
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string printer { get; set; }
        public int PrintMode { get; set; }  //1客户联存根 2客户联 3公司联
        public int PrintTemplateID { get; set; }  //关联模板ID
        public int PrintDirection { get; set; }  //2：全部横向 
        public int Pages { get; set; } //默认打印份数
        public string Remark { get; set; }  //备注
    }
}
