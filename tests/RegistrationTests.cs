using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Capatilityweek.Tests
{
    // Index.aspx and Register.aspx save through AccessData into the SQL Server stand-in's Register.tsv.
    public class RegistrationTests
    {
        private static List<Dictionary<string, string>> Rows(string firstName)
        {
            string table = Path.Combine(Environment.GetEnvironmentVariable("DATA_DIR"), "Register.tsv");
            string[] lines = File.Exists(table) ? File.ReadAllLines(table) : new[] { "vchFisrtName" };
            string[] header = lines[0].Split('\t');
            // Zip pairs each value with its header name, so every row becomes a column-to-value
            // map.
            return lines.Skip(1).Select(l => l.Split('\t').Zip(header).ToDictionary(p => p.Second, p => p.First))
                .Where(r => r["vchFisrtName"] == firstName).ToList();
        }

        private static bool PopupShown(Browser browser)
        {
            // A page with no pnlResultado div gives an empty match and counts as shown.
            return !Regex.Match(browser.Html, "<div id=\"pnlResultado\"[^>]*>").Value.Contains("display:none");
        }

        private static async Task<Browser> IndexForm()
        {
            var browser = new Browser();
            await browser.Get("/");
            await browser.Click("btnRegister", ("txtPassword", "<ACCESS_CODE>"));
            return browser;
        }

        [Fact]
        public async Task RegisterSavesARowAndShowsThePopup()
        {
            string name = Guid.NewGuid().ToString("N");
            var browser = new Browser();
            await browser.Get("/Register.aspx");
            Assert.False(PopupShown(browser));
            await browser.Click("txtSave", ("txtFistName", name), ("txtFamilyName", "Smith"), ("chkAttending", "on"),
                ("ddlRoomPrefe", "Double"), ("txtDateArrival", "2026-09-01 14:30"));

            Assert.True(PopupShown(browser));
            var row = Assert.Single(Rows(name));
            Assert.Equal("Smith", row["vchFamilyName"]);
            Assert.Equal("1", row["bitAttending"]);
            Assert.Equal("0", row["bitDinner2Sep"]);
            Assert.Equal("Double", row["vchRoomPreference"]);
            Assert.Equal("2026-09-01 14:30:00", row["datDateArrival"]);
            Assert.Equal("1900-01-01 00:00:00", row["datDateDepature"]);
        }

        [Fact]
        public async Task DateThatCannotBeParsedSavesNothingAndKeepsTheForm()
        {
            string name = Guid.NewGuid().ToString("N");
            var register = new Browser();
            await register.Get("/Register.aspx");
            // Each page is tried with its own date field: "soon" on Register, and a month of 31 on
            // Index.
            await register.Click("txtSave", ("txtFistName", name), ("txtDateCheckIn", "soon"));
            var index = await IndexForm();
            await index.Click("txtSave", ("txtFistName", name), ("txtDateArrival", "31/31/2026"));

            Assert.Empty(Rows(name));
            foreach (var browser in new[] { register, index })
            {
                // OK rules out an error page, and the posted name echoing back shows the form was
                // kept as it was posted.
                Assert.Equal(System.Net.HttpStatusCode.OK, browser.Status);
                Assert.Equal(name, browser.Value("txtFistName"));
                Assert.False(PopupShown(browser));
            }
        }

        [Fact]
        public async Task RegisterClearEmptiesTheForm()
        {
            var browser = new Browser();
            await browser.Get("/Register.aspx");
            // After Clear, the text boxes are empty, ddlType is back on Employee and the checkbox
            // is no longer posted, so Value gives null.
            await browser.Click("btnClear", ("txtFistName", "Ann"), ("txtMail", "ann@mail.example"), ("ddlType", "Partner"), ("chkAttending", "on"));
            Assert.Equal("", browser.Value("txtFistName"));
            Assert.Equal("", browser.Value("txtMail"));
            Assert.Equal("Employee", browser.Value("ddlType"));
            Assert.Null(browser.Value("chkAttending"));
        }

        [Fact]
        public async Task IndexSavesARowThenAsksForTheCodeAgain()
        {
            string name = Guid.NewGuid().ToString("N");
            var browser = await IndexForm();
            Assert.False(PopupShown(browser));
            await browser.Click("txtSave", ("txtFistName", name), ("txtMobile", "(555)123-4567"));

            // The masked mobile number is stored as typed, parentheses and dash included.
            Assert.Equal("(555)123-4567", Assert.Single(Rows(name))["vchMobile"]);
            Assert.True(PopupShown(browser));
            // After saving, the Index page goes back to asking for the code while the popup shows.
            Assert.True(browser.Has("txtPassword"));
            Assert.False(browser.Has("txtFistName"));

            // Cancel posts back and the popup renders hidden again.
            await browser.Click("btnCancel");
            Assert.False(PopupShown(browser));
        }

        [Fact]
        public async Task IndexClearKeepsTheFormShown()
        {
            var browser = await IndexForm();
            // Unlike saving, Clear on Index leaves the form up and resets ddlSpecialDietary to
            // None.
            await browser.Click("btnClear", ("txtFistName", "Ann"), ("ddlSpecialDietary", "Vegan"));
            Assert.True(browser.Has("txtFistName"));
            Assert.Equal("", browser.Value("txtFistName"));
            Assert.Equal("None", browser.Value("ddlSpecialDietary"));
        }
    }
}
