/*
 * Reads a UTF-16 data file, adds a property to a nested block and a new sub-block, and saves it
 * into folders that don't yet exist. The test then checks the byte-order mark, the exact text and
 * a value re-read from the saved file.
 */
using System.IO;
using System.Linq;
using System.Text;
using Editor;
using Xunit;

namespace CustomClassItems.Tests
{
    public class EditorTests
    {
        [Fact]
        public void ReadChangeAndSaveKeepsTheFormAndTheEncoding()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string source = Path.Combine(folder, "helm.dat");
            // The ICON value holds a colon of its own, and the last check expects it back whole.
            File.WriteAllText(source, "[ITEM]\r\n\t<STRING>NAME:Helm\r\n\t[WARDROBE]\r\n\t\t<STRING>ICON:icons:helm\r\n" +
                "\t[/WARDROBE]\r\n[/ITEM]\r\n", Encoding.Unicode);

            CDataFile file = new CDataFile(source);
            // The type is given in lower case, yet the expected text has <STRING>.
            file.GetBlocks("WARDROBE")[0].AddProperty("string", "MESH", "helm.mesh");
            CDataBlock added = new CDataBlock("EXTRA", null);
            added.AddProperty("INTEGER", "LEVEL", "3");
            file.GetFirstBlock().AddSubBlock(added);
            string saved = Path.Combine(folder, "new", "armor", "helm.dat");
            file.Save(saved);

            // FF FE is the UTF-16 little-endian mark, which is carried over from the source file.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, File.ReadAllBytes(saved).Take(2));
            Assert.Equal("[ITEM]\r\n\t<STRING>NAME:Helm\r\n\t[WARDROBE]\r\n\t\t<STRING>ICON:icons:helm\r\n\t\t<STRING>MESH:helm.mesh\r\n" +
                "\t[/WARDROBE]\r\n\t[EXTRA]\r\n\t\t<INTEGER>LEVEL:3\r\n\t[/EXTRA]\r\n[/ITEM]\r\n", File.ReadAllText(saved));
            Assert.Equal("icons:helm", new CDataFile(saved).GetBlocks("WARDROBE")[0].GetProperty("ICON").Value);
        }
    }
}
