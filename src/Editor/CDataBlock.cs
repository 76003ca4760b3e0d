using System.Collections.Generic;
using System.Text;

namespace Editor
{
    public class CDataBlock
    {
        public CDataBlock(string name, CDataBlock parent)
        {
            m_Name = name;
            m_Parent = parent;
        }

        public void AddProperty(string type, string key, string value)
        {
            AddProperty(new CDataProperty(type, key, value));
        }

        /// <summary>
        /// A null property, as GetProperty gives for a missing key, adds nothing.
        /// </summary>
        public void AddProperty(CDataProperty property)
        {
            if (property != null)
                m_Properties.Add(property);
        }

        public CDataProperty GetProperty(string key)
        {
            return m_Properties.Find(eachProperty => eachProperty.Key == key);
        }

        /// <summary>
        /// A null block adds nothing, so a file with no new block is saved as it was read.
        /// </summary>
        public void AddSubBlock(CDataBlock block)
        {
            if (block != null)
                m_SubBlocks.Add(block);
        }

        /// <summary>
        /// Produces "[NAME]", the properties, the sub-blocks and "[/NAME]", each line starting
        /// with the given indentation and the block's contents one tab further in.
        /// </summary>
        public string GetBlockString(string indent)
        {
            StringBuilder block = new StringBuilder(indent + "[" + m_Name + "]\r\n");
            foreach (CDataProperty eachProperty in m_Properties)
                block.Append(indent + "\t" + eachProperty.GetPropertyString());
            foreach (CDataBlock eachBlock in m_SubBlocks)
                block.Append(eachBlock.GetBlockString(indent + "\t"));
            block.Append(indent + "[/" + m_Name + "]\r\n");
            return block.ToString();
        }

        public string Name
        {
            get { return m_Name; }
        }
        public CDataBlock Parent
        {
            get { return m_Parent; }
        }
        public List<CDataBlock> SubBlocks
        {
            get { return m_SubBlocks; }
        }

        private string m_Name;
        private CDataBlock m_Parent;
        private List<CDataProperty> m_Properties = new List<CDataProperty>();
        private List<CDataBlock> m_SubBlocks = new List<CDataBlock>();
    }
}
