using System;
using System.Text;
using System.Windows.Forms;

namespace LibCyretra.Base
{
    public partial class LibString
    {
        protected LibString() { }

        /// <summary>
        /// Case-insensitive search; a null source or search text throws in ToUpper.
        /// </summary>
        public static bool S1IsInS2(string valS1, string valS2)
        {
            if (InStr(valS2, valS1, 0, false) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private static bool IsNull(string valText)
        {
            bool result = false;
            if (valText == null)
            {
                result = true;
            }
            return result;            
        }

        public static string UCase(string valText)
        {
            string result = "";
            if (!IsNull(valText))
            {
                result = valText.ToUpper();
            }
            return result;
        }

        /// <summary>
        /// Case-insensitive by converting to upper case; either argument being null throws.
        /// </summary>
        public static bool S1IsEqualToS2(string valS1, string valS2)
        {
            if (valS1.ToUpper() == valS2.ToUpper())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds valN copies of the first character, e.g. NCar("-", 3) = "---". valChar must be
        /// exactly one character, or ToChar throws.
        /// </summary>
        public static string NCar(string valChar, byte valN)
        {
            string result = "";
            result = result.PadLeft(valN, LibConvert.ToChar(valChar));
            return result;
        }

        /// <summary>
        /// Keeps only the characters in the set, in their original order. The loop is quadratic in
        /// the text length.
        /// </summary>
        public static string EraseCharactersNotInSet(string valText, char[] valSetOfValidCharacters)
        {
            string result;
            string localTemp = "";
            result = new string(valSetOfValidCharacters);
            while (valText.Length > 0)
            {
                if (result.IndexOf(valText.Substring(0, 1)) >= 0)
                {
                    localTemp = localTemp + valText.Substring(0, 1);
                }
                valText = valText.Remove(0, 1);
            }
            return localTemp;
        }
        /// <summary>
        /// Empty text or an empty set returns the input unchanged, including null.
        /// </summary>
        public static string EraseInvalidCharsFromText(string valText, string valSetOfInvalidCharacters) 

        {
            string result = valText;
            if (Len(valText,false) > 0 && Len(valSetOfInvalidCharacters,false) > 0)
            {
                char[] localInvalidChars = valSetOfInvalidCharacters.ToCharArray();
                foreach (char invalidChar in localInvalidChars)
                {
                    result = Replace(result, Convert.ToString(invalidChar), "");
                }
            }
            return result;
        }

        /// <summary>
        /// Trims the listed characters from both ends only, never from the middle.
        /// </summary>
        public static string CleanFromCharsInBothSides(string valText, string valCharsListNoDelimiter)
        {
            string result = valText;
            char[] localCharsInList = valCharsListNoDelimiter.ToCharArray();

            result = result.TrimStart(localCharsInList);
            result = result.TrimEnd(localCharsInList);

            return result;
        }
        /// <summary>
        /// Decodes one byte through the system ANSI code page, so the character depends on the
        /// machine.
        /// </summary>
        public static string Char(byte valCode)
        {
            string result;
            byte[] bytes;
            byte[] localTemp = new byte[1] {valCode };
            bytes = localTemp;
            result = Encoding.Default.GetString(bytes);
            return result;
        }
        public static string TAB()
        {
            return "\t";
        }

        /// <summary>
        /// Returns "" when the text is shorter than valLength, not the whole text. For example,
        /// Right("abc", 5) = "".
        /// </summary>
        public static string Right(string valText, int valLength)
        {
            string result;
            int localLen = Len(valText,false);
            if (localLen > 0 && localLen >= valLength)
            {
                // Zero-based start: for "3,333.33" and length 3 the slice starts at index 5,
                // giving ".33".
                result = Mid(valText, localLen - valLength, valLength);
            }
            else
            {
                result = "";
            }
            return result;
        }
        /// <summary>
        /// Extrae una subcadena de una cadena 
        /// </summary>
        /// <param name="valText">Texto del que se desea extraer</param>
        /// <param name="valStartAt">Posición desde cual se desea extraer la subcadena.
        /// Valor 0 es la posición del primer caráter a la izquierad</param>
        public static string Mid(string valText, int valStartAt)
        {
            // Len without trim, so the tail keeps its whitespace.
            string result;
            int number = Len(valText);
            result = Mid(valText, valStartAt, number);
            return result;
        }
        /// <summary>
        /// Extrae una subcadena de una cadena 
        /// </summary>
        /// <param name="valText">Texto del que se desea extraer</param>
        /// <param name="valStartAt">Posición desde cual se desea extraer la subcadena.
        /// Valor 0 es la posición del primer caráter a la izquierad</param>
        /// <param name="valLength">Largo de la cadena a extraer</param>
        public static string Mid(string valText, int valStartAt, int valLength)
        {
            string result;
            int localLen = Len(valText,false);
            if (valStartAt < 0)
            {
                valStartAt = 0;
            }
            // A negative start was already clamped to 0, so only empty text, a start past the end
            // or a negative length give "".
            if (localLen == 0 | valStartAt < 0 | localLen < valStartAt | valLength < 0)
            {
                result = "";
            }
            else if (valStartAt + valLength > localLen)
            {
                if (valStartAt > localLen)
                {
                    result = "";
                }
                else
                {
                    result = valText.Substring(valStartAt, localLen - valStartAt);
                }
            }
            else
            {
                result = valText.Substring(valStartAt, valLength);
            }
            return result;
        }
        /// <summary>
        /// Busca una subcadena en una cadena completa. El valor Null es equivalente a la cadena vacía
        /// </summary>
        /// <param name="valSource">cadena completa donde se realizará la búsqueda</param>
        /// <param name="valTextToSearch">Subcadena postrera a la búsqueda</param>
        /// <param name="valStartAt">Posición de la cadena completa desde donde se iniciará la búsqueda.
        /// Valor 0 es la posición del primer caráter a la izquierad</param>
        /// <returns>Valor entr 0 y n, depende del tamaño de la cadena completa, Si no se encuentra la subcadena retornará -1</returns>
        public static int InStr(string valSource, string valTextToSearch)
        {
            return InStr(valSource, valTextToSearch, 0);
        }
        public static int InStr(string valSource, string valTextToSearch, int valStartAt)
        {
            return InStr(valSource, valTextToSearch, valStartAt, true);
        }
        /// <summary>
        /// Busca una subcadena en una cadena completa. El valor Null es equivalente a la cadena vacía
        /// </summary>
        /// <param name="valSource">cadena completa donde se realizará la búsqueda</param>
        /// <param name="valTextToSearch">Subcadena postrera a la búsqueda</param>
        /// <param name="valStartAt">Posición de la cadena completa desde donde se iniciará la búsqueda.
        /// Valor 0 es la posición del primer caráter a la izquierad</param>
        /// <param name="valCaseSensitive">Activa y desactiva el diferenciador de mayúsculas</param>
        /// <returns>Valor entr 0 y n, depende del tamaño de la cadena completa, Si no se encuentra la subcadena retornará -1</returns>
        public static int InStr(string valSource, string valTextToSearch, int valStartAt, bool valCaseSensitive)
        {
            // Null in either argument throws here when the search is case-insensitive. The doc
            // claim that null equals an empty string holds only for case-sensitive calls.
            if (!valCaseSensitive)
            {
                valTextToSearch = valTextToSearch.ToUpper();
                valSource = valSource.ToUpper();
            }
            int result;
            int lenTextSource = Len(valSource,false);
            int lenTextToSearch = Len(valTextToSearch,false);
            // A start equal to the length is allowed and returns -1 through IndexOf.
            if (valStartAt > lenTextSource)
            {
                return -1;
            }
            else
            {
                // Empty text, empty search or a negative start returns -1 instead of 0.
                if (lenTextSource > 0 && lenTextToSearch > 0 && valStartAt >= 0)
                {
                    if (valStartAt > 0)
                    {
                        result = valSource.IndexOf(valTextToSearch, valStartAt, lenTextSource - valStartAt);
                    }
                    else
                    {
                        result = valSource.IndexOf(valTextToSearch, valStartAt, lenTextSource);
                    }
                }
                else
                {
                    result = -1;
                }
            }
            return result;
        }
        public static int Len(string valText)
        {
            int result = 0;
            if (!IsNull(valText))
            {
                result = valText.Length;
            }
            return result;
        }
        /// <summary>
        /// With valDoTrim, all-whitespace text counts as length 0.
        /// </summary>
        public static int Len(string valText, bool valDoTrim)
        {
            int result = 0;
            if (valText != null)
            {
                if (valDoTrim)
                {
                    valText = valText.Trim();
                }
                result = valText.Length;
            }
            return result;
        }
        /// <summary>
        /// Null or empty search text returns the original text. Empty source text returns "". A
        /// null replacement deletes the matches.
        /// </summary>
        public static string Replace(string valOriginalText, string valTextToSearch, string valTextForReplace)
        {
            string result;
            int lenSourceUnsigned = Len(valOriginalText,false);
            int lenTextToSearchUnsigned;
            int lenTextForReplace = Len(valTextForReplace,false);
            lenTextToSearchUnsigned = Len(valTextToSearch,false);
            if (lenSourceUnsigned > 0 && lenTextToSearchUnsigned > 0 && lenTextForReplace >= 0)
            {
                result = valOriginalText.Replace(valTextToSearch, valTextForReplace);
            }
            else
            {
                if (lenSourceUnsigned > 0 && lenTextToSearchUnsigned == 0)
                {
                    result = valOriginalText;
                }
                else
                {
                    result = "";
                }
            }
            return result;
        }

        public static string CRLF()
        {
            return "\r\n";
        }

        /// <summary>
        /// One-based start as in Visual Basic, so MidVisualBasic("abc", 2, 1) = "b".
        /// </summary>
        public static string MidVisualBasic(string valText, int valStartIndex, int valLength)
        {
            return Mid(valText, valStartIndex - 1, valLength);
        }
        /// <summary>
        /// Searches the whole string from index 0; a null source throws.
        /// </summary>
        public static int IndexOf(string valSource, string valTextToSearch)
        {
            return IndexOf(valSource, valTextToSearch, 0, -1);
        }
        /// <summary>
        /// Realiza una búsqueda de una subcadena en otra cadena dada.
        /// </summary>
        /// <param name="valSource">cadena completa donde se realizará la búsqueda</param>
        /// <param name="valTextToSearch">Subcadena postrera a la búsqueda</param>
        /// <param name="valStartIndex">Posición de la cadena completa desde donde se iniciará la búsqueda.
        /// Valor 0 es la posición del primer caráter a la izquierad</param>
        private static int IndexOf(string valSource, string valTextToSearch, int valStartIndex, int valNumberOfPositionsToExplore)
        {
            if (valStartIndex < 0)
            {
                valStartIndex = 0;
            }
            int result;
            int localLen = Len(valSource,false);
            if (valStartIndex > localLen)
            {
                return -1;
            }
            // A negative or too-large count means "to the end of the text".
            if (valNumberOfPositionsToExplore < 0 || valNumberOfPositionsToExplore > localLen - valStartIndex)
            {
                valNumberOfPositionsToExplore = localLen - valStartIndex;
            }

            result = valSource.IndexOf(valTextToSearch, valStartIndex, valNumberOfPositionsToExplore);

            return result;
        }

    }
}
