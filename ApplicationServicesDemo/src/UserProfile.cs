/*
 * Typed wrapper over the ASP.NET profile property bag for the logged-in member: each property
 * reads and writes a named entry through the base indexer, and HomePageSettings groups three
 * strings stored as one entry that is created on first read.
 */
using System.Web;
using System.Web.Profile;
using System.Web.Security;

namespace ApplicationServicesDemo
{
    public class UserProfile : ProfileBase
    {
        public static UserProfile GetUserProfile()
        {
            // The as cast yields null if the configured profile type is not UserProfile.
            return ProfileBase.Create(Membership.GetUser().UserName) as UserProfile;
        }

        [System.Web.Profile.SettingsAllowAnonymous(false)]
        public string FavoriteColor
        {
    
          // Yields null when the entry holds no string.
          get { return base["FavoriteColor"] as string; }
          set { base["FavoriteColor"] = value; }
     
        }

        [System.Web.Profile.SettingsAllowAnonymous(false)]
        public string PetsName
        {
            get { return base["PetsName"] as string; }
            set { base["PetsName"] = value; }
        }

        [System.Web.Profile.SettingsAllowAnonymous(false)]
        public HomePageSettings HomePageSettings
        {
            get
            {
                // Storing the new instance back means edits made through it are kept when the
                // profile is saved, and callers never get null.
                HomePageSettings settings = base["HomePageSettings"] as HomePageSettings;
                if (settings == null)
                {
                    settings = new HomePageSettings();
                    base["HomePageSettings"] = settings;
                }
                return settings;
            }
            set { base["HomePageSettings"] = value; }
        }

    }

    public class HomePageSettings
    {
        private string m_News;
        private string m_Weather;
        private string m_Sports;
        
        public string News
        {
            get { return m_News; }
            set { m_News = value; }
        }

        public string Weather
        {
            get { return m_Weather; }
            set { m_Weather = value; }
        }

        public string Sports
        {
            get { return m_Sports; }
            set { m_Sports = value; }
        }
    }
}
