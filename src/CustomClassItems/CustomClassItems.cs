/*
 * Builds item data files for a new character class by copying an existing class's wardrobe
 * entries. The user picks an items folder, a class to copy and a new class name. Generate gathers
 * the .dat files below that folder. For each file it adds a WARDROBE block for the new class, with
 * texture and mesh paths either copied or rewritten, and saves the file into a folder named after
 * the new class beside the items folder. The click handler sets the fields that CopyModifiedFile
 * reads for every file, so it must set them before the copy loop.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;

using Editor;

namespace CustomClassItems
{
	public partial class CustomClassItems : Form
	{
		/// <summary>
		/// Class names offered in the combo box. CopyModifiedFile compares their upper-case form
		/// with each block's CLASS value and their lower-case form with folder names in paths.
		/// </summary>
		private const string DESTROYER = "Destroyer";
		private const string VANQUISHER = "Vanquisher";
		private const string ALCHEMIST = "Alchemist";

		/// <summary>
		/// When clamping is on, mesh file names without their extension are cut to this many
		/// characters.
		/// </summary>
		private const int MAX_BLENDER_FILE_LENGTH = 21;

		public CustomClassItems()
		{
			InitializeComponent();
		}

		private string myOrgItemsPath = String.Empty;
		/// <summary>
		/// New class name lower-cased with all whitespace removed, used for the output folder and
		/// the rewritten asset folders. For example, "Dark Knight" gives "darkknight".
		/// </summary>
		private string myTrimNewClass = String.Empty;
		/// <summary>
		/// New class name as typed; its upper-case form becomes the CLASS value of each added
		/// block.
		/// </summary>
		private string myNewClass = String.Empty;

		private bool myOverrideMeshPath, myOverrideTexturePath, myClampFileName;

		private List<string> myAllItems = new List<string>();

		private void CustomClassItems_Load(object sender, EventArgs e)
		{
			comboBoxClasses.Items.Clear();
			comboBoxClasses.Items.Add(DESTROYER);
			comboBoxClasses.Items.Add(VANQUISHER);
			comboBoxClasses.Items.Add(ALCHEMIST);
		}

		private void buttonGenerate_Click(object sender, EventArgs e)
		{
			myOrgItemsPath = textBoxOrgItems.Text;
			// Without a folder, a class to copy and a new class name there is nothing to generate;
			// an empty new class name would write over the original items.
			if (String.IsNullOrWhiteSpace(myOrgItemsPath) || comboBoxClasses.SelectedItem == null || String.IsNullOrWhiteSpace(textBoxNewClass.Text))
				return;
			// Output goes beside the items folder, not inside it: items at C:\mod\items give
			// C:\mod.
			string theSaveFolder = Directory.GetParent(myOrgItemsPath).FullName;

			myNewClass = textBoxNewClass.Text;
			myTrimNewClass = Regex.Replace(myNewClass.ToLower(), @"\s", "");
			DirectoryInfo theNewClassFolder = Directory.CreateDirectory(theSaveFolder + "\\" + myTrimNewClass);

			myOverrideMeshPath = checkBoxOverrideMesh.Checked;
			myOverrideTexturePath = checkBoxOverrideTexture.Checked;
			myClampFileName = checkBoxClampName.Checked;

			// Cleared so that a second click does not process the previous run's files again.
			myAllItems.Clear();
			DirSearch(myOrgItemsPath, myAllItems);

			using (ProgressBox theProgressBox = new ProgressBox())
			{
				theProgressBox.MaxProgress = myAllItems.Count;
				theProgressBox.Show();
				// The box is placed at the cursor, and DoEvents lets it paint before the loop
				// keeps the UI thread busy.
				theProgressBox.Location = MousePosition;
				Application.DoEvents();

				int aIndex = 0;
				string aDstFilePath;
				foreach(string aSourceFilePath in myAllItems)
				{
					// Swaps the save-folder prefix for the class folder. With C:\mod and
					// C:\mod\darkknight, C:\mod\items\armor\a.dat becomes
					// C:\mod\darkknight\items\armor\a.dat.
					aDstFilePath = aSourceFilePath.Replace(theSaveFolder, theNewClassFolder.FullName);
					CopyModifiedFile(aSourceFilePath, aDstFilePath);
					theProgressBox.ProgressValue = ++aIndex;
				}
			}
		}

		private void buttonOrgPath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog theFBD = new FolderBrowserDialog();
			theFBD.RootFolder = Environment.SpecialFolder.MyComputer;
			if (theFBD.ShowDialog() == DialogResult.OK)
			{
				textBoxOrgItems.Text = theFBD.SelectedPath;
			}
		}

		/// <summary>
		/// Recursively adds the .dat files of every subfolder of sDir to theFiles; files directly
		/// inside sDir are not collected. An exception is written to the console and ends the
		/// search at that level, keeping the files found so far.
		/// </summary>
		private void DirSearch(string sDir, List<string> theFiles)
		{
			try
			{
				foreach (string d in Directory.GetDirectories(sDir))
				{
					foreach (string f in Directory.GetFiles(d, "*.dat"))
					{
						theFiles.Add(f);
					}
					DirSearch(d, theFiles);
				}
			}
			catch (System.Exception excpt)
			{
				Console.WriteLine(excpt.Message);
			}
		}

		private void CopyModifiedFile(string theSourcePath, string theDestinationPath)
		{
			// Loads the source file; the changed data is saved to theDestinationPath at the end.
			CDataFile theCDataFile = new CDataFile(theSourcePath);
			string theSelectedClass = comboBoxClasses.SelectedItem.ToString().ToUpper();
			List<CDataBlock> theWardrobeBlocks = theCDataFile.GetBlocks("WARDROBE");
			CDataBlock theWardrobeBlock = null;
			foreach (CDataBlock eachWardrobeBlock in theWardrobeBlocks)
			{
				// Case-sensitive match against the upper-cased combo text. If several blocks
				// match, each builds a new block, but only the last one is kept in
				// theWardrobeBlock.
				if (eachWardrobeBlock.GetProperty("CLASS").Value.Equals(theSelectedClass))
				{
					theWardrobeBlock = new CDataBlock("WARDROBE", null);
					theWardrobeBlock.AddProperty("STRING", "CLASS", myNewClass.ToUpper());

					if (myOverrideTexturePath)
					{
						CDataProperty theTexturePathProperty = eachWardrobeBlock.GetProperty("TEXTURE");
						if (theTexturePathProperty != null)
						{
							string theTextureFolderPath = Path.GetDirectoryName(theTexturePathProperty.Value);
							string theTextureFilePath = Path.GetFileName(theTexturePathProperty.Value);
							// Replaces only lower-case occurrences of the copied class name in the
							// folder, so .../destroyer/... becomes .../darkknight/... and the file
							// name is kept. If there is no TEXTURE entry, nothing is added.
							string theNewTextureFolderPath = theTextureFolderPath.Replace(theSelectedClass.ToLower(), myTrimNewClass.ToLower());
							theWardrobeBlock.AddProperty("STRING", "TEXTURE", theNewTextureFolderPath + "\\" + theTextureFilePath);
						}
					}
					else
					{
						theWardrobeBlock.AddProperty(eachWardrobeBlock.GetProperty("TEXTURE"));
					}

					if (myOverrideMeshPath)
					{
						CDataProperty theMeshPathProperty = eachWardrobeBlock.GetProperty("MESH");

						if (theMeshPathProperty != null)
						{
							string theMeshFolderPath = Path.GetDirectoryName(theMeshPathProperty.Value);
							string theMeshFilePath = Path.GetFileName(theMeshPathProperty.Value);
							if (myClampFileName)
							{
								string theFileName = Path.GetFileNameWithoutExtension(theMeshPathProperty.Value);
								string theFileExt = Path.GetExtension(theMeshPathProperty.Value);
								// Example: destroyer_helmet_armor_01.mesh, whose name has 25
								// characters, becomes destroyer_helmet_armo.mesh. Names of 21
								// characters or fewer stay unchanged.
								int theClampedLength = Math.Min(theFileName.Length, MAX_BLENDER_FILE_LENGTH);
								theFileName = theFileName.Substring(0, theClampedLength);
								theMeshFilePath = theFileName + theFileExt;
							}
							string theNewMeshFolderPath = theMeshFolderPath.Replace(theSelectedClass.ToLower(), myTrimNewClass.ToLower());
							theWardrobeBlock.AddProperty("STRING", "MESH", theNewMeshFolderPath + "\\" + theMeshFilePath);
						}

						// ITEM_MESH gets the same folder swap and clamping as MESH, and each is
						// added only if the source block has it.
						CDataProperty theItemMeshPathProperty = eachWardrobeBlock.GetProperty("ITEM_MESH");
						if (theItemMeshPathProperty != null)
						{
							string theItemMeshFolderPath = Path.GetDirectoryName(theItemMeshPathProperty.Value);
							string theItemMeshFilePath = Path.GetFileName(theItemMeshPathProperty.Value);
							if (myClampFileName)
							{
								string theFileName = Path.GetFileNameWithoutExtension(theItemMeshPathProperty.Value);
								string theFileExt = Path.GetExtension(theItemMeshPathProperty.Value);
								int theClampedLength = Math.Min(theFileName.Length, MAX_BLENDER_FILE_LENGTH);
								theFileName = theFileName.Substring(0, theClampedLength);
								theItemMeshFilePath = theFileName + theFileExt;
							}
							string theNewItemMeshFolderPath = theItemMeshFolderPath.Replace(theSelectedClass.ToLower(), myTrimNewClass.ToLower());
							theWardrobeBlock.AddProperty("STRING", "ITEM_MESH", theNewItemMeshFolderPath + "\\" + theItemMeshFilePath);
						}
					}
					else
					{
						// Without the override, both mesh entries are taken from the source block
						// as they are.
						theWardrobeBlock.AddProperty(eachWardrobeBlock.GetProperty("MESH"));
						theWardrobeBlock.AddProperty(eachWardrobeBlock.GetProperty("ITEM_MESH"));
					}

					// ICON is carried over unchanged in either case.
					theWardrobeBlock.AddProperty(eachWardrobeBlock.GetProperty("ICON"));
				}
			}
			// The new block is added under the file's first block; the source wardrobe blocks are
			// not removed.
			theCDataFile.GetFirstBlock().AddSubBlock(theWardrobeBlock);

			theCDataFile.Save(theDestinationPath);
		}
	}
}
