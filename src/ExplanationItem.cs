namespace TalbeRel
{
    /// <summary>
    /// An item of the review grid's explanation combo: the explanation of the word with this guid,
    /// in the language the selector shows. The guid "" matches no word and is the blank item.
    /// </summary>
    public class ExplanationItem
    {
        private string guid;
        private ButtonLocalizedExplanationSelector selector;
        private LocalizedExplanationHelper leHelper;

        public ExplanationItem(string _guid, ButtonLocalizedExplanationSelector _selector, LocalizedExplanationHelper _leHelper)
        {
            guid = _guid;
            selector = _selector;
            leHelper = _leHelper;
        }

        public string GetGuid()
        {
            return guid;
        }

        /// <summary>
        /// The English explanation (show code "2"), which is read aloud.
        /// </summary>
        public string GetEnglish()
        {
            return leHelper.GetExplanationsByGuid(guid, "2", 0);
        }

        public override string ToString()
        {
            return leHelper.GetExplanationsByGuid(guid, selector.ShowCode, 0);
        }
    }
}
