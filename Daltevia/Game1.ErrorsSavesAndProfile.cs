/*
 * Shows queued error message boxes and reacts to the button chosen, loads and saves the ten-slot
 * high-score table as XML on a storage device, and checks the signed-in profile and trial state.
 * Check_Profile drives loading: while a signed-in, non-guest profile is present and data isn't
 * loaded it calls LoadData, which advances one step per call, first starting the device selector
 * and then, once that completes, opening the container and reading or creating the save file.
 * Scores move from the file into savegamedata and then into Highscore.Score through Load_Set, and
 * back the other way through Save_Set. Failures go through Error_Call, and Error_Show later opens
 * the box and acts on its result by title.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using System.Xml.Serialization;

namespace Daltevia
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        public class SaveGameData
        {
            /// <summary>
            /// Save_Set and Load_Set copy by index up to Highscore.Score.Length, so that table must
            /// be no longer than this array.
            /// </summary>
            public score[] Scores = new score[10];
        }

        #region Error

        /// <summary>
        /// Works in two phases: it opens the message box once Guide is free, then on a later call
        /// it reads the result and clears Show.
        /// </summary>
        private void Error_Show()
        {
            if (Error.Show)
            {

                // Guide shows only one box at a time. If opening fails, the empty catch leaves
                // Requested true, so the next call tries again.
                if (!Guide.IsVisible && Error.Requested)
                {
                    try
                    {
                        Error.Result = Guide.BeginShowMessageBox(Error.Player, Error.Title, Error.Text, Error.Buttons, 0, Error.Alert, null, null);
                        Error.Requested = false;
                    }
                    catch { }
                }

                // Requested is cleared only after the box opened, so Result here belongs to this
                // request's box.
                if (!Error.Requested && Error.Result.IsCompleted)
                {
                    int? chosen = null;

                    // Only the WARNING box reads the chosen button. EndShowMessageBox gives null
                    // when the box is dismissed without a button.
                    if (Error.Title == "WARNING")
                    {
                        chosen = Guide.EndShowMessageBox(Error.Result);

                        if (chosen != null)
                        {
                            switch (chosen)
                            {
                                // The index is zero-based, so 1 is the second entry of
                                // Error.Buttons.
                                case (1):
                                    VO.Stop(AudioStopOptions.Immediate);
                                    VO = MySoundBank.GetCue("001");

                                    FadeTo(state.Advisory);
                                    break;
                            }
                        }
                    }
                    else if (Error.Title == "Select Storage Device" || Error.Title == "Memory Unit Removed")
                    {
                        // Memory Unit Removed also sets No_Load on top of the reset both titles
                        // share.
                        if (Error.Title == "Memory Unit Removed")
                            Error.No_Load = true;

                        // With both flags cleared, Check_Profile's next call reaches LoadData,
                        // which starts a fresh selector.
                        DataLoaded = false;
                        StorageDeviceSelected = false;
                    }
                    else
                        Guide.EndShowMessageBox(Error.Result);

                    Error.Show = false;
                }
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Runs synchronously: it blocks on the container's wait handle, rewrites the file from the
        /// current table, and reports any exception as Save Failed.
        /// </summary>
        private void SaveData()
        {
            try
            {
                IAsyncResult result = Storage_Device.BeginOpenContainer(File_Name, null, null);
                result.AsyncWaitHandle.WaitOne();
                using StorageContainer container = Storage_Device.EndOpenContainer(result);
                result.AsyncWaitHandle.Close();

                string filename = File_Name + ".sav";

                // Removing the earlier file means the new file holds only this serialization.
                if (container.FileExists(filename))
                    container.DeleteFile(filename);

                // SAVE
                // Both are declared with using, so a throw below still closes them.
                using Stream stream = container.CreateFile(filename);
                XmlSerializer serializer = new XmlSerializer(typeof(SaveGameData));

                // Must run before Serialize so the file receives the current Highscore values
                // rather than the last loaded ones.
                Save_Set();

                serializer.Serialize(stream, savegamedata);

                stream.Close();
                container.Dispose();
            }
            catch
            {
                Error_Call((PlayerIndex)Primary_Pad, "Save Failed", "Your high scores could not be saved to your Storage Device", new List<string> { "Ok" }, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Load

        /// <summary>
        /// Advances one step per call. The first call starts the selector. Later calls do nothing
        /// until it completes, then open the container and either read the file or create it. The
        /// catch picks the message from which step was reached.
        /// </summary>
        private void LoadData()
        {
            try
            {
                if (!StorageDeviceSelected)
                {
                    // A new selector drops the device and container of any earlier load, so its
                    // choice is taken and a failure is classified afresh.
                    Storage_Device = null;
                    Storage_Container = null;
                    Container_Result = null;
                    // BeginShowSelector returns at once. Setting StorageDeviceSelected sends later
                    // calls to the branch that waits for the selector to complete.
                    Selector_Result = StorageDevice.BeginShowSelector((PlayerIndex)Primary_Pad, null, null);
                    StorageDeviceSelected = true;
                }
                else if (Selector_Result.IsCompleted)
                {
                    // Keeps the device already taken from this selector. EndShowMessageBox-style
                    // end calls may be made only once per async result.
                    if (Storage_Device == null)
                        Storage_Device = StorageDevice.EndShowSelector(Selector_Result);

                    // Blocks until the container is open; the handle is closed only after
                    // EndOpenContainer has taken the result.
                    Container_Result = Storage_Device.BeginOpenContainer(File_Name, null, null);
                    Container_Result.AsyncWaitHandle.WaitOne();
                    Storage_Container = Storage_Device.EndOpenContainer(Container_Result);
                    Container_Result.AsyncWaitHandle.Close();

                    string filename = File_Name + ".sav";

                    // On first run an empty file is created, the table is filled with defaults,
                    // and a save is scheduled through the SaveGameRequested counter. The new
                    // stream is closed unwritten before the container is.
                    if (!Storage_Container.FileExists(filename))
                    {
                        // SAVE
                        Stream new_stream = Storage_Container.CreateFile(filename);
                        new_stream.Close();
                        // The defaults go into Highscore.Score directly, and savegamedata is left
                        // untouched until the scheduled save.
                        Create_Set();
                        SaveGameRequested = 30;

                        Storage_Container.Dispose();
                        DataLoaded = true;

                        return;
                    }

                    // LOAD
                    using Stream stream = Storage_Container.OpenFile(filename, FileMode.Open);
                    XmlSerializer serializer = new XmlSerializer(typeof(Game1.SaveGameData));

                    // Replaces savegamedata as a whole. Load_Set then copies it into the live
                    // table.
                    savegamedata = (Game1.SaveGameData)serializer.Deserialize(stream);
                    Load_Set();

                    stream.Close();
                    Storage_Container.Dispose();
                    DataLoaded = true;
                }

            }
            catch
            {
                // The fields reset at the selector's start show how far loading got. A null
                // Container_Result means the failure came before a container was requested, for
                // example when the selector returned no device.
                if (Container_Result == null)
                {
                    Error_Call((PlayerIndex)Primary_Pad, "Load Cancelled", "A Storage Device is required to play this game", new List<string> { "Ok" }, MessageBoxIcon.Warning);
                }
                else if (Storage_Container == null)
                {
                    // A request was made but no container came back.
                    Error_Call((PlayerIndex)Primary_Pad, "Load Interrupted", "The Storage Device was removed while loading", new List<string> { "Ok" }, MessageBoxIcon.Warning);
                }
                else
                {
                    // The container is still open after a failed read; release it for the next try.
                    Storage_Container.Dispose();
                    Error_Call((PlayerIndex)Primary_Pad, "Save Corrupt", "Your SAVE file may have become corrupted.  Return to the Dashboard and delete " + File_Name + " from your Storage Device", new List<string> { "Ok" }, MessageBoxIcon.Warning);
                }

                // Any load failure sends play back to the title screen behind the message.
                Press_Start = true;
                FadeTo(state.Title);
            }
        }

        /// <summary>
        /// Fills every slot with a name of eight dots and zero in both scores.
        /// </summary>
        private void Create_Set()
        {
            for (int i = 0; i < Highscore.Score.Length; i++)
            {
                Highscore.Score[i].Name = "........";
                Highscore.Score[i].Score1 = 0;
                Highscore.Score[i].Score2 = 0;
            }
        }

        private void Load_Set()
        {
            for (int i = 0; i < Highscore.Score.Length; i++)
            {
                Highscore.Score[i].Name = savegamedata.Scores[i].Name;
                Highscore.Score[i].Score1 = savegamedata.Scores[i].Score1;
                Highscore.Score[i].Score2 = savegamedata.Scores[i].Score2;
            }

            // Called after the copy so it works on the loaded values.
            Highscores_Init();
        }

        /// <summary>
        /// The inverse of Load_Set. SaveData calls it just before serialization.
        /// </summary>
        private void Save_Set()
        {
            for (int i = 0; i < Highscore.Score.Length; i++)
            {
                savegamedata.Scores[i].Name = Highscore.Score[i].Name;
                savegamedata.Scores[i].Score1 = Highscore.Score[i].Score1;
                savegamedata.Scores[i].Score2 = Highscore.Score[i].Score2;
            }
        }

        #endregion

        #region Profile

        private void Check_Profile()
        {
            // Skipped on the press-start screen and in the Load state, and when Uses_Data is
            // false.
            if (Uses_Data && !Press_Start && State != state.Load)
            {
                // With no profile, or a guest profile, on Primary_Pad, play returns to the title.
                // A guest gets a message, and no profile opens the sign-in guide with one pane and
                // offline profiles allowed.
                if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] == null || Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].IsGuest)
                {
                    Press_Start = true;
                    FadeTo(state.Title);

                    if (Gamer.SignedInGamers[(PlayerIndex)Primary_Pad] != null && Gamer.SignedInGamers[(PlayerIndex)Primary_Pad].IsGuest)
                    {
                        Error_Call((PlayerIndex)Primary_Pad, "Guest Profile", "This game cannot be played using a GUEST profile.", new List<string> { "Ok" }, MessageBoxIcon.Warning);
                    }
                    else
                        Guide.ShowSignIn(1, false);
                }
                else if (!DataLoaded)
                    LoadData();
                else if (!Storage_Device.IsConnected)
                {
                    Press_Start = true;
                    FadeTo(state.Title);
                }
            }
        }

        private void Check_Trial_Mode()
        {
            // Runs its body once, on the first call after trial mode ends. I_Bought_The_Game stops
            // repeats, and the menu selection is reset to its first entry.
            if (!Guide.IsTrialMode && !I_Bought_The_Game)
            {
                Menu_Selection = 0;
                I_Bought_The_Game = true;
            }
        }

        #endregion

    }
}
