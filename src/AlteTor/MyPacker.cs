/*
 * Packs a folder tree into one archive file and unpacks it again, and scrambles short strings with
 * the same byte cipher. PackDirectory walks the tree through the SavePack overloads, writing a
 * directory list and the enciphered contents to two temporary files, then joins them behind a
 * header and a trailing checksum. UnpackArchive reads that layout back into a temporary folder,
 * checks the checksum, and lets OpenDirPack move the files to the destination while asking about
 * overwrites. Every cipher call goes through PrcData, which reads bin, writes bout and adds to
 * filechk; all three are static, so calls must not overlap.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace AlteTor
{
	internal sealed class MyPacker
	{
		[Serializable()]
		private sealed class PackerException : Exception
		{
			public PackerException() : base()
			{
			}
			public PackerException(string message, string fname) : base(string.Format(CultureInfo.CurrentUICulture, ResourceKeys.GetString(1526898123), AppContext.GetInstance().Translate(message)+ResourceKeys.GetString(1526906502)+fname))
			{
			}
		}
		/// <summary>
		/// DrRecord is the overwrite answer for the current file; DrResponse keeps an answer that
		/// OpenDirPack applies to every later conflict once the dialog's chall box was checked, and
		/// stays None until then.
		/// </summary>
		private static DialogResult DrRecord;
		private static DialogResult DrResponse;
		/// <summary>
		/// Shared chunk buffers: callers fill bin, PrcData writes the same count of result bytes to
		/// bout, so no chunk or text may exceed 65536 bytes.
		/// </summary>
		private static byte[] bin = new byte[65536];
		private static byte[] bout = new byte[65536];
		private static byte[] permut = new byte[256];
		private static OverwriteDialog ConflictForm = new OverwriteDialog();
		/// <summary>
		/// Running sum of plain bytes, wrapping on overflow; it is reset only by PackDirectory and
		/// UnpackArchive.
		/// </summary>
		private static uint filechk;
		private static string defaultPassword = ResourceKeys.GetString(1526898113);
		/// <summary>
		/// Returns an empty string on success or the exception message on failure. The archive is
		/// the header string, the Int64 length of the directory list, a flag byte, the options
		/// byte, a zero byte, the directory list, all file contents, and the uint checksum.
		/// </summary>
		internal static string PackDirectory(string path, string destfile, string password, byte options)
		{
			filechk = 0;
			if (string.IsNullOrEmpty(password))
				password = defaultPassword;
			string errorMessage = string.Empty;
			string dirlist = Path.GetTempFileName();
			string tempfile = Path.GetTempFileName();
			FileStream dirWriter = null, tempWriter = null;
			try
			{
				dirWriter = new FileStream(dirlist, FileMode.OpenOrCreate);
				tempWriter = new FileStream(tempfile, FileMode.OpenOrCreate);
				BinaryWriter dirWp = new BinaryWriter(dirWriter);
				// Each file adds an Int64 size and its relative name to the list and its
				// enciphered bytes to tempfile, both in the same order, which unpacking relies on.
				SavePack(Directory.GetFiles(path, ResourceKeys.GetString(1526898157), SearchOption.AllDirectories), path, dirWp, tempWriter, password);
				dirWp.Close();
				tempWriter.Close();
				tempWriter = new FileStream(destfile, FileMode.OpenOrCreate);
				BinaryWriter dWriter = new BinaryWriter(tempWriter);
				dWriter.Write(ResourceKeys.GetString(1526898147));
				dWriter.Write(GetFileSize(dirlist));
				// The flag is 1 only for a caller-supplied password, so unpacking knows to prompt
				// for one.
				byte StrongEnc = 0;
				if (password != defaultPassword)
					StrongEnc = 1;
				dWriter.Write(StrongEnc);
				dWriter.Write(options);
				StrongEnc = 0;
				dWriter.Write(StrongEnc);
				// An empty password makes PrcData copy bytes unchanged, so the list and the
				// already enciphered contents are copied as they are and filechk keeps only the
				// sum from packing.
				SavePack(tempWriter, dirlist, string.Empty);
				SavePack(tempWriter, tempfile, string.Empty);
				dWriter.Write(filechk);
				dWriter.Close();
			}
			catch (Exception exe)
			{
				errorMessage = exe.Message;
			}
			finally
			{
				if (dirWriter != null)
					dirWriter.Close();
				if (tempWriter != null)
					tempWriter.Close();
				try
				{
					File.Delete(dirlist);
				}
				catch
				{
				}
				try
				{
					File.Delete(tempfile);
				}
				catch
				{
				}
			}
			return errorMessage;
		}
		/// <summary>
		/// Returns the options byte of a valid archive, 1 to 3; anything else, a wrong header or a
		/// read error shows an error box and returns 0.
		/// </summary>
		internal static byte ReadPackMode(string path)
		{
			try
			{
				FileStream inFile = new FileStream(path, FileMode.Open);
				using (BinaryReader reader =  new BinaryReader(inFile))
				{
					string ver = reader.ReadString();
					if (ver != ResourceKeys.GetString(1526898147))
						throw new PackerException(ResourceKeys.GetString(1526898166), path);
					reader.ReadInt64();
					reader.ReadByte();
					byte options = reader.ReadByte();
					if (options>3)
						options = 0;
					if (options==0)
						throw new PackerException(ResourceKeys.GetString(1526898166), path);
					return options;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, AppContext.GetInstance().Translate(ResourceKeys.GetString(1526904599)), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 0;
			}

		}
		/// <summary>
		/// Returns an empty string or an error message. Files are first extracted into a folder
		/// made at the path of a fresh temporary file, which is deleted and replaced by a
		/// directory.
		/// </summary>
		internal static string UnpackArchive(string file, string path)
		{
			filechk = 0;
			string scr, password = defaultPassword;
			ProgressForm progw = new ProgressForm();
			string tempfile = Path.GetTempFileName();
			string errorMessage;
			FileStream outFile = null;
			try
			{
				FileStream inFile = new FileStream(file, FileMode.Open);
				using (BinaryReader reader =  new BinaryReader(inFile))
				{
					File.Delete(tempfile);
					Directory.CreateDirectory(tempfile);
					string ver = reader.ReadString();
					if (ver != ResourceKeys.GetString(1526898147))
						throw new PackerException(ResourceKeys.GetString(1526898166), file);
					Int64 mark = reader.ReadInt64();
					byte StrongEnc  = reader.ReadByte();
					// A flag of 1 asks for the password through MainForm; closing that dialog
					// without OK aborts the unpack.
					if (StrongEnc == 1)
					{
						MainForm passForm = new MainForm();
						if (passForm.ShowDialog() != DialogResult.OK)
						{
							passForm.Dispose();
							throw new PackerException(ResourceKeys.GetString(1526898078), file);
						}
						password = passForm.inputBox.Text;
						passForm.Dispose();
					}
					reader.ReadByte();
					reader.ReadByte();
					// current is where file contents start, the list being mark bytes long; AddTo
					// adds up each file size to find the next file's offset.
					Int64 current = inFile.Position+mark;
					Int64 AddTo = 0;
					progw.SetMaximum(100);
					progw.SetValue(0);
					progw.Text = AppContext.GetInstance().Translate(ResourceKeys.GetString(1526898090));
					progw.Show();
					progw.Refresh();
					int l;
					Int64 lg;
					uint fcheck = 0;
					// Each pass reads one list entry, seeks to that file's data, extracts it and
					// then returns to lg to read the next entry.
					while (inFile.Position < current)
					{
						progw.SetValue(((long)System.Math.Round((100 * ((double)inFile.Position))/current)));
						mark = reader.ReadInt64();
						scr = reader.ReadString();
						lg = inFile.Position;
						inFile.Position = current+AddTo;
						AddTo += mark;
						scr = scr.Insert(0, tempfile+'\\');
						string fullScr = Path.GetFullPath(scr);
						string baseDir = Path.GetFullPath(tempfile).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
						// A name that resolves outside the temporary folder, for example one
						// climbing out with "..", rejects the whole archive.
						if (!fullScr.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
							throw new PackerException(ResourceKeys.GetString(1526898166), file);
						scr = fullScr;
						if (!Directory.Exists(Path.GetDirectoryName(scr)))
							Directory.CreateDirectory(Path.GetDirectoryName(scr));
						outFile = new FileStream(scr, FileMode.OpenOrCreate);
						if (mark > 0)
							do
							{
								if (mark < 65536)
									l = (int)mark;
								else
									l = 65536;
								l = inFile.Read(bin, 0, l);
								PrcData(l, password, false);
								mark = mark - l;
								outFile.Write(bout, 0, l);
							} while (mark > 0);
						outFile.Close();
						// These four bytes follow the file just written; only the value read after
						// the last file is kept, and that is where the little-endian checksum
						// sits.
						l = inFile.Read(bin, 0, 4);
						fcheck = (bin[0])+(bin[1]*256u)+(bin[2]*65536u)+(bin[3]*16777216u);
						inFile.Position = lg;
					}
					if (fcheck != filechk)
						throw new PackerException(ResourceKeys.GetString(1526898099), file);
					// Clears any apply-to-all answer so every unpack starts by asking.
					DrResponse = DialogResult.None;
					errorMessage = OpenDirPack(tempfile, path);
					try
					{
						Directory.Delete(tempfile, true);
					}
					catch
					{
					}
				}
			}
			catch(Exception e)
			{
				if (outFile != null)
					outFile.Close();
				progw.AllowClose = true;
				progw.Close();
				
				try
				{
					Directory.Delete(tempfile, true);
				}
				catch
				{
				}
				
				return e.Message;
			}
			progw.AllowClose = true;
			progw.Close();
			
			return errorMessage;
		}
		/// <summary>
		/// Enciphers the text with the default password, or another one when CultureId is 1, and
		/// keeps one character of each byte formatted by the resource string, the second when the
		/// result has two.
		/// </summary>
		internal static string ScrambleText(string inp)
		{
			string password = defaultPassword;
			int i;
			if (AppContext.CultureId==1)
				password = ResourceKeys.GetString(1526898243);
			for(i = 0;i<inp.Length;i++)
				bin[i] = (byte)inp[i];
			PrcData(inp.Length, password, true);
			string res = string.Empty, sres;
			for(i = 0;i<inp.Length;i++)
			{
				sres = string.Format(ResourceKeys.GetString(
					1526898287),Convert.ToInt32(bout[i]));
				if (sres.Length>1)
					res+= sres[1];
				else
					res+= sres[0];
			}

			return res;
		}

		/// <summary>
		/// Same cipher with the default password; each byte becomes exactly two characters, padded
		/// with the resource prefix, which is the pair HexDecodeText parses in base 16.
		/// </summary>
		internal static string HexEncodeText(string inp)
		{
			int i;
			for(i = 0;i<inp.Length;i++)
				bin[i] = (byte)inp[i];
			PrcData(inp.Length, defaultPassword, true);
			string res = string.Empty, sres;
			for(i = 0;i<inp.Length;i++)
			{
				sres = string.Format(ResourceKeys.GetString(
					1526898287),Convert.ToInt32(bout[i]));
				if (sres.Length<2)
					sres = ResourceKeys.GetString(1526898275)+sres;
				res += sres;
			}
			return res;

		}

		/// <summary>
		/// Reverses HexEncodeText: since XOR with the same keystream undoes itself, re-running
		/// PrcData on the parsed bytes restores the text; a trailing odd character is ignored and
		/// bad input yields the resource fallback string.
		/// </summary>
		internal static string HexDecodeText(string inp)
		{
			string result = string.Empty;
			try
			{
				for(int i=0;i<inp.Length/2;i++)
				{
					bin[i] = (byte)Convert.ToInt32(inp.Substring(i*2, 2), 16);
				}
				PrcData(inp.Length/2, defaultPassword, true);
				for(int i=0;i<inp.Length/2;i++)
				{
					result += (char)bout[i];
				}
			}
			catch
			{
				result = ResourceKeys.GetString(1526904370);
			}
			return result;
		}
		/// <summary>
		/// RC4-style stream cipher over bin into bout. The permutation is rebuilt from the password
		/// on every call, so each call, and thus each 64 KB file chunk, starts from the beginning
		/// of the keystream; packing and unpacking chunk the same way, so they stay in step.
		/// </summary>
		private static void PrcData(int count, string password, bool code = false)
		{
			// generate keystream
            if (string.IsNullOrEmpty(password))
            {
                for (int i = 0; i < count; i++)
					bout[i] = bin[i];
				return;
            }
            {
                int x;
                int k = password.Length;
                int j = 0;
                byte temp;		    
        		
                // key-scheduling algorithm
                for (x=0; x<= 255;x++)
                        permut[x] = (byte)x;

                // Key schedule: password characters are used cyclically, character x mod length,
                // so a 3-character password feeds its characters 0,1,2,0,1,2... into the 256
                // swaps.
                for (x=0; x<= 255;x++)
                {
                        j= (j + permut[x] + password[x%k]) % 256;
                        temp = permut[x];
                        permut[x] = permut[j];
                        permut[j] = temp;
                }
                // pseudo random generator
                x=0;j=0;
                for (int counter=0; counter< count; counter++)
                {
                        x++;
                        if (x>255) x =0;
                        j= (j + permut[x]) % 256;
                        temp = permut[x];
                        permut[x] = permut[j];
                        permut[j] = temp;
                        temp = (byte)((permut[x]+ permut[j]) %256);
	                    // filechk always sums plain bytes: the input when enciphering (code true)
	                    // and the output when deciphering, so both sides get the same total.
	                    if (code) filechk+=bin[counter];
                        bout[counter] = (byte)(permut[temp] ^ bin[counter]);
	                    if (!code) filechk+=bout[counter];
                }
            }
		}
		/// <summary>
		/// Moves every file under path to the same relative place under dest and returns an empty
		/// string, or the message of the first failure, including a cancel.
		/// </summary>
		private static string OpenDirPack(string path, string dest)
		{
			string ScrDir, DestDir;
			bool filedel = true;
			string[] files;
			try
			{
				files = Directory.GetFiles(path, ResourceKeys.GetString(1526898157), SearchOption.AllDirectories);
				foreach (string fileName in files)
				{
					if (Directory.Exists(fileName))
					{
						ScrDir = OpenDirPack(fileName, dest+'\\'+fileName.Substring(path.Length).Trim('\\'));
						if (string.IsNullOrEmpty(ScrDir))
							continue;
						return ScrDir;
					}
					DestDir = dest+'\\'+fileName.Substring(path.Length).Trim('\\');
				    if (!Directory.Exists(Path.GetDirectoryName(DestDir)))
    						Directory.CreateDirectory(Path.GetDirectoryName(DestDir));
					if (File.Exists(DestDir))
					{
						if (DrResponse == DialogResult.None)
						{
							ConflictForm.chall.Checked = false;
							ConflictForm.lblDest.Text = DestDir;
							ConflictForm.lblDDim.Text = (GetFileSize(DestDir)).ToString(AppContext.GetInstance().RegionalCulture.NumberFormat)+ResourceKeys.GetString(1526898299);
							ConflictForm.lblScr.Text = (GetFileSize(fileName))+ResourceKeys.GetString(1526898299);
							DrRecord = ConflictForm.ShowDialog();
							// Checking chall stores the answer in DrResponse so later conflicts
							// skip the dialog.
							if (ConflictForm.chall.Checked)
								DrResponse = DrRecord;
						}
						else
						{
							DrRecord = DrResponse;
						}
						if (DrRecord == DialogResult.Yes)
						{
							try
							{
								File.Delete(DestDir);
							}
							catch (System.IO.IOException)
							{
								MessageBox.Show(AppContext.GetInstance().Translate(ResourceKeys.GetString(1526898189)) + ResourceKeys.GetString(1526906502) + DestDir, AppContext.GetInstance().Translate(ResourceKeys.GetString(1526906463)), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
								// When the old file cannot be deleted the move of this one file is
								// skipped; filedel is set back to true after each file.
								filedel = false;
							}
						}
						if (DrRecord == DialogResult.Cancel)
						{
							throw new PackerException(ResourceKeys.GetString(1526898078),string.Empty);
						}
					}
					else
					{
						DrRecord = DialogResult.Yes;
					}
					// Non-conflicting files count as Yes and are moved; a No answer leaves the
					// extracted copy in the temporary folder, which is deleted afterwards.
					if (DrRecord == DialogResult.Yes)
					{
						if (filedel)
							File.Move(fileName, DestDir);
					}
					filedel = true;
				}
			}
			catch (Exception e)
			{
				return e.Message;
			}
			return string.Empty;
		}
		internal static string ToUpperSafe(string src)
		{
			if (string.IsNullOrEmpty(src))
				return string.Empty;
			return src.ToUpper(CultureInfo.CurrentCulture);
		}
		private static void SavePack(string[] fList, string srcfolder, BinaryWriter dirWriter, FileStream tmpWriter, string password)
		{
			string destfile;
			foreach (string fileName in fList)
			{
				if (Directory.Exists(fileName))
				{
					SavePack(Directory.GetFiles(fileName, ResourceKeys.GetString(1526898157), SearchOption.AllDirectories), srcfolder, dirWriter, tmpWriter, password);
					continue;
				}
				destfile = fileName;
				// The folder prefix is compared upper-cased, so it is stripped regardless of
				// letter case, leaving a name such as "sub\a.txt".
				if (ToUpperSafe(destfile).StartsWith(ToUpperSafe(srcfolder)))
					destfile = destfile.Substring(srcfolder.Length).Trim('\\');
				dirWriter.Write(GetFileSize(fileName));
				dirWriter.Write(destfile);
				SavePack(tmpWriter, fileName, password);
			}
		}
		private static long GetFileSize(string fname)
		{
			FileInfo fileInfo = new FileInfo(fname);
			return(fileInfo.Length);
		}
		/// <summary>
		/// Reads in 65536-byte chunks until a short read; a 150000-byte file gives 65536, 65536 and
		/// 18928, while a 65536-byte file ends with an empty read.
		/// </summary>
		private static void SavePack(FileStream outFile, string srcfile, string password)
		{
			FileStream inFile = new FileStream(srcfile, FileMode.Open);
			int len;
			try
			{
				do
				{
					len = inFile.Read(bin, 0, 65536);
					PrcData(len, password, true);
					outFile.Write(bout, 0, len);
				} while (len == 65536);
			}
			finally
			{
				inFile.Close();
			}
		}
	}
}
