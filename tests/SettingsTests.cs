/*
 * Checks the settings panel: its controls take effect on the main window at once, OK hides it and
 * lets keys reach the main window again, changed values survive a restart, and the sort options
 * order file names. Viewer resets the stored settings unless told not to, so only the restart and
 * first-start tests see stored values.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PeldaVia.Tests
{
    public class SettingsTests
    {
        static string Comic() => Pages.Folder("p1.png", "p2.png", "p3.png");

        [Fact]
        public void PanelControlsTakeEffectAndOkClosesIt()
        {
            using (var v = new Viewer(Comic()))
            {
                var panel = v.Ui.Get<UISetting>("uiSetting");
                v.Ui.Click("btn_Property");
                Assert.True(panel.Visible);

                // A vertical ratio of 0.5 makes Down scroll by half the panel's client height, so
                // the picture's top moves to minus that half.
                v.Setting.Get<NumericUpDown>("num_RatioY").Value = 0.5m;
                v.Key(Keys.Down);
                Assert.Equal(-v.Ui.Get<Panel>("panel_Image").ClientSize.Height / 2, v.Main.Top);

                // With homing off, turning the page with Next keeps the scroll offset from before.
                v.Setting.Get<CheckBox>("check_Homing").Checked = false;
                v.Key(Keys.Next);
                Assert.Equal(-v.Ui.Get<Panel>("panel_Image").ClientSize.Height / 2, v.Main.Top);

                // The pages are 400 by 600; at original size one zoom step with ratio 3 gives 1200
                // by 1800.
                v.Setting.Get<NumericUpDown>("num_RatioZoom").Value = 3;
                v.Ui.Click("btn_Original");
                v.Key(Keys.Add);
                Assert.Equal(new Size(1200, 1800), v.Main.Size);

                v.Setting.Get<CheckBox>("check_Bar").Checked = false;
                Assert.False(v.Ui.Pic("pic_BarBack").Visible);
                Assert.False(v.Ui.Get<ToolStrip>("toolStrip_PlayCtrlBar").Visible);

                // Focus is put inside the panel first, so the last check shows OK takes the focus
                // away from it as well as hiding it.
                v.Setting.Get<NumericUpDown>("num_FPS").Focus();
                v.Setting.Get<Button>("btn_OK").PerformClick();
                v.Pump();
                Assert.False(panel.Visible);
                Assert.False(panel.ContainsFocus);
            }
        }

        [Fact]
        public void AfterOkTheKeysReachTheMainWindowOnceAnotherWindowCloses()
        {
            using (var v = new Viewer(Comic()))
            {
                v.Ui.Click("btn_Property");
                v.Setting.Get<NumericUpDown>("num_FPS").Focus();
                v.Setting.Get<Button>("btn_OK").PerformClick();
                bool active = true;
                v.Form.Activated += (s, e) => active = true;
                v.Form.Deactivate += (s, e) => active = false;
                // Info opens another window: wait until the main window loses activation, close
                // that newest open window, then wait until the main window is active again.
                v.Ui.Click("btn_Info");
                v.PumpUntil(() => !active);
                Application.OpenForms.Cast<Form>().Last().Close();
                v.PumpUntil(() => active && Form.ActiveForm == v.Form);
                // A real key, sent to the active window and routed by Windows Forms from there.
                SendKeys.SendWait("{END}");
                // End goes to the last of the three pages, index 2.
                v.PumpUntil(() => v.Page == 2);
                Assert.Equal(2, v.Page);
            }
        }

        [Fact]
        public void ChangedSettingsAreSavedOnCloseAndRestoredAtTheNextStart()
        {
            using (var v = new Viewer(Comic()))
            {
                v.Setting.Get<NumericUpDown>("num_RatioX").Value = 0.5m;
                v.Setting.Get<NumericUpDown>("num_FPS").Value = 12;
                v.Setting.Get<NumericUpDown>("num_CacheForward").Value = 3;
                v.Setting.Get<CheckBox>("check_Homing").Checked = false;
                v.Setting.Get<RadioButton>("radio_ByLastNum").Checked = true;
                // H is pressed last; the next start is expected to show the picture exactly as
                // tall as the panel.
                v.Key(Keys.H);
            }
            // Disposing the first viewer closed its form; Reload reads the stored values back so
            // the second viewer starts from them.
            Properties.Settings.Default.Reload();
            using (var v = new Viewer(Comic(), resetSettings: false))
            {
                var setting = v.Ui.Get<UISetting>("uiSetting");
                Assert.Equal(0.5, setting.RatioX);
                Assert.Equal(12, setting.FPS);
                Assert.Equal(3, setting.CacheForward);
                Assert.False(setting.HomingChecked);
                Assert.Equal(UISetting.SortOption.ByLastNum, setting.SelectedSortOption);
                Assert.Equal(v.Ui.Get<Panel>("panel_Image").ClientSize.Height, v.Main.Height);
            }
        }

        [Fact]
        public void FirstStartOnlyClearsFirstLaunch()
        {
            // FPS is stored as 50 before the first start, yet the panel shows 1 afterwards.
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.FPS = 50;
            using (var v = new Viewer(resetSettings: false))
            {
                Assert.False(Properties.Settings.Default.FirstLaunch);
                Assert.Equal(1, v.Ui.Get<UISetting>("uiSetting").FPS);
            }
        }

        [Fact]
        public void SortOptionsOrderPageNames()
        {
            // Names with one or two numbers; the paths are only sorted, never opened.
            string[] names = { "p10", "ch10_p3", "ch2_x1", "p2", "ch2_p1", "p1" };
            string[] files = names.Select(n => Path.Combine("/comic", n + ".png")).ToArray();
            using (var v = new Viewer())
            {
                string[] Sorted(string radio)
                {
                    v.Setting.Get<RadioButton>(radio).Checked = true;
                    return v.Form.SortFileName(files).Select(Path.GetFileNameWithoutExtension).ToArray();
                }
                Assert.Equal(names, Sorted("radio_NotSort"));
                // Plain string order: ch10 comes before ch2 and p10 before p2, since character 1
                // sorts before 2.
                Assert.Equal(new[] { "ch10_p3", "ch2_p1", "ch2_x1", "p1", "p10", "p2" }, Sorted("radio_SystemDef"));
                // In both number sorts p10 comes after p2; ch2_x1 and ch2_p1 share their first
                // number and keep their input order here.
                Assert.Equal(new[] { "p1", "p2", "p10", "ch2_x1", "ch2_p1", "ch10_p3" }, Sorted("radio_ByFirstNum"));
                Assert.Equal(new[] { "p1", "p2", "p10", "ch2_p1", "ch10_p3", "ch2_x1" }, Sorted("radio_ByLastNum"));
            }
        }
    }
}
