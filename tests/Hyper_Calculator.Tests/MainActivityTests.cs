using Android.App;
using Xunit;

namespace Hyper_Calculator.Tests
{
    public class MainActivityTests : Appareil
    {
        [Fact]
        public void LeDémarrageOuvreLaCalculatriceScientifique()
        {
            var appareil = Démarre();

            Assert.Equal("GarvirixCalc", appareil.Activity.ActionBar.Title);
            Assert.Contains("textBoxOpération EditText", appareil.Screen());
        }
    }
}
