/*
 * Browser plays one user against the site at SITE_URL. Get and Click each send one request, and
 * Read stores the final address, status and body, which FullName, Has and Value then read. Click
 * only works after a Get or Click, since it scrapes the last Html for the form's action and
 * fields. HttpClient follows redirects by default, so Address is the page the last redirect
 * reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Capatilityweek.Tests
{
    // Drives the started site as a browser would: keeps cookies, follows redirects, and posts a page's
    // form back with its fields and the clicked button.
    public class Browser
    {
        public static readonly Uri Site = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/");

        /// <summary>
        /// One client and CookieContainer per Browser, so sessions never leak between Browser
        /// instances. Relative paths resolve against Site.
        /// </summary>
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = Site };

        public string Html { get; private set; }

        public Uri Address { get; private set; }

        public HttpStatusCode Status { get; private set; }

        public async Task<string> Get(string path)
        {
            return await Read(await client.GetAsync(path));
        }

        // Posts the current page's form: its own fields, then the given values, then the button.
        public async Task<string> Click(string button, params (string Name, string Value)[] values)
        {
            // Scraped fields go in first, so the given values override them, hidden state fields
            // included. The button's posted name, with any value, is what marks it as the one
            // clicked.
            var fields = FormFields(Html);
            foreach (var (name, value) in values)
            {
                fields[FullName(name)] = value;
            }
            fields[FullName(button)] = "x";
            // The action is HTML-decoded (&amp;) and resolved against Address, so a relative
            // action on /Account/Login.aspx stays in /Account/. With no form, the action is empty
            // and the post goes to Address itself.
            string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            return await Read(await client.PostAsync(new Uri(Address, action), new FormUrlEncodedContent(fields)));
        }

        // A control's posted name ends with its ID: ctl00$MainContent$LoginUser$UserName for UserName.
        private string FullName(string id)
        {
            // The "$" boundary keeps "Password" from matching ...$ConfirmPassword. The first match
            // in the page wins, and an ID with no match is posted as is.
            var name = Regex.Match(Html, "name=\"((?:[^\"]*\\$)?" + Regex.Escape(id) + ")\"");
            return name.Success ? name.Groups[1].Value : id;
        }

        /// <summary>
        /// Unlike Click, Has and Value take the exact posted name, with no FullName lookup.
        /// </summary>
        public bool Has(string name)
        {
            return Regex.IsMatch(Html, "name=\"" + Regex.Escape(name) + "\"");
        }

        public string Value(string name)
        {
            // Gives what the form would post: null for an unchecked checkbox, and the chosen
            // option's value for a select.
            return FormFields(Html).GetValueOrDefault(name);
        }

        private async Task<string> Read(HttpResponseMessage response)
        {
            Address = response.RequestMessage.RequestUri;
            Status = response.StatusCode;
            Html = await response.Content.ReadAsStringAsync();
            return Html;
        }

        private static Dictionary<string, string> FormFields(string html)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(html, "<input[^>]*>"))
            {
                var a = Attributes(input.Value);
                // Inputs with no type count as text. Submit inputs are left out, so only the
                // clicked button is posted. A checkbox counts only when checked, with value "on"
                // when it has none.
                string type = a.GetValueOrDefault("type", "text");
                if (a.ContainsKey("name") && type != "submit" && (type != "checkbox" || a.ContainsKey("checked")))
                    fields[a["name"]] = a.GetValueOrDefault("value", type == "checkbox" ? "on" : "");
            }
            foreach (Match select in Regex.Matches(html, "(<select[^>]*>)(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(select.Groups[2].Value, "<option[^>]*>").Select(o => Attributes(o.Value)).ToList();
                // The first option carrying selected, else the first option, as a browser would
                // choose.
                var chosen = options.FirstOrDefault(o => o.ContainsKey("selected")) ?? options.First();
                fields[Attributes(select.Groups[1].Value)["name"]] = chosen["value"];
            }
            foreach (Match area in Regex.Matches(html, "(<textarea[^>]*>)(.*?)</textarea>", RegexOptions.Singleline))
                fields[Attributes(area.Groups[1].Value)["name"]] = WebUtility.HtmlDecode(area.Groups[2].Value.TrimStart('\r', '\n'));
            return fields;
        }

        private static Dictionary<string, string> Attributes(string tag)
        {
            // Skip(1) drops the tag's own name, e.g. "input". An attribute without a value, such
            // as checked, maps to "". A repeated attribute keeps its first value.
            return Regex.Matches(tag, "([\\w:-]+)(?:=\"([^\"]*)\")?").Skip(1)
                .GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value));
        }
    }
}
