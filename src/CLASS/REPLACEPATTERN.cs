/*
 * Replaces each of seven characters with a hyphen: backslash, plus, asterisk, slash, question
 * mark, pipe and double quote. For example, "A/B?C" becomes "A-B-C". A null argument returns the
 * exception text.
 */
using System;

namespace POS.CLASS
{
    public class REPLACEPATTERN
    {
        #region REPLACE CHARACTER
        private static char[] replacecharacter = { '\\', '+', '*', '/', '?', '|', '"' };
        public static string GetReplaceValue(object obj)
        {
            try
            {
                foreach (char rc in replacecharacter)
                {
                    obj = obj.ToString().Replace(rc, '-');
                }

                return obj.ToString();
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }
        #endregion
    }
}
