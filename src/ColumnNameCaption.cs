/*
 * Pairs a column name with a display caption; ToString returns the caption, so list controls
 * display it.
 */
namespace TalbeRel
{
    public class ColumnNameCaption
    {
        string name;
        string caption;
        public string Name { get { return name; } }
        public ColumnNameCaption(string _name, string _caption) { name = _name; caption = _caption; }
        public override string ToString()   
        {
            return caption;
        }
    }
}
