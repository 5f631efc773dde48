/*
 * Tests the archive packer with real folders in the temp directory: packing, unpacking with and
 * without a password, overwrite questions, the stored pack mode, hex text decoding and the
 * progress form. WithArchive builds a source tree and an archive for each case and removes
 * everything afterwards. Ui.Answer lines up the replies for the dialogs the packer opens, one per
 * dialog in turn. Results are checked both by the returned error text, where an empty string means
 * success, and by comparing whole folder trees.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlteTor;
using Xunit;

public class PackerTests
{
    // The stand-in string table lists only files named "1526898157"; its errors read "1526898123".
    private const string Name = "1526898157";
    /// <summary>
    /// The same listed name sits at the root, one folder deep and two folders deep, so restoring
    /// nested paths is covered too.
    /// </summary>
    private static readonly string[] Paths = { Name, "a/" + Name, "a/b/" + Name };

    private static string NewFolder()
    {
        // A Guid keeps separate runs from sharing a folder.
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "PackerTests-" + Guid.NewGuid())).FullName;
    }

    private static void Write(string root, string text)
    {
        foreach (string file in Paths)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, file)));
            // Each file holds the prefix plus its own relative path. That way contents differ per
            // file, and the first three characters tell an old copy from a new one.
            File.WriteAllText(Path.Combine(root, file), text + file);
        }
    }

    private static Dictionary<string, string> Read(string root)
    {
        // Keys are paths relative to root, with the +1 dropping the separator, so two trees
        // compare equal only when they have the same names and contents.
        return Directory.GetFiles(root, "*", SearchOption.AllDirectories)
            .ToDictionary(f => f.Substring(root.Length + 1), File.ReadAllText);
    }

    private static string[] TempFolders()
    {
        // Snapshots of these folders, taken before and during unpacking, reveal any scratch folder
        // the unpacking creates.
        return Directory.GetDirectories(Path.GetTempPath(), "tmp*.tmp");
    }

    /// <summary>
    /// Packs a tree of three listed files and one unlisted file into a new folder, runs body with
    /// the tree, the archive and an empty destination, and deletes them all afterwards.
    /// </summary>
    private static void WithArchive(string password, byte options, Action<string, string, string> body)
    {
        string source = NewFolder(), target = NewFolder(), work = NewFolder();
        try
        {
            Write(source, "new ");
            File.WriteAllText(Path.Combine(source, "a", "other.txt"), "not packed");
            string archive = Path.Combine(work, "archive");
            // An empty string from PackDirectory means the pack worked.
            Assert.Equal("", MyPacker.PackDirectory(source, archive, password, options));
            // Removing the unlisted file after packing makes the source tree equal to what the
            // archive should restore, so the equality checks also prove that file was not packed.
            File.Delete(Path.Combine(source, "a", "other.txt"));
            body(source, archive, target);
        }
        finally
        {
            // Runs even when body fails, so no test leaves folders behind.
            foreach (string folder in new[] { source, target, work })
                Directory.Delete(folder, true);
        }
    }

    private static Action<Form> Password(string text)
    {
        // Fills the password box of the prompt and confirms it; the cast fails on any other
        // dialog.
        return dialog =>
        {
            ((MainForm)dialog).inputBox.Text = text;
            dialog.DialogResult = DialogResult.OK;
        };
    }

    private static Action<Form> Overwrite(DialogResult answer, bool forAll, List<string> asked)
    {
        return dialog =>
        {
            OverwriteDialog conflict = (OverwriteDialog)dialog;
            // Records the full path of each file the dialog asks about, so tests can tell which
            // files were asked about and in what order.
            asked.Add(Path.GetFullPath(conflict.lblDest.Text));
            conflict.chall.Checked = forAll;
            conflict.DialogResult = answer;
        };
    }

    [Fact]
    public void ARoundTripWithTheDefaultKeyRestoresTheListedFilesAndKeepsTheOptions()
    {
        Ui.Run(main => WithArchive(null, 2, (source, archive, target) =>
        {
            Assert.Equal("", MyPacker.UnpackArchive(archive, target));
            Assert.Equal(Read(source), Read(target));
            // The options byte given to PackDirectory is read back from the archive.
            Assert.Equal(2, MyPacker.ReadPackMode(archive));
        }));
    }

    [Fact]
    public void APasswordIsAskedForAndAWrongOrCancelledOneWritesNothingAndLeavesNoTempFolder()
    {
        Ui.Run(main => WithArchive("secret", 1, (source, archive, target) =>
        {
            string[] before = TempFolders();
            int during = 0;
            Ui.Answer(dialog =>
            {
                // Counted while the prompt is open, which shows that exactly one scratch folder
                // exists during unpacking.
                during = TempFolders().Except(before).Count();
                Password("wrong")(dialog);
            }, Ui.With(DialogResult.Cancel));
            // The first call gets the wrong password and the second a cancelled prompt; both
            // return the same error text and write nothing.
            Assert.Equal("1526898123", MyPacker.UnpackArchive(archive, target));
            Assert.Equal("1526898123", MyPacker.UnpackArchive(archive, target));
            Assert.Empty(Directory.GetFileSystemEntries(target));
            Assert.Equal(1, during);
            // The scratch folder is gone again after both failures.
            Assert.Empty(TempFolders().Except(before));
            Ui.Answer(Password("secret"));
            Assert.Equal("", MyPacker.UnpackArchive(archive, target));
            Assert.Equal(Read(source), Read(target));
        }));
    }

    [Fact]
    public void ReadPackModeOfAFileThatIsNoArchiveShowsAnErrorAndGivesZero()
    {
        string folder = NewFolder();
        try
        {
            string file = Path.Combine(folder, "plain.txt");
            File.WriteAllText(file, "no archive at all, just some text");
            Ui.Run(main =>
            {
                List<string> captions = Ui.Answer(Ui.With(DialogResult.OK));
                // A plain text file is no archive: the mode comes back as 0 and exactly one
                // message box is shown.
                Assert.Equal(0, MyPacker.ReadPackMode(file));
                Assert.Equal(new[] { "1526904599" }, captions);
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void ExistingFilesAreKeptOverwrittenForAllOrStopTheUnpacking()
    {
        Ui.Run(main => WithArchive(null, 3, (source, archive, target) =>
        {
            Write(target, "old ");
            Func<string, string> text = file => File.ReadAllText(file).Substring(0, 3);
            List<string> asked = new List<string>();
            // The first conflict is kept with No and the second overwritten with Yes for all, so
            // the third file is never asked about.
            Ui.Answer(Overwrite(DialogResult.No, false, asked), Overwrite(DialogResult.Yes, true, asked));
            Assert.Equal("", MyPacker.UnpackArchive(archive, target));
            Assert.Equal(2, asked.Count);
            string[] files = Paths.Select(p => Path.GetFullPath(Path.Combine(target, p))).ToArray();
            // The asked files in order, then the one never asked: kept old, overwritten new,
            // silently overwritten new.
            Assert.Equal(new[] { "old", "new", "new" }, asked.Concat(files.Except(asked)).Select(text));

            Dictionary<string, string> kept = Read(target);
            // Cancel on the first conflict stops the unpacking with an error after that single
            // dialog and leaves the target as it was.
            List<string> captions = Ui.Answer(Overwrite(DialogResult.Cancel, false, asked));
            Assert.Equal("1526898123", MyPacker.UnpackArchive(archive, target));
            Assert.Single(captions);
            Assert.Equal(kept, Read(target));
        }));
    }

    [Fact]
    public void HexDecodeTextDecryptsWithTheDefaultKeyAndRejectsNonHex()
    {
        // RC4 with the key "1526898113" of "Skin package", computed independently.
        Assert.Equal("Skin package", MyPacker.HexDecodeText("12265834CF869A22DCA8DBBB"));
        // Text that is not hex gives this error text instead of throwing.
        Assert.Equal("1526904370", MyPacker.HexDecodeText("15zz"));
    }

    [Fact]
    public void ProgressFormKeepsItsValueInRangeAndClosesOnlyWhenAllowed()
    {
        Ui.Run(main =>
        {
            using (ProgressForm progress = new ProgressForm())
            {
                progress.SetMaximum(-5);
                progress.SetValue(10);
                // A negative maximum acts as 1, so 10 is cut to 1 and -3 is raised to 0.
                Assert.Equal(1, progress.GetValue());
                progress.SetValue(-3);
                Assert.Equal(0, progress.GetValue());
                progress.SetMaximum(100);
                progress.SetValue(80);
                progress.SetMaximum(50);
                // Lowering the maximum pulls the value of 80 down to the new maximum of 50.
                Assert.Equal(50, progress.GetValue());
                progress.Show();
                Ui.Pump(50);
                // The mh control stays hidden once the form is shown.
                Assert.False(progress.mh.Visible);
                progress.Close();
                Ui.Pump(50);
                // Close is ignored until AllowClose is set.
                Assert.True(progress.Visible);
                progress.AllowClose = true;
                progress.Close();
                Ui.Pump(50);
                Assert.False(progress.Visible);
            }
        });
    }
}
