/*
 * Starts the tool. If a supported device is already detected, the process exits at once and its
 * exit code is the device's HWType number. Otherwise the last valid -Lang argument sets the
 * language that gLang holds for the main window.
 */
using System;
using System.Windows;

namespace RemoteGoCheckHWTool
{
    /// <summary>
    /// App.xaml 的互動邏輯
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// OnStartup overwrites this before the window reads it, using CH_TW when no valid -Lang
        /// argument is given.
        /// </summary>
        public static Lang.LangID gLang = Lang.LangID.ENG;
        protected override void OnStartup(StartupEventArgs e)
        {
            var hw = CheckHW.FindHW();
            if(hw != CheckHW.HWType.NoFind)
            {
                Current.Shutdown();

                System.Environment.Exit((int)hw);
                return;
            }
            
            int  lang_id = (int)Lang.LangID.CH_TW;
            foreach (string arg in e.Args)
            {
                if (arg.StartsWith("-Lang"))
                {
                    // Text after "-Lang" that is not an integer, and ids outside 0..7, are
                    // ignored and CH_TW stays.
                    int id;
                    // For "-Lang5", Replace leaves "5", which gives DE; a later valid argument
                    // overrides an earlier one.
                    if( int.TryParse(arg.Replace("-Lang", ""), out id) && (0 <= id) && (id <= 7))
                    {
                        lang_id = id;
                    }                    
                }
            }
            gLang = (Lang.LangID)lang_id;

        }
    }
}
