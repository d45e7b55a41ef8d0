/*
 * Tests the membership pages through Browser, with a fresh cookie jar for each Browser.
 * CreateAccount and LogIn each return a new Browser left on the page reached after the post, so it
 * carries that session's cookies. Most tests first create an account named by NewName, so runs
 * against a membership store that keeps old accounts don't collide.
 */
using System;
using System.Threading.Tasks;

namespace Capatilityweek.Tests
{
    // Account pages on the membership store: create an account, log in, change password.
    public class AccountTests
    {
        /// <summary>
        /// An empty returnUrl still sends "ReturnUrl=". Escaping keeps an outside address intact in
        /// the query, e.g. "//example.org/" is sent as %2F%2Fexample.org%2F. Password and
        /// ConfirmPassword must match for the wizard's first step to go through.
        /// </summary>
        private static async Task<Browser> CreateAccount(string name, string returnUrl = "")
        {
            var browser = new Browser();
            await browser.Get("/Account/Register.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl));
            await browser.Click("StepNextButtonButton", ("UserName", name), ("Email", name + "@mail.example"),
                ("Password", "secret1"), ("ConfirmPassword", "secret1"));
            return browser;
        }

        private static async Task<Browser> LogIn(string name, string password)
        {
            var browser = new Browser();
            await browser.Get("/Account/Login.aspx?ReturnUrl=%2fAbout.aspx");
            await browser.Click("LoginButton", ("UserName", name), ("Password", password));
            return browser;
        }

        /// <summary>
        /// "u" plus the first 10 hex digits of a GUID, e.g. u3f2a9c01b7: 11 characters, starting
        /// with a letter.
        /// </summary>
        private static string NewName()
        {
            return "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        [Fact]
        public async Task CreateAccountSignsInAndGoesToTheLocalReturnUrl()
        {
            string name = NewName();
            var browser = await CreateAccount(name, "/About.aspx");
            Assert.Equal("/About.aspx", browser.Address.AbsolutePath);
            Assert.Contains("Welcome <span>" + name + "</span>", browser.Html);
        }

        [Theory]
        [InlineData("//example.org/")]
        [InlineData("http://example.org/")]
        public async Task CreateAccountDoesNotFollowAnOutsideReturnUrl(string returnUrl)
        {
            var browser = await CreateAccount(NewName(), returnUrl);
            // Comparing the whole Uri with Site means the account is created but the site lands on
            // its root, with no path or query kept from returnUrl.
            Assert.Equal(Browser.Site, browser.Address);
        }

        [Fact]
        public async Task LogInNeedsTheRightPassword()
        {
            string name = NewName();
            // The creating Browser is dropped, and each LogIn starts without cookies, so only the
            // password decides the result.
            await CreateAccount(name);
            var wrong = await LogIn(name, "secret2");
            Assert.Contains("Your login attempt was not successful", wrong.Html);
            var right = await LogIn(name, "secret1");
            Assert.Contains("Welcome <span>" + name + "</span>", right.Html);
        }

        [Fact]
        public async Task LoginRegisterLinkCarriesTheReturnUrl()
        {
            var browser = new Browser();
            await browser.Get("/Account/Login.aspx?ReturnUrl=%2fAbout.aspx");
            Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fAbout.aspx\"", browser.Html);
        }

        [Fact]
        public async Task ChangePasswordReplacesThePassword()
        {
            string name = NewName();
            var browser = await CreateAccount(name);
            // Reuses CreateAccount's Browser, whose cookies hold the signed-in session that the
            // change-password page needs.
            await browser.Get("/Account/ChangePassword.aspx");
            await browser.Click("ChangePasswordPushButton", ("CurrentPassword", "secret1"), ("NewPassword", "secret9"), ("ConfirmNewPassword", "secret9"));
            await browser.Click("ContinuePushButton");
            Assert.Equal("/Account/ChangePasswordSuccess.aspx", browser.Address.AbsolutePath);

            // New browsers check that the new password signs in and the old one no longer does.
            Assert.Contains("Welcome", (await LogIn(name, "secret9")).Html);
            Assert.DoesNotContain("Welcome", (await LogIn(name, "secret1")).Html);
        }
    }
}
