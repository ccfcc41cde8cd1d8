/*
 * Shows a hardware prompt and turns the outcome into a process exit code. The constructor sets the
 * thread cultures from App.gLang before InitializeComponent, so text looked up afterwards in
 * Properties.Resources follows that language. On the first step, OK or Pass re-runs FindHW: a
 * detected device ends the process with its HWType number, and otherwise the window switches to a
 * second step. There the user checks a device, which enables Next. Next and Cancel end the process
 * with 1, 2 or 101.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Threading;

namespace RemoteGoCheckHWTool
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {

        public MainWindow()
        {
            // Both the UI culture, which governs resource lookup, and the culture, which governs
            // formatting, are set. Any value outside the enum falls into the en-US branch.
            switch (App.gLang)
            {
                case Lang.LangID.CH_TW:
                    {
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-tw");
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-tw");
                        break;
                    }

                case Lang.LangID.CH_CN:
                    {
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-cn");
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh-cn");
                        break;
                    }

                case Lang.LangID.ENG:
                default:
                    {
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                        break;
                    }

                case Lang.LangID.JP:
                    {
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-jp");
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ja-jp");
                        break;
                    }

                case Lang.LangID.FR:
                    {
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr-fr");
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-fr");
                        break;
                    }

                case Lang.LangID.DE:
                    {
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-de");
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-de");
                        break;
                    }

                case Lang.LangID.IT:
                    {
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("it-it");
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-it");
                        break;
                    }

                case Lang.LangID.ES:
                    {
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-es");
                        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-es");
                        break;
                    }
            }


            InitializeComponent();

            var temp = Properties.Resources.ConnectHW_Tip;

        }


        /// <summary>
        /// A single handler serves every button and dispatches by comparing the sender with named
        /// controls; a sender that matches none does nothing.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var btn = (sender as Button);

            if(btn == btnOK)
            {
                GoToSelectPage();
            }
            else if(btn == btnPass)
            {
                GoToSelectPage();
            }
            else if(btn == btnNext)
            {
                // The code stays 101 when no device is detected and nothing is checked, which is
                // the same value Cancel returns.
                int ExitCode = 101;
                var HWType = CheckHW.FindHW();
                // A device detected at this moment takes precedence over the user's checked
                // choice.
                if (HWType == CheckHW.HWType.NoFind)
                {
                    if(btnA5H.IsChecked == true)
                    {
                        ExitCode = (int)CheckHW.HWType.A5H;
                    }

                    // This is tested after A5H, so if both were checked, PF8611's code 1 is used.
                    if(btnPF8611.IsChecked == true)
                    {
                        ExitCode = (int)CheckHW.HWType.PF8611;
                    }
                }
                else
                {
                    ExitCode = (int)HWType;
                }
                this.Close();

                Application.Current.Shutdown();

                // Environment.Exit ends the process immediately with ExitCode, so this value, and
                // not the one Shutdown would report, is what the process returns.
                System.Environment.Exit(ExitCode);
            }
            else if(btn == btnCancel || btn == btnCancel2)
            {
                this.Close();

                Application.Current.Shutdown();

                // 101 means the user cancelled, on either step.
                System.Environment.Exit(101);
            }
        }

        /// <summary>
        /// Re-checks the hardware so that a device attached after startup is reported without the
        /// selection step. Only when none is found does the window move to the second step.
        /// </summary>
        private void GoToSelectPage()
        {

            var HWType = CheckHW.FindHW();
            if (HWType == CheckHW.HWType.NoFind)
            {
                ShowHWSelectPage();
            }
            else
            {
                this.Close();

                Application.Current.Shutdown();

                System.Environment.Exit((int)HWType);
            }
            

        }

        /// <summary>
        /// Swaps the visible content from the first step's grid to the second's.
        /// </summary>
        private void ShowHWSelectPage()
        {
            gridStep1.Visibility = Visibility.Collapsed;
            gridStep2.Visibility = Visibility.Visible;          
        }

        /// <summary>
        /// This only enables Next. It reads neither the sender nor which choice is checked, leaving
        /// that to the Next branch of Button_Click.
        /// </summary>
        private void btnA5H_Checked(object sender, RoutedEventArgs e)
        {
            btnNext.IsEnabled = true;
        }
    }
}
