/*
 * Master page code-behind whose Page_Load is empty, so it adds no behavior beyond its markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Capatilityweek
{
    public partial class SiteMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
