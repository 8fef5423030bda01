/*
 * Page that shows and edits the signed-in user's profile: the first load copies profile values
 * into text boxes, and the save button copies them back and persists them through UserProfile.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ApplicationServicesDemo
{
    public partial class ProfileMaintenance : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling only on the first request keeps a postback from overwriting the user's edits
            // before ButtonSaveClick reads them.
            if (!this.Page.IsPostBack)
            {
                UserProfile profile = UserProfile.GetUserProfile();
                TextBoxFavoriteColor.Text = profile.FavoriteColor;
                TextBoxPetsName.Text = profile.PetsName;
                TextBoxNews.Text = profile.HomePageSettings.News;
                TextBoxWeather.Text = profile.HomePageSettings.Weather;
                TextBoxSports.Text = profile.HomePageSettings.Sports;
            }
        }
        protected void ButtonSaveClick(object sender, EventArgs e)
        {
            // A fresh profile is loaded for each request; Save writes the copied values back.
            UserProfile profile = UserProfile.GetUserProfile();
            profile.FavoriteColor = TextBoxFavoriteColor.Text;
            profile.PetsName = TextBoxPetsName.Text;
            profile.HomePageSettings.News = TextBoxNews.Text;
            profile.HomePageSettings.Weather = TextBoxWeather.Text;
            profile.HomePageSettings.Sports = TextBoxSports.Text;
            profile.Save();
        }
    }
}
