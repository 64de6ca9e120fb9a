namespace TalbeRel
{
    /// <summary>
    /// A language of the Translator's source list: the name it shows and the code of the
    /// translation page.
    /// </summary>
    public class LanguangeCode
    {
        string displayName;
        string code;
        public LanguangeCode(string _displayName, string _code) { displayName = _displayName; code = _code; }
        public override string ToString()
        {
            return displayName;
        }
    }
}
