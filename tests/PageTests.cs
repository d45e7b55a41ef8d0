using System.Threading.Tasks;

namespace Capatilityweek.Tests
{
    public class PageTests
    {
        [Fact]
        public async Task AccessCodeOpensTheRegistrationForm()
        {
            var browser = new Browser();
            await browser.Get("/");
            await browser.Click("btnRegister", ("txtPassword", "wrong"));
            Assert.Contains("Invalid code", browser.Html);
            Assert.False(browser.Has("txtFistName"));

            await browser.Click("btnRegister", ("txtPassword", "<ACCESS_CODE>"));
            Assert.True(browser.Has("txtFistName"));
            Assert.False(browser.Has("txtPassword"));
        }

        [Fact]
        public async Task AboutRendersInsideTheMaster()
        {
            var browser = new Browser();
            await browser.Get("/About.aspx");
            Assert.Contains("<h2>About</h2>", browser.Html);
            Assert.Matches("href=\"[^\"]*Account/Login.aspx\">Log In</a>", browser.Html);
            Assert.Matches("href=\"[^\"]*About.aspx\"", browser.Html);
        }
    }
}
