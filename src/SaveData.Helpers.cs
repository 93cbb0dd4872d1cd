/*
 * Helpers for the SaveData form that clean up text, decode Base64, find tree nodes by path, choose
 * output locations and stop the worker thread. BrowseButton_Click sets Destination_Folder_Path to
 * a new timestamped subfolder of the folder the user picks, and getPSTPath later builds each
 * output file path inside it, so the folder has to be chosen first. When splitting is on,
 * getPSTPath numbers files from the shared pstFileNumber counter, which advances once per call.
 * CancelButton_Click and SaveData_FormClosing both abort the m_searchandreplace thread if it is
 * running, and the cancel route also sets cancelRequested. GetTypeIndex maps a name and a text to
 * a small integer code.
 */
using MRG.Controls.UI;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZo
{
	public partial class SaveData : Form
	{
		/// <summary>
		/// Rewrites the input through a fixed sequence of literal and regular-expression
		/// replacements, each working on the output of the step before it. Moving a step can
		/// therefore change what later patterns see and match. Most regex steps ignore case, and a
		/// null source throws at the first Replace call.
		/// </summary>
		public static string ConvertHtmlToText(string source)
		{

                // The first three steps are literal string replacements, not patterns, so they
                // match only exact, case-sensitive text.
                string result = source.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1646), (ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866)));
			result = result.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1652), (ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866)));
			result = result.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1658), string.Empty);
			result = Regex.Replace(result, (ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1664)), (ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866)));
			result = Regex.Replace(result, (ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1676)), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1714), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1730), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1780), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1798), string.Empty, RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1840), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1882), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1902), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1956), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1978), string.Empty, RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2028), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2068), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2086), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2138), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2158), string.Empty, RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2204), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1658), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2238), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(904), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2266), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(904), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2294), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2330), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2342), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2330), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2376), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2408), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2416), string.Empty, RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2434), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2450), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2466), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2476), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2496), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2516), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2534), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2546), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(600), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(660), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(666), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2564), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2580), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2590), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2604), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2614), string.Empty, RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2638), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2408), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2662), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2686), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2694), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2718), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2726), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2750), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2758), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2408), RegexOptions.IgnoreCase);
			result = Regex.Replace(result, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2782), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2750), RegexOptions.IgnoreCase);
			// text and text2 are the starting search strings for the loop below, and both grow by
			// one piece on every pass.
			string text = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2800);
			string text2 = ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2810);
			// The bound re-reads result.Length on each pass, so the number of passes follows the
			// string's current length as replacements shorten or lengthen it, and an empty result
			// skips the loop. Example: if result has 40 characters and a pass leaves 35, the loop
			// keeps going only while i stays below 35.
			for (int i = 0; i < result.Length; i++)
			{

					// Each pass replaces the current forms of both search strings. Shorter forms
					// are replaced on earlier passes, so what a later, longer form can still match
					// depends on what those passes left behind.
					result = result.Replace(text, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2408));
					result = result.Replace(text2, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2824));
					// Appending here widens the search strings only for the next pass, because the
					// current pass has already used them.
					text += ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1646);
					text2 += ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1658);

			}
			return result;
		}

		/// <summary>
		/// Replaces every match of one pattern in the whole string with the same replacement string
		/// that ConvertHtmlToText uses in several steps. RegexOptions.Compiled makes the first call
		/// slower in exchange for faster matching afterwards. A null str makes Regex.Replace throw
		/// ArgumentNullException.
		/// </summary>
		public string RemoveSpecialCharacters(string str)
		{
			return Regex.Replace(str, ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2836), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(866), RegexOptions.Compiled);
		}

		private string DecodeBase64(string encoded)
		{
			// Convert.FromBase64String throws FormatException when the input is not valid Base64
			// and ArgumentNullException for null; neither is caught here, so callers must handle
			// them.
			byte[] bytes = Convert.FromBase64String(encoded);
			// Encoding.UTF8 turns bytes that are not valid UTF-8 into the U+FFFD replacement
			// character instead of throwing.
			return Encoding.UTF8.GetString(bytes);
		}

		/// <summary>
		/// Returns the text of the first element of an array value, or a fixed fallback string when
		/// value is null.
		/// </summary>
		private static string GetFirstItemText(object value)
		{
			if (value == null)
			{

					return ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2870);

			}
			// A non-null value must be an array castable to object[] with at least one non-null
			// element; otherwise the cast, the index or ToString throws.
			return ((object[])value)[0].ToString();
		}

		/// <summary>
		/// Searches the tree depth-first, in pre-order, for the first node whose FullPath equals
		/// path, using an exact, case-sensitive comparison, and returns null when nothing matches.
		/// Example: a search for A\B checks node A, finds no match, recurses into A's children and
		/// returns B before it looks at A's later siblings.
		/// </summary>
		public TreeNode GetNodeFromPath(TreeNodeCollection nodes, string path)
		{
			TreeNode result = null;
			foreach (TreeNode treeNode in nodes)
			{
					// FullPath joins the text of each ancestor with the TreeView's PathSeparator,
					// so path must be written with that same separator.
					if (treeNode.FullPath == path)
					{
							return treeNode;
					}
					// Only nodes with children are searched recursively; otherwise result stays
					// null and the check below moves on to the next sibling.
					if (treeNode.Nodes.Count > 0)
					{
							result = this.GetNodeFromPath(treeNode.Nodes, path);
					}
					// A non-null result from a subtree ends the whole search, so the first match
					// in pre-order wins over any later node with the same path.
					if (result != null)
					{
							return result;
					}
			}

			return null;
		}

		/// <summary>
		/// Lets the user pick a base folder, then creates a new subfolder under it named after the
		/// current time and shows that path in the textbox.
		/// </summary>
		private void BrowseButton_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{

					// Starts from the newly selected path each time, so a second OK does not nest
					// inside the previous timestamped folder.
					this.Destination_Folder_Path = folderBrowserDialog.SelectedPath;
					// DateTime.Now.ToString() uses the current culture's format, so the
					// replacements below work on text that differs between cultures.
					string timeStamp = DateTime.Now.ToString();
					timeStamp = timeStamp.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(654), "");
					timeStamp = timeStamp.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(150), "");
					timeStamp = timeStamp.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(648), "");
					timeStamp = timeStamp.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(600), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2882));
					timeStamp = timeStamp.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(156), ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2882));
					this.Destination_Folder_Path = this.Destination_Folder_Path + ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2888) + timeStamp + ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(648);
					// CreateDirectory creates any missing parent folders and does nothing if the
					// folder already exists.
					Directory.CreateDirectory(this.Destination_Folder_Path);
					this.textbox_selected_folder.Text = this.Destination_Folder_Path;
			}
			// The dialog is disposed on both the OK and the cancel route; on cancel nothing on the
			// form changes.
			folderBrowserDialog.Dispose();
		}

		/// <summary>
		/// Builds the full output file path inside Destination_Folder_Path from
		/// DestinationStoreName, and stores the chosen base name in fileName as a side effect.
		/// </summary>
		public string getPSTPath(string SelectedFolder)
		{

				// With splitting on, two substrings are removed from the store name and the
				// current pstFileNumber is appended. The counter then advances, so if it starts at
				// 1, consecutive calls get 1, 2, 3.
				if (this.chkSplitFile.Checked)
				{
						this.fileName = this.DestinationStoreName;
						this.fileName = this.fileName.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2910), "");
						this.fileName = this.fileName.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2922), "");
						this.fileName = this.fileName + ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2934) + this.pstFileNumber.ToString() + ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2940);
						this.pstFileNumber++;
		
				}
				else
				{

						// Without splitting, the store name is used as is and pstFileNumber is
						// left unchanged.
						this.fileName = this.DestinationStoreName;
			
				}
				// Destination_Folder_Path should already be set, normally by BrowseButton_Click;
				// otherwise the path is built without that folder.
				string pstPath = this.Destination_Folder_Path + ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(648) + this.fileName + ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2946);
				// When a file with the computed name already exists, a timestamp is inserted
				// between the name and the extension instead of reusing the name.
				if (File.Exists(pstPath))
				{

							// This timestamp removes characters from the culture-dependent date
							// text, while the one in BrowseButton_Click swaps some of them for
							// another piece.
							string timeStamp = DateTime.Now.ToString();
							timeStamp = timeStamp.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(654), "");
							timeStamp = timeStamp.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(648), "");
							timeStamp = timeStamp.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(600), "");
							timeStamp = timeStamp.Replace(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(684), "");
							pstPath = this.Destination_Folder_Path + ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(648) + this.fileName + timeStamp + ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2946);

				}
				// The chosen path is also kept in Destination_PST_File_Location, so other members can
				// read the last generated file path.
				this.Destination_PST_File_Location = pstPath;
				return pstPath;
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			// Asks for confirmation with pd.pd_title as the caption; on No nothing happens and the
			// work goes on.
			if (MessageBox.Show(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(2958), this.pd.pd_title, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{

					// The flag is set before the thread check, so it is set even when that check
					// or the abort throws or is skipped.
					this.cancelRequested = 1;
					// Any exception from the thread check or from Abort is swallowed, so the form
					// still closes.
					try
					{
							if (this.m_searchandreplace.ThreadState == ThreadState.Running && this.m_searchandreplace != null)
							{
									this.m_searchandreplace.Abort();
									this.ths = null;
							}
					}
					catch
					{
					}
					// Close raises FormClosing, whose handler runs the same check. Once Abort has
					// been requested, the thread's state is no longer exactly Running, so it is
					// not aborted a second time.
					base.Close();
			}
		}

		/// <summary>
		/// Runs on every close path, including the X button, so a running conversion thread is also
		/// stopped, releasing what it holds, when the user does not go through the Cancel button.
		/// </summary>
		private void SaveData_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Exceptions are swallowed and e.Cancel is never set, so closing goes ahead whatever
			// happens to the thread.
			try
			{

					if (this.m_searchandreplace.ThreadState == ThreadState.Running && this.m_searchandreplace != null)
					{

							this.m_searchandreplace.Abort();
							this.ths = null;

					}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Maps name, and in some branches text, to a code from 0 to 10 through an ordered if/else
		/// chain. The first matching branch wins, so reordering branches changes results. Example:
		/// a name equal to ProductName gives 0 even when text holds a marker tested later.
		/// </summary>
		private int GetTypeIndex(string name, string text)
		{
			int result = 0;
			// ProductName is the form's product name from the assembly's attributes; both == and
			// Contains compare ordinally and case-sensitively.
			if (name == this.ProductName)
			{
					result = 0;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3006) || name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3020))
			{
					result = 3;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3050) || name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1292))
			{
					result = 10;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3062))
			{
					result = 9;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3106))
			{
					result = 7;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1262))
			{
					result = 5;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3126))
			{
					result = 10;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1316))
			{
					result = 4;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1224) || text.Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1586)) || text.Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3148)))
			{
					// From this branch on, a match can come from text alone, whatever the name.
					// text is first read here, so a null text throws only for names that reach
					// this point.
					result = 2;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1204) || text.Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1378)) || text.Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3174)))
			{
					result = 1;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1510) || text.Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1536)) || text.Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3208)))
			{
					result = 8;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1244) || text.Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3240)) || text.Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3266)))
			{
					result = 6;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3292))
			{
					result = 10;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3302) || name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3320) || name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1478) || text.Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(1490)) || text.Contains(ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3336)))
			{
					result = 9;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3356))
			{
					result = 10;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3376))
			{
					result = 10;
			}
			else if (name == ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd.Gard20JhnC(3400))
			{
					result = 10;
			}
			else
			{
					// Any name not matched above falls back to 10, the same code that several
					// explicit branches return.
					result = 10;
			}

			return result;
		}
	}
}
