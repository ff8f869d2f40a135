/*
 * Runs ProvisioningProcess against a temporary folder tree, with the static FileHelper swapped for
 * a card whose path and copy result each test sets. Each test checks the result code from Run and
 * what ends up under the root. The constructor installs the card. Dispose restores the saved
 * helper and deletes the whole tree, including the root's _old copy.
 */
using System;
using System.IO;
using Cyritro.RunTime;
using Evteza.IO;
using Xunit;

namespace Cyritro.Tests.App
{
	/// <summary>
	/// The engine's first start step: what an SD card brings (nw.provisioning, nw.update,
	/// nw.delete.txt) is applied to the app's root folder. The card is a folder here.
	/// </summary>
	[Collection("Evteza")]
	public class ProvisioningTests : IDisposable
	{
		/// <summary>The device's removable card, mounted at a folder; copying is the app's own.</summary>
		class SdCard : IFileSystemHelper
		{
			public string Path;

			/// <summary>The card is pulled while a folder is being copied from it.</summary>
			public bool Pulled;

			public string GetSDCardPath() => Path;

			/// <summary>
			/// Copying still happens when Pulled is set; only the reported result turns false, as
			/// if the card left during the copy.
			/// </summary>
			public bool CopyFolder(string sourcePath, string destPath, bool replace = true) => Misc.FileHelper.This.CopyFolder(sourcePath, destPath, replace) && !Pulled;

			public string CheckPathPartForCombine(string part, bool isRoot = false) => Misc.FileHelper.This.CheckPathPartForCombine(part, isRoot);
		}

		/// <summary>
		/// Kept so Dispose can restore the shared static helper. The Evteza collection keeps xUnit
		/// from running these tests alongside the other tests in that collection.
		/// </summary>
		readonly IFileSystemHelper helper = ProvisioningProcess.FileHelper;
		readonly string dir = Path.Combine(Path.GetTempPath(), "cyritro-prov-" + Guid.NewGuid().ToString("N"));
		readonly SdCard card = new SdCard();
		readonly string root;

		public ProvisioningTests()
		{
			card.Path = Path.Combine(dir, "card");
			root = Path.Combine(dir, "sdcard", "nw");
			Directory.CreateDirectory(card.Path);
			ProvisioningProcess.FileHelper = card;
		}

		public void Dispose()
		{
			ProvisioningProcess.FileHelper = helper;
			Directory.Delete(dir, true);
		}

		string Write(string folder, string file, string text)
		{
			var path = Path.Combine(folder, file);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void ProvisioningFolder_ReplacesTheRootOnceAndKeepsTheOldOne()
		{
			Write(root, "config/mnav.txt", "old");
			// The pause makes the card's folder newer than the root, which Run needs before it
			// replaces the root.
			System.Threading.Thread.Sleep(20);
			Write(Path.Combine(card.Path, "nw.provisioning"), "config/mnav.txt", "devid=40");

			Assert.Equal(ProvisioningProcess.RESULT_PROVISIONED, ProvisioningProcess.This.Run(root));
			Assert.Equal("devid=40", File.ReadAllText(Path.Combine(root, "config", "mnav.txt")));
			Assert.Equal("old", File.ReadAllText(Path.Combine(root + "_old", "config", "mnav.txt")));

			// The card's folder is now older than the root: nothing more to do.
			Assert.Equal(ProvisioningProcess.RESULT_NO_CHANGE, ProvisioningProcess.This.Run(root));

			// With no card at all, Run reports no change rather than failing.
			card.Path = null;
			Assert.Equal(ProvisioningProcess.RESULT_NO_CHANGE, ProvisioningProcess.This.Run(root));
		}

		[Fact]
		public void ProvisioningFolder_CardPulledWhileCopying_PutsTheOldRootBack()
		{
			Write(root, "config/mnav.txt", "old");
			System.Threading.Thread.Sleep(20);
			Write(Path.Combine(card.Path, "nw.provisioning"), "config/mnav.txt", "devid=40");
			card.Pulled = true;

			// A failed copy gives no change, and the previous root is back in place.
			Assert.Equal(ProvisioningProcess.RESULT_NO_CHANGE, ProvisioningProcess.This.Run(root));
			Assert.Equal("old", File.ReadAllText(Path.Combine(root, "config", "mnav.txt")));
		}

		[Fact]
		public void UpdateFolderAndDeleteList_ChangeOnlyWhatTheyName()
		{
			Write(root, "config/mnav.txt", "devid=40");
			var relative = Write(root, "data/old.db", "x");
			var absolute = Write(root, "logs/a.log", "x");
			Write(root, "data/keep.db", "x");
			// One entry is relative to the root with a leading slash, and the other is absolute;
			// both files go, and keep.db stays.
			Write(card.Path, "nw.delete.txt", "/data/old.db\n" + absolute + "\n");
			Write(Path.Combine(card.Path, "nw.update"), "forms/f1.xml", "<form/>");

			Assert.Equal(ProvisioningProcess.RESULT_UPDATED, ProvisioningProcess.This.Run(root));

			Assert.False(File.Exists(relative));
			Assert.False(File.Exists(absolute));
			Assert.True(File.Exists(Path.Combine(root, "data", "keep.db")));
			Assert.Equal("<form/>", File.ReadAllText(Path.Combine(root, "forms", "f1.xml")));
			Assert.Equal("devid=40", File.ReadAllText(Path.Combine(root, "config", "mnav.txt")));
		}
	}
}
