/*
 * Holds one typed key/value line of a data file in the form <TYPE>KEY:VALUE, either parsed from
 * text or built from parts, and writes it back as that text.
 */
using System;

namespace Editor
{
    public class CDataProperty
    {
        public CDataProperty(string data)
        {
            // "<STRING>CLASS:DESTROYER" gives Type STRING, Key CLASS and Value DESTROYER. The
            // value is everything after the first colon.
            m_Type = data.Split(">".ToCharArray(), 2)[0].Replace("<", "");
            m_Key = data.Split(":".ToCharArray(), 2)[0].Split(">".ToCharArray(), 2)[1];
            m_Value = data.Split(":".ToCharArray(), 2)[1];
            Parsed = true;
        }

        public CDataProperty(string type, string key, string value)
        {
            m_Type = type.ToUpper();
            m_Key = key;
            m_Value = value;
            Parsed = true;
        }

        public string GetPropertyString()
        {
            // Type is upper-cased, and the line ends in CRLF.
            return "<" + m_Type.ToUpper() + ">" +
                  m_Key + ":" + m_Value + "\r\n";
        }

        public string Key
        {
            get { return m_Key; }
            set { m_Key = value; }
        }
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        private string m_Key;
        private string m_Type;
        private string m_Value;


        public bool Parsed;
    }
}
