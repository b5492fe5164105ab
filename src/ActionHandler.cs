/*
 * Runs a configured sequence of actions in order, where each action is a name, a timeout and an
 * argument list held at the same index of three parallel lists given to the constructor.
 * PerformActions handles the two built-in names itself through the static clipboard and sleep
 * helpers. Any other name is treated as an AutoIt script under .\AutoIt\Scripts, launched with the
 * bundled interpreter and optionally waited on. Failures are reported in message boxes, and the
 * user's choice decides whether the run stops, repeats the current action or moves on.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace BraviTix.Tools
{
    class ActionHandler
    {
        // DLL imports
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        const int WM_COMMAND = 0x111;
        const int MIN_ALL = 419;
        const int MIN_ALL_UNDO = 416;

        /// <summary>
        /// Action names; its Count sets how many actions run, so the other two lists need at least
        /// as many entries at matching indexes.
        /// </summary>
        private ArrayList g_ListActionType;
        /// <summary>
        /// Timeout per action in milliseconds; entries that fail to convert to an unsigned integer
        /// fall back to 5000.
        /// </summary>
        private ArrayList g_ListActionTimeOut;
        /// <summary>
        /// Each entry must itself be an ArrayList of that action's arguments, since PerformActions
        /// casts it directly.
        /// </summary>
        private ArrayList g_ListActionArgsList;

        /// <summary>
        /// Constructor for the ActionHandler Class.
        /// </summary>
        /// <param name="in_listActionType">The ArrayList containing the ordered Actions to perform.</param>
        /// <param name="in_listActionTimeoutList">The ArrayList containing ordered Timeout values for each of the Actions.</param>
        /// <param name="in_listActionArgsList">The ArrayList containing with an ArrayList of Arguments for EACH action.</param>
        public ActionHandler(ArrayList in_listActionType, ArrayList in_listActionTimeoutList, ArrayList in_listActionArgsList)
        {
            // The caller's list references are kept, so later changes to those lists affect the
            // next run.
            this.g_ListActionType = in_listActionType;
            this.g_ListActionTimeOut = in_listActionTimeoutList;
            this.g_ListActionArgsList = in_listActionArgsList;
        }

        /// <summary>
        /// Iterate through all the actions and evaluate each one.
        /// </summary>
        public void PerformActions()
        {
            for (int i = 0; i < this.g_ListActionType.Count; i++)
            {
                // Convert.ToUInt32 returns 0 for a null entry, which turns off waiting; text such
                // as "abc" or a negative number throws and leaves 5000.
                uint timeOutMilliseconds = 5000;
                try
                {
                    timeOutMilliseconds = Convert.ToUInt32(this.g_ListActionTimeOut[i]);
                }
                catch (Exception) { }
                ArrayList listActionArgs = (ArrayList)this.g_ListActionArgsList[i];

                // Built-in names must match exactly, including case and spaces; a failure stops
                // the whole run after the message, and success skips the script lookup via
                // continue.
                switch (g_ListActionType[i].ToString())
                {
                    case "Copy String To Clipboard":
                        if (!ActionHandler_CopyStringToClipboard(listActionArgs))
                        {
                            MessageBox.Show("WinClickPro - Action failed on " + (i + 1) + " of " + g_ListActionType.Count + ".");
                            return;
                        }
                        continue;
                    case "Sleep":
                        if (!ActionHandler_Sleep(listActionArgs))
                        {
                            MessageBox.Show("WinClickPro - Action failed on " + (i + 1) + " of " + g_ListActionType.Count + ".");
                            return;
                        }
                        continue;
                }

                // The path is relative to the working directory and the action name is the file
                // name, so "Open Notepad" looks for .\AutoIt\Scripts\Open Notepad.au3.
                if (System.IO.File.Exists(".\\AutoIt\\Scripts\\" + g_ListActionType[i] + ".au3"))
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = ".\\AutoIt\\AutoIt3.exe";
                    process.StartInfo.Arguments = "\".\\AutoIt\\Scripts\\" + g_ListActionType[i] + ".au3\"";

                    for (int c = 0; c < listActionArgs.Count; c++)
                    {
                        string sTempArg = listActionArgs[c].ToString();
                        // A quote inside an argument would end the surrounding quoted argument
                        // early, so the script receives WCP_DQ_TOKEN and WCP_SQ_TOKEN where the
                        // text had quotes.
                        sTempArg = sTempArg.Replace("\"", "WCP_DQ_TOKEN");
                        sTempArg = sTempArg.Replace("'", "WCP_SQ_TOKEN");
                        // Trailing backslashes are doubled so that the last one does not escape
                        // the closing quote: C:\dir\ reaches the script as C:\dir\.
                        sTempArg += new string('\\', sTempArg.Length - sTempArg.TrimEnd('\\').Length);

                        // Arguments follow the script path in list order, each quoted, so args a b
                        // and c d give "...\Name.au3" "a b" "c d".
                        process.StartInfo.Arguments = process.StartInfo.Arguments + " \"" + sTempArg + "\"";
                    }
                    process.Start();

                    // A timeout of 0 starts the script and moves straight on without waiting or
                    // checking its exit code.
                    if (timeOutMilliseconds > 0)
                    {
                        process.WaitForExit(Convert.ToInt32(timeOutMilliseconds));

                        // HasExited is false only when the wait ran out, which leads to the
                        // timeout branch below.
                        if (process.HasExited)
                        {
                            // A zero exit code counts as success; choosing Ignore on a non-zero
                            // code falls through to Dispose and the next action.
                            if (process.ExitCode != 0)
                            {
                                DialogResult retryErrAbort = MessageBox.Show("An error occured while running " + g_ListActionType[i].ToString() + ".au3! What would you like to do?", "Error", MessageBoxButtons.AbortRetryIgnore);
                                if (retryErrAbort == DialogResult.Abort)
                                {
                                    process.Dispose();
                                    return;
                                }
                                else if (retryErrAbort == DialogResult.Retry)
                                {
                                    // Decrementing i before continue makes the loop's i++ land on
                                    // the same action, so Retry reruns the script with the same
                                    // timeout and arguments, as often as the user chooses.
                                    i--;
                                    process.Dispose();
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            // The script is not killed on timeout; Dispose only releases this
                            // Process object, so the script keeps running while later actions
                            // start.
                            DialogResult runAllOrNot = MessageBox.Show("The " + g_ListActionType[i].ToString() + ".au3 script has timed out!\n\nThe script will continue to run until it finishes or until it is cancelled manually.\nIf needed, edit the Action and increase the Timeout value.\n\nWould you like to continue running any remaining actions?", "Timed Out!", MessageBoxButtons.YesNo);
                            if (runAllOrNot == DialogResult.No)
                            {
                                process.Dispose();
                                return;
                            }
                        }
                    }
                    process.Dispose();
                }
                else
                {
                    // An unknown name with no matching script only shows this message, and the
                    // loop carries on with the next action.
                    MessageBox.Show("Invalid Action! Check the tile configuration.", "Error");
                }
            }
        }

        /// <summary>
        /// Copy the given string to the clipboard.
        /// </summary>
        /// <param name="listActionArgs">ArrayList containing the arguments of the action.</param>
        /// <returns>If the action was performed successfully.</returns>
        static bool ActionHandler_CopyStringToClipboard(ArrayList listActionArgs)
        {
            bool bSuccess = false;
            try
            {
                // Only the first argument is used, with %NAME% references expanded, e.g.
                // %USERNAME% becomes the current user's name. An empty argument list throws
                // ArgumentOutOfRangeException, which the ArgumentException handler below catches.
                String sClipboardText = Environment.ExpandEnvironmentVariables(listActionArgs[0].ToString());

                if (sClipboardText != null)
                {
                    // Setting clipboard data needs a single-threaded apartment thread; on any
                    // other thread it throws ThreadStateException, caught below.
                    System.Windows.Forms.Clipboard.SetData(System.Windows.Forms.DataFormats.Text, sClipboardText);
                    bSuccess = true;
                }
                else
                {
                    return false;
                }
            }
            catch (ArgumentNullException)
            {
                MessageBox.Show("Some settings for this action are missing or are not supported.", "Configuration Error");
                return false;
            }
            catch (ArgumentException)
            {
                MessageBox.Show("The settings for this action are not supported.", "Configuration Error");
                return false;
            }
            catch (ExternalException)
            {
                MessageBox.Show("An unknown error occured while trying to access content on the clipboard. The order and/or timing of actions is usually the problem.", "Unknown Error");
                return false;
            }
            catch (ThreadStateException)
            {
                MessageBox.Show("An unknown error occured while trying to access content on the clipboard. The order and/or timing of actions is usually the problem.", "Unknown Error");
                return false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Pauses the thread of execution for a given time.
        /// </summary>
        /// <param name="listActionArgs">ArrayList containing the arguments of the action.</param>
        /// <returns>If the action was performed successfully.</returns>
        static bool ActionHandler_Sleep(ArrayList listActionArgs)
        {
            bool bSuccess = false;
            try
            {
                // Convert.ToInt32 returns 0 for null, giving a zero sleep; -1 blocks indefinitely,
                // and other negative values throw ArgumentOutOfRangeException. The calling thread
                // is blocked, so any UI on it stops responding meanwhile.
                Thread.Sleep(Convert.ToInt32(listActionArgs[0]));
                bSuccess = true;
            }
            catch (ArgumentOutOfRangeException)
            {
                // This handler also catches an empty argument list, because indexing past the end
                // throws the same exception type, so that case is reported as an invalid sleep
                // value.
                MessageBox.Show("The sleep value is invalid.", "Invalid Value Error");
                return false;
            }
            catch (ArgumentException)
            {
                MessageBox.Show("The settings for this action are not supported.", "Configuration Error");
                return false;
            }
            catch (OverflowException)
            {
                MessageBox.Show("The sleep value is invalid.", "Invalid Value Error");
                return false;
            }
            catch (FormatException)
            {
                MessageBox.Show("The sleep value is invalid.", "Invalid Value Error");
                return false;
            }
            return bSuccess;
        }
    }
}
