using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace APSettingTool.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsWithTitleCountAndModeFromIni()
        {
            string version = FileVersionInfo.GetVersionInfo(typeof(Form_Main).Assembly.Location).FileVersion;
            Assert.Equal("", ConfigFile.Instance.UpdateConfigFile("SpecialMode", "1"));
            try
            {
                Ui.Run(() =>
                {
                    using (Form_Main form = new Form_Main())
                    {
                        form.Show();
                        Assert.Equal("APSettingTool Ver." + version, form.Text);
                        Assert.Equal("AP情報：0件", Ui.Get<Label>(form, "label_Count").Text);
                        Assert.True(Ui.Get<RadioButton>(form, "radioButton2").Checked);
                        Assert.False(Ui.Get<RadioButton>(form, "radioButton1").Checked);
                        Assert.Equal(new[] { Properties.Resources.MSG_SPECIALMODE_BOOT }, Ui.Shown);
                    }
                });
            }
            finally
            {
                ConfigFile.Instance.UpdateConfigFile("SpecialMode", "0");
            }
        }
    }
}
