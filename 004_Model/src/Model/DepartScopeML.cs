/*
 * Holds one record as five auto-implemented properties with plain get and set and no logic.
 */
using System;
namespace Model
{
    public class DepartScopeML
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Igrade { get; set; }
        public int Index { get; set; }
        public string Remark { get; set; }


    }
}
