namespace TalbeRel
{
    /// <summary>
    /// Only the type is used (Utilities.dlgHelper); no member is called.
    /// </summary>
    public class DlgHelper
    {
    }
}
