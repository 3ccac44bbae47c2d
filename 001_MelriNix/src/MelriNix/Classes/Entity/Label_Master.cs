/*
 * Property-only record for a label: its ID, name, P_Label_ID, an integer IsSelected flag and
 * Count1.
 */
namespace MelriNix.Classes.Entity
{
    public class Label_Master
    {
        public int Label_ID { get; set; }
        public string Label_Name { get; set; }
        public int P_Label_ID { get; set; }
        public int IsSelected { get; set; }
        public int Count1 { get; set; }

    }
}
