/*
 * Checks the home page's access-code gate, the About page inside the master layout, and the
 * contact form's delivery as mail. The mail test picks, from the files in MAIL_DIR, the single one
 * containing a text made unique by a GUID, so mail left by earlier runs can't match.
 */
using System;
using System.IO;
using System.Linq;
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
            // txtFistName belongs to the registration form. It must stay hidden after a wrong
            // code, and appear after the right one while the code box goes away.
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

        [Fact]
        public async Task ContactMessageArrivesAsMail()
        {
            string message = "Hello " + Guid.NewGuid().ToString("N");
            var browser = new Browser();
            await browser.Get("/Mail.aspx");
            await browser.Click("Button1", ("txtNombre", "Ann"), ("txtCorreo", "ann@mail.example"), ("txtMensaje", message));

            string mail = Assert.Single(Directory.GetFiles(Environment.GetEnvironmentVariable("MAIL_DIR"))
                .Select(File.ReadAllText).Where(m => m.Contains(message)));
            Assert.Matches("(?m)^To: recipient@mail.example\\r?$", mail);
            Assert.Matches("(?m)^Subject: .*de:ann@mail.example\\r?$", mail);
            // The body follows the blank line that ends the headers and ends with CRLF.
            Assert.EndsWith("\r\n\r\n" + message + "\r\n", mail);
        }
    }
}
