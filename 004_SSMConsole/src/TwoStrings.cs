/*
 * A pair of strings that displays as its first string, because ToString returns m_str1.
 */
namespace SSMConsole
{
    public class TwoStrings
    {
        public string m_str1;
        public string m_str2;
        public TwoStrings(string str1, string str2)
        {
            m_str1 = str1;
            m_str2 = str2;
        }
        public override string ToString()
        {
            return m_str1;
        }
    }

}
