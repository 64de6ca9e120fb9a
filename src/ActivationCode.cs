using System.IO;

namespace TalbeRel
{
    /// <summary>
    /// Activation codes. The sources hold no key scheme, so no code is accepted.
    /// </summary>
    public class ActivationCode
    {
        public bool VerifyActivationCode(string code)
        {
            return false;
        }

        public void SaveCode(string code)
        {
            File.WriteAllText(Utilities.defaultDataPath + "\\activationcode.txt", code);
        }
    }
}
