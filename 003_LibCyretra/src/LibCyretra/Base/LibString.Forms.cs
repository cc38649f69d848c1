namespace LibCyretra.Base
{
    public partial class LibString
    {
        public static int InStr(string valSource, string valTextToSearch, bool valCaseSensitive)
        {
            return InStr(valSource, valTextToSearch, 0, valCaseSensitive);
        }

        /// <summary>Removes every occurrence of valTextToDelete.</summary>
        public static string Delete(string valText, string valTextToDelete, bool valCaseSensitive)
        {
            int vlPos = InStr(valText, valTextToDelete, valCaseSensitive);
            while (vlPos >= 0)
            {
                valText = valText.Remove(vlPos, valTextToDelete.Length);
                vlPos = InStr(valText, valTextToDelete, vlPos, valCaseSensitive);
            }
            return valText;
        }
    }
}
