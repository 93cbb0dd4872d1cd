/*
 * Exports the messages of one folder of a mail store, reached through SourceStorage, in one of
 * three ways picked by a selection string: as separate files under Destination_Folder_Path, or as
 * messages added to a folder object under folderPath2 or under folderPath1. Every change to the
 * form goes through BeginInvoke, so each is queued to the form's thread and runs in the order it
 * was queued. That order is the control lock, then the progress range, then one progress step per
 * extracted message, then either a completion reset or an error reset. A failure on one message is
 * reported and skipped, while any other exception ends the branch at once.
 */
using System;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using Aspose.Email;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static ggR28nsJVAaC6qvGy2.s5FuYZGG2RKhYsesRd;

namespace RaldaZo
{
    public partial class SaveData : System.Windows.Forms.Form
    {
        /// <summary>
        /// Base path read by the third export branch. The target folder is built from it, and it is
        /// opened in the shell when that branch finishes. It is not assigned in this file.
        /// </summary>
        string folderPath1;
        /// <summary>
        /// Same role as folderPath1, for the second export branch.
        /// </summary>
        string folderPath2;

        /// <summary>
        /// Runs the export chosen by the selection string. It never waits for a queued delegate to
        /// run. Only the work between the BeginInvoke calls, which extracts and writes messages,
        /// happens on the thread that runs this method.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int pstSize;
            // Locks the controls that could start another export or change the source, and shows
            // the loading indicator. The same five controls are enabled again by whichever reset
            // delegate the branch queues at its end.
            BeginInvoke(new MethodInvoker(delegate { btn_Convert.Enabled = false;
                FileOrFolderTreeView.Enabled = false;
                btn_Cancel.Enabled = false;
                lanGroup.Enabled = false;
                btn_Another_Folder.Enabled = false;
                pstSize = Convert.ToInt32(language.Text);
                pnlLoading.Visible = true;
                loadingCircle1.Active = true;
                })
            );
              // Compared against three values. Each match runs the same sequence: find the folder,
              // list its contents, extract each message, write it and reset the form. The branches
              // differ only in the fixed subfolder name, the write step, the texts shown and the
              // folder opened at the end.
              string selection = Gard20JhnC(211);
              if (selection == Gard20JhnC(224))
                    {
                        
                        try
                        {
                         FolderInfo folderInfo = null;
                         // When this control is hidden, a fixed subfolder is exported; otherwise
                         // the folder named by the selected tree node is used. This lookup is
                         // inside the try, so a failure here reaches the catch below.
                         if (lanGroup.Visible == false)
                         {
                             folderInfo = SourceStorage.GetSubFolder(Gard20JhnC(246));

                         }
                         else
                             folderInfo = SourceStorage.GetSubFolder(FileOrFolderTreeView.SelectedNode.Text);
                            // Lists the folder's messages. The loop below reads them by index from
                            // this collection and extracts each one separately.
                            MessageInfoCollection messageInfoCollection = SourceStorage.GetContents(folderInfo);
                            BeginInvoke(new MethodInvoker(delegate {
                                // One more than the count, so every Value the loop sets, from 0 to
                                // Count - 1, stays inside the range. With 10 messages Maximum is
                                // 11 and the bar stops at 9. For an empty folder Maximum is 1, the
                                // loop is skipped and the completion delegate is still queued.
                                conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                Instruction_Url.Text = Gard20JhnC(512) + folderInfo.RetrieveFullPath() + Gard20JhnC(558);
                                }));
                            // Counts only messages written without an exception, so it can fall
                            // behind i. It feeds the status text as the number done.
                            int counter = 0;
                            for (int i = 0; i < messageInfoCollection.Count; i++)
                            {
                                MessageInfo eachItem = messageInfoCollection[i];
                                // Covers one message. A failure in extraction, in queueing the
                                // status update or in the save is shown in a message box, and the
                                // loop moves on to the next index. MessageBox.Show is modal, so
                                // the loop waits on this thread until the box is closed.
                                try
                                {
                                    // Extraction runs on this method's thread, while the delegate
                                    // queued next reads the message's Subject later, on the form's
                                    // thread.
                                    MapiMessage message = SourceStorage.ExtractMessage(eachItem);
                                    // The delegate runs later, so it takes this pass's values.
                                    int index = i, done = counter;
                                    BeginInvoke(new MethodInvoker(delegate
                                    {
                                        conversion_process_bar.Value = index;
                                        // With no subject the status label keeps its last text,
                                        // while the progress bar still advances.
                                        if (message.Subject != null)
                                        {
                                            lblStatus.Text = Gard20JhnC(566) + index + Gard20JhnC(600) + done + Gard20JhnC(606) + message.Subject + Gard20JhnC(558);
                                        }
                                    }));


                                    // Writes each message to a path built from the output folder
                                    // and its index, so no message overwrites another.
                                    message.Save(Destination_Folder_Path + Gard20JhnC(635) + i + Gard20JhnC(225));
                                    // Reached only after Save returns, which keeps counter equal
                                    // to the number of files written. Because the file name uses i
                                    // and not counter, a failed message leaves a gap. If message 2
                                    // of 5 fails, files for 0, 1, 3 and 4 are written and counter
                                    // ends at 4.
                                    counter++;
                                }
                                catch (Exception ecx1) { MessageBox.Show(Gard20JhnC(1112) + ecx1.Message); }
                            }
                        }
                        catch (Exception ecx) { BeginInvoke(new MethodInvoker(delegate
                            {
                                
                                        // Error reset, queued instead of the completion delegate.
                                        // It restores the controls and the progress bar as the
                                        // completion path does, but shows no message box and opens
                                        // no folder.
                                        btn_Convert.Enabled = true;
                                        FileOrFolderTreeView.Enabled = true;
                                        btn_Cancel.Enabled = true;
                                        lanGroup.Enabled = true;
                                        btn_Another_Folder.Enabled = true;
                                        conversion_process_bar.Value = 0;
                                        Instruction_Url.Text = Gard20JhnC(460);
                                        pnlLoading.Visible = false;
                                        loadingCircle1.Active = false;
                                // Set after the reset text, so the error text is what stays in
                                // Instruction_Url.
                                Instruction_Url.Text = Gard20JhnC(1050) + ecx.Message;
                                }
                                )); return; }
                        // Runs after the loop unless the outer catch fired. It unlocks the
                        // controls, resets the progress and opens the output folder in the shell.
                        BeginInvoke(new MethodInvoker(delegate {

                            // Completion reset. It is queued after every progress delegate, so it
                            // runs after them and its zero is the progress bar's final value.
                            btn_Convert.Enabled = true;
                            FileOrFolderTreeView.Enabled = true;
                            btn_Cancel.Enabled = true;
                            lanGroup.Enabled = true;
                            btn_Another_Folder.Enabled = true;
                            conversion_process_bar.Value = 0;
                            Instruction_Url.Text = Gard20JhnC(460);
                            pnlLoading.Visible = false;
                            loadingCircle1.Active = false;
                            lblStatus.Text = Gard20JhnC(1040);
                            MessageBox.Show(Gard20JhnC(1040), pd.pd_title);
                            System.Diagnostics.Process.Start(Destination_Folder_Path);
                            }));
                    }
              else if (selection == Gard20JhnC(256))
                    {

                            // Same flow as the first branch, but adds each message to a mail
                            // folder under folderPath2 instead of saving it as a file.
                            try
                            {
                            FolderInfo folderInfo = null;
                            if (lanGroup.Visible == false)
                            {
                                folderInfo = SourceStorage.GetSubFolder(Gard20JhnC(268));

                            }
                            else
                                folderInfo = SourceStorage.GetSubFolder(FileOrFolderTreeView.SelectedNode.Text);
                                MessageInfoCollection messageInfoCollection = SourceStorage.GetContents(folderInfo);
                            BeginInvoke(new MethodInvoker(delegate {
                                conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                Instruction_Url.Text = Gard20JhnC(512) + folderInfo.RetrieveFullPath() + Gard20JhnC(558);
                            }));
                            int counter = 0;
                                for (int i = 0; i < messageInfoCollection.Count; i++)
                                {
                                    MessageInfo eachItem = messageInfoCollection[i];
                                    try
                                    {
                                    MapiMessage message = SourceStorage.ExtractMessage(eachItem);
                                    // As in the first branch, these copies fix the index and the
                                    // success count at the moment this message was extracted.
                                    int index = i, done = counter;
                                    BeginInvoke(new MethodInvoker(delegate
                                    {
                                        conversion_process_bar.Value = index;
                                        if (message.Subject != null)
                                        {
                                            lblStatus.Text = Gard20JhnC(566) + index + Gard20JhnC(600) + done + Gard20JhnC(606) + message.Subject + Gard20JhnC(558);
                                        }
                                    }));

                                    // Every message gets the same targetPath, built from
                                    // folderPath2 and a fixed suffix, so all messages of one run
                                    // go to the same place.
                                    string targetPath = folderPath2 + Gard20JhnC(288);
                                    // A new Folder object is made and CreateAsNewItemContainer is
                                    // called for each message rather than once before the loop.
                                    // That call therefore runs once per message on the same path.
                                    Folder folder = new Folder(targetPath);
                                    folder.CreateAsNewItemContainer();
                                    // counter rises only if AddMessage returns, so done in the
                                    // status text counts messages added, not messages visited.
                                    folder.AddMessage(message);  counter ++;

                                }
                                catch (Exception ecx1) { MessageBox.Show(Gard20JhnC(1112) + ecx1.Message); }
                                }
                            }
                            catch (Exception ecx) { BeginInvoke(new MethodInvoker(delegate
                                {
                            // Error reset for this branch. After it is queued the method returns,
                            // so the completion delegate below is not queued.
                            btn_Convert.Enabled = true;
                            FileOrFolderTreeView.Enabled = true;
                            btn_Cancel.Enabled = true;
                            lanGroup.Enabled = true;
                            btn_Another_Folder.Enabled = true;
                            conversion_process_bar.Value = 0;
                            Instruction_Url.Text = Gard20JhnC(460);
                            pnlLoading.Visible = false;
                            loadingCircle1.Active = false;
                                        pnlLoading.Visible = false;
                                        loadingCircle1.Active = false;
                                    // The exception text follows a prefix specific to this branch
                                    // and replaces the reset text set just above.
                                    Instruction_Url.Text = Gard20JhnC(1211) + ecx.Message;
                                    }
                                    )); return; }
                        // Runs after the loop unless the outer catch fired, and opens
                        // folderPath2.
                        BeginInvoke(new MethodInvoker(delegate {

                            btn_Convert.Enabled = true;
                            FileOrFolderTreeView.Enabled = true;
                            btn_Cancel.Enabled = true;
                            lanGroup.Enabled = true;
                            btn_Another_Folder.Enabled = true;
                            conversion_process_bar.Value = 0;
                            Instruction_Url.Text = Gard20JhnC(460);
                            pnlLoading.Visible = false;
                            loadingCircle1.Active = false;
                            lblStatus.Text = Gard20JhnC(1215);
                            MessageBox.Show(Gard20JhnC(1215), pd.pd_title);
                            // Opens folderPath2, the base this branch wrote under, rather than
                            // Destination_Folder_Path.
                            System.Diagnostics.Process.Start(folderPath2);
                        }));
                    
                    }
              else if (selection == Gard20JhnC(280))
                    {

                            // Same flow as the second branch, but writes under folderPath1.
                            try
                            {
                            FolderInfo folderInfo = null;
                            if (lanGroup.Visible == false)
                            {
                                folderInfo = SourceStorage.GetSubFolder(Gard20JhnC(292));

                            }
                            else
                                folderInfo = SourceStorage.GetSubFolder(FileOrFolderTreeView.SelectedNode.Text);
                                MessageInfoCollection messageInfoCollection = SourceStorage.GetContents(folderInfo);
                            BeginInvoke(new MethodInvoker(delegate {
                                conversion_process_bar.Maximum = messageInfoCollection.Count + 1;
                                Instruction_Url.Text = Gard20JhnC(512) + folderInfo.RetrieveFullPath() + Gard20JhnC(558);
                            }));
                            int counter = 0;
                                for (int i = 0; i < messageInfoCollection.Count; i++)
                                {
                                    MessageInfo eachItem = messageInfoCollection[i];
                                try
                                {
                                    MapiMessage message = SourceStorage.ExtractMessage(eachItem);
                                    // Fixes the index and success count for this pass, so the
                                    // queued status text shows the values from when this message
                                    // was extracted.
                                    int index = i, done = counter;
                                    BeginInvoke(new MethodInvoker(delegate
                                    {
                                        conversion_process_bar.Value = index;
                                        if (message.Subject != null)
                                        {
                                            lblStatus.Text = Gard20JhnC(566) + index + Gard20JhnC(600) + done + Gard20JhnC(606) + message.Subject + Gard20JhnC(558);
                                        }
                                    }));


                                    // Same shape as the second branch's path, using folderPath1
                                    // and its own fixed suffix. The container is again created
                                    // once per message.
                                    string targetPath = folderPath1 + Gard20JhnC(302);
                                    Folder folder = new Folder(targetPath);
                                    folder.CreateAsNewItemContainer();
                                    // As in the second branch, the count rises only after
                                    // AddMessage returns.
                                    folder.AddMessage(message);  counter ++;

                                }
                                catch (Exception ecx1) { MessageBox.Show(Gard20JhnC(1111) + ecx1.Message); }
                                }
                            }
                            catch (Exception ecx) { BeginInvoke(new MethodInvoker(delegate
                                {
                            // Error reset for this branch. It ends with the same return, so after
                            // a failure outside the per-message try no completion delegate is
                            // queued.
                            btn_Convert.Enabled = true;
                            FileOrFolderTreeView.Enabled = true;
                            btn_Cancel.Enabled = true;
                            lanGroup.Enabled = true;
                            btn_Another_Folder.Enabled = true;
                            conversion_process_bar.Value = 0;
                            Instruction_Url.Text = Gard20JhnC(460);
                            pnlLoading.Visible = false;
                            loadingCircle1.Active = false;
                                        pnlLoading.Visible = false;
                                        loadingCircle1.Active = false;
                                    // The prefix differs from the other branches' error texts. The
                                    // exception message again replaces the reset text.
                                    Instruction_Url.Text = Gard20JhnC(1202) + ecx.Message;
                                    }
                                    )); return; }
                        // Runs after the loop unless the outer catch fired, and opens
                        // folderPath1.
                        BeginInvoke(new MethodInvoker(delegate {

                            btn_Convert.Enabled = true;
                            FileOrFolderTreeView.Enabled = true;
                            btn_Cancel.Enabled = true;
                            lanGroup.Enabled = true;
                            btn_Another_Folder.Enabled = true;
                            conversion_process_bar.Value = 0;
                            Instruction_Url.Text = Gard20JhnC(460);
                            pnlLoading.Visible = false;
                            loadingCircle1.Active = false;
                            // The status label and the message box show the same completion text.
                            lblStatus.Text = Gard20JhnC(1205);
                            MessageBox.Show(Gard20JhnC(1205), pd.pd_title);
                            // Opens folderPath1, the base this branch wrote under.
                            System.Diagnostics.Process.Start(folderPath1);
                        }));                     

                    }
        }
    }
}
