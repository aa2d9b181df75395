/*
 * Saves an edited Ari_SysParamE from PropertyForm to a temporary file, alters the file and opens
 * it into a fresh object. The check is that the values arrive through the property setters and
 * that opening sets both of the form's change flags.
 */
namespace StageControl.Tests
{
    using System.IO;
    using SystemParam;
    using Xunit;

    public class PropertyFormTests
    {
        [Fact]
        public void SavedParametersOpenIntoAFreshObjectThroughTheSetters()
        {
            PropertyForm form = PropertyForm.Instance;
            Ari_SysParamE edited = new Ari_SysParamE();
            edited.OrgType = 7;
            edited.IPAddress = "127.0.0.5";
            edited.Resolution = 0.5;
            edited.CcwSoftLimit = "-5000";
            edited.CwSoftLimit = "5000";
            // InputData fills speed table 3 in the order start, top, acc, dec and pattern, the
            // same order the assertion after opening reads them back.
            edited.SpeedNo3.InputData(100, 2000, 30, 31, 3);
            form.propertyGrid1.SelectedObject = edited;
            string path = Path.GetTempFileName();
            try
            {
                form.SaveParameters(path);
                // The CW soft-limit setter clamps anything at or above 67108863 to "no limit" ("∞").
                string text = File.ReadAllText(path).Replace("CwSoftLimit=5000", "CwSoftLimit=99999999");
                // An unknown name is added to show that OpenParameters reads past it and still
                // applies every known entry.
                File.WriteAllText(path, text + "NoSuchParameter=1\n");

                Ari_SysParamE fresh = new Ari_SysParamE();
                form.propertyGrid1.SelectedObject = fresh;
                // Both flags are cleared first, so the assertions at the end show that
                // OpenParameters itself set them.
                form.PropertyChanged = false;
                form.TcpIpParamChanged = false;
                form.OpenParameters(path);

                Assert.Equal(7, fresh.OrgType);
                Assert.Equal("127.0.0.5", fresh.IPAddress);
                Assert.Equal(0.5, fresh.Resolution);
                Assert.Equal("-5000", fresh.CcwSoftLimit);
                Assert.Equal("∞", fresh.CwSoftLimit);
                Assert.Equal(new[] { 100, 2000, 30, 31, 3 }, new[] { fresh.SpeedNo3.StartSpeed, fresh.SpeedNo3.TopSpeed,
                    fresh.SpeedNo3.AccTime, fresh.SpeedNo3.DecTime, fresh.SpeedNo3.AccDecPattern });
                Assert.True(form.PropertyChanged);
                Assert.True(form.TcpIpParamChanged);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
