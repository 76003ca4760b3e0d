using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Editor
{
    public class CDataFile
    {
        /// <summary>
        /// Reads "[NAME]" ... "[/NAME]" blocks holding "&lt;TYPE&gt;KEY:VALUE" lines; the encoding
        /// comes from the byte-order mark (UTF-8 without one) and is kept for Save.
        /// </summary>
        public CDataFile(string path)
        {
            string text;
            using (StreamReader reader = new StreamReader(path, new UTF8Encoding(false), true))
            {
                text = reader.ReadToEnd();
                m_Encoding = reader.CurrentEncoding;
            }

            CDataBlock block = null;
            foreach (string eachLine in text.Split('\n'))
            {
                string line = eachLine.TrimEnd('\r').TrimStart();
                if (line.StartsWith("[/"))
                {
                    block = block.Parent;
                }
                else if (line.StartsWith("["))
                {
                    CDataBlock newBlock = new CDataBlock(line.Trim('[', ']'), block);
                    if (block == null)
                        m_Blocks.Add(newBlock);
                    else
                        block.AddSubBlock(newBlock);
                    block = newBlock;
                }
                else if (line.StartsWith("<"))
                {
                    block.AddProperty(new CDataProperty(line));
                }
            }
        }

        /// <summary>
        /// Every block of that name at any depth, in file order.
        /// </summary>
        public List<CDataBlock> GetBlocks(string name)
        {
            List<CDataBlock> found = new List<CDataBlock>();
            FindBlocks(m_Blocks, name, found);
            return found;
        }

        private static void FindBlocks(List<CDataBlock> blocks, string name, List<CDataBlock> found)
        {
            foreach (CDataBlock eachBlock in blocks)
            {
                if (eachBlock.Name == name)
                    found.Add(eachBlock);
                FindBlocks(eachBlock.SubBlocks, name, found);
            }
        }

        public CDataBlock GetFirstBlock()
        {
            return m_Blocks[0];
        }

        /// <summary>
        /// Writes the blocks in the form they were read, in the same encoding, creating the
        /// destination folder first.
        /// </summary>
        public void Save(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            StringBuilder text = new StringBuilder();
            foreach (CDataBlock eachBlock in m_Blocks)
                text.Append(eachBlock.GetBlockString(""));
            File.WriteAllText(path, text.ToString(), m_Encoding);
        }

        private Encoding m_Encoding;
        private List<CDataBlock> m_Blocks = new List<CDataBlock>();
    }
}
