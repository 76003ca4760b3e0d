/*
 * Tests drive the CustomClassItems form through its named controls and check the files it writes.
 * Generate builds a random temporary item tree of UTF-16 .dat files, fills in the folder, class,
 * new-class and override controls, and clicks Generate. It then returns the path where the tests
 * expect the output. Write and Read are the shared file helpers. Parallel runs are off for the
 * assembly: the browse test takes any open form other than its own as the dialog, and another
 * test's form open at the same time would break that.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CustomClassItems.Tests
{
	public class CustomClassItemsTests
	{
		/// <summary>
		/// An item with an Alchemist and a Destroyer wardrobe. Only the Destroyer one has a
		/// 30-character mesh name plus ITEM_MESH, TEXTURE and ICON, so copying, clamping and path
		/// overrides can each be checked.
		/// </summary>
		private const string WARDROBES = "[ITEM]\r\n\t<STRING>NAME:Helm\r\n" +
			"\t[WARDROBE]\r\n\t\t<STRING>CLASS:ALCHEMIST\r\n\t\t<STRING>MESH:media/wardrobe/alchemist/helm.mesh\r\n\t[/WARDROBE]\r\n" +
			"\t[WARDROBE]\r\n\t\t<STRING>CLASS:DESTROYER\r\n\t\t<STRING>MESH:media/wardrobe/destroyer/helms/destroyer_helm_of_iron_long_30.mesh\r\n" +
			"\t\t<STRING>ITEM_MESH:media/wardrobe/destroyer/helms/item_helm.mesh\r\n\t\t<STRING>TEXTURE:media/wardrobe/destroyer/helms/helm.dds\r\n" +
			"\t\t<STRING>ICON:helm_icon\r\n\t[/WARDROBE]\r\n[/ITEM]\r\n";
		/// <summary>
		/// A Destroyer wardrobe with no ITEM_MESH line.
		/// </summary>
		private const string NO_ITEM_MESH = "[ITEM]\r\n\t[WARDROBE]\r\n\t\t<STRING>CLASS:DESTROYER\r\n" +
			"\t\t<STRING>MESH:media/wardrobe/destroyer/cape.mesh\r\n\t[/WARDROBE]\r\n[/ITEM]\r\n";
		/// <summary>
		/// Has no wardrobe, so the tests expect it to be copied byte for byte.
		/// </summary>
		private const string NO_WARDROBE = "[ITEM]\r\n\t<STRING>NAME:Ring\r\n\t<FLOAT>WEIGHT:0.5\r\n[/ITEM]\r\n";

		[Fact]
		public void LoadListsTheClassesToCopy()
		{
			using (CustomClassItems form = new CustomClassItems())
			{
				form.Show();
				// Checks the three class names and their order.
				Assert.Equal(new object[] { "Destroyer", "Vanquisher", "Alchemist" }, ((ComboBox)form.Controls["comboBoxClasses"]).Items.Cast<object>());
			}
		}

		[Fact]
		public void BrowsePutsThePickedFolderInOriginalItems()
		{
			using (CustomClassItems form = new CustomClassItems())
			using (Timer theTimer = new Timer())
			{
				form.Show();
				// Once the folder dialog is open, picks the file system's root in it and clicks OK.
				theTimer.Tick += (sender, e) =>
				{
					// Stopping first makes the handler run once.
					theTimer.Stop();
					Form theDialog = Application.OpenForms.Cast<Form>().First(eachForm => eachForm != form);
					TreeView theFolders = theDialog.Controls.OfType<TreeView>().First();
					theFolders.SelectedNode = theFolders.Nodes[0].Nodes[0];
					((Button)theDialog.AcceptButton).PerformClick();
				};
				theTimer.Start();
				((Button)form.Controls["buttonOrgPath"]).PerformClick();
				Assert.Equal("/", form.Controls["textBoxOrgItems"].Text);
			}
		}

		[Fact]
		public void GenerateCopiesTheMatchingWardrobeForTheNewClass()
		{
			string output = Generate(false);

			// Only "[/ITEM]" is replaced, not its line end, so the expected text still ends in
			// "\r\n". The new wardrobe's class is upper-cased and its lines come in the order
			// TEXTURE, MESH, ITEM_MESH, ICON.
			Assert.Equal(WARDROBES.Replace("[/ITEM]", "\t[WARDROBE]\r\n\t\t<STRING>CLASS:SHADOW KNIGHT\r\n" +
				"\t\t<STRING>TEXTURE:media/wardrobe/destroyer/helms/helm.dds\r\n" +
				"\t\t<STRING>MESH:media/wardrobe/destroyer/helms/destroyer_helm_of_iron_long_30.mesh\r\n" +
				"\t\t<STRING>ITEM_MESH:media/wardrobe/destroyer/helms/item_helm.mesh\r\n" +
				"\t\t<STRING>ICON:helm_icon\r\n\t[/WARDROBE]\r\n[/ITEM]"), Read(output, "armor", "helm.dat"));
			// The nested folder under misc is kept in the output.
			Assert.Equal(NO_WARDROBE, Read(output, "misc", "deep", "ring.dat"));
			// top.dat lies directly in the items folder, and no copy of it is expected.
			Assert.False(File.Exists(Path.Combine(output, "top.dat")));
		}

		[Fact]
		public void GenerateWithOverridesRenamesFoldersAndClampsMeshNames()
		{
			string output = Generate(true);

			// The code joins folder and file with "\\"; Mono keeps the "/" of the folder part.
			string helm = Read(output, "armor", "helm.dat").Replace('\\', '/');
			Assert.Contains("\t\t<STRING>TEXTURE:media/wardrobe/shadowknight/helms/helm.dds\r\n", helm);
			// The 30-character name destroyer_helm_of_iron_long_30 is expected cut to the
			// 21-character destroyer_helm_of_iro.
			Assert.Contains("\t\t<STRING>MESH:media/wardrobe/shadowknight/helms/destroyer_helm_of_iro.mesh\r\n", helm);
			Assert.Contains("\t\t<STRING>ITEM_MESH:media/wardrobe/shadowknight/helms/item_helm.mesh\r\n", helm);
			// Without ITEM_MESH in the source, the wardrobe is expected to end at its MESH line.
			Assert.EndsWith("\t\t<STRING>MESH:media/wardrobe/shadowknight/cape.mesh\r\n\t[/WARDROBE]\r\n[/ITEM]\r\n",
				Read(output, "misc", "cape.dat").Replace('\\', '/'));
		}

		[Theory]
		[InlineData(false, "Destroyer", "Shadow Knight")]
		[InlineData(true, null, "Shadow Knight")]
		[InlineData(true, "Destroyer", "")]
		public void GenerateWithoutFolderClassOrNewClassWritesNothing(bool theFolder, string theClass, string theNewClass)
		{
			// Generate returns .../units/shadowknight/items, and two GetDirectoryName calls step
			// back to .../units.
			string theUnits = Path.GetDirectoryName(Path.GetDirectoryName(Generate(false, theFolder, theClass, theNewClass)));

			// Only the source folder exists, so no class folder was made.
			Assert.Equal(new[] { "items" }, Directory.GetDirectories(theUnits).Select(Path.GetFileName));
			// The source file is left as written.
			Assert.Equal(WARDROBES, Read(theUnits, "items", "armor", "helm.dat"));
		}

		private static string Generate(bool theOverrides, bool theFolder = true, string theClass = "Destroyer", string theNewClass = "Shadow Knight")
		{
			// A fresh random root keeps each run from seeing another run's files.
			string theRoot = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string theItems = Path.Combine(theRoot, "media", "units", "items");
			Write(WARDROBES, theItems, "armor", "helm.dat");
			Write(NO_ITEM_MESH, theItems, "misc", "cape.dat");
			Write(NO_WARDROBE, theItems, "misc", "deep", "ring.dat");
			Write(WARDROBES, theItems, "top.dat");

			using (CustomClassItems form = new CustomClassItems())
			{
				form.Show();
				// An empty box stands for the case with no folder.
				form.Controls["textBoxOrgItems"].Text = theFolder ? theItems : "";
				((ComboBox)form.Controls["comboBoxClasses"]).SelectedItem = theClass;
				form.Controls["textBoxNewClass"].Text = theNewClass;
				foreach (string eachBox in new[] { "checkBoxOverrideMesh", "checkBoxOverrideTexture", "checkBoxClampName" })
					((CheckBox)form.Controls[eachBox]).Checked = theOverrides;
				((Button)form.Controls["buttonGenerate"]).PerformClick();
			}
			// The path is built here, not read from the form: "Shadow Knight" is expected as the
			// folder shadowknight.
			return Path.Combine(theRoot, "media", "units", "shadowknight", "items");
		}

		private static void Write(string theText, params string[] thePath)
		{
			string theFile = Path.Combine(thePath);
			Directory.CreateDirectory(Path.GetDirectoryName(theFile));
			// Encoding.Unicode writes UTF-16 little-endian with the FF FE byte-order mark.
			File.WriteAllText(theFile, theText, Encoding.Unicode);
		}

		private static string Read(params string[] thePath)
		{
			// ReadAllText detects the encoding from the byte-order mark.
			return File.ReadAllText(Path.Combine(thePath));
		}
	}
}
