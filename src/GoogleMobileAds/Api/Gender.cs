namespace GoogleMobileAds.Api
{
    // Indicates the gender of the user.
    public enum Gender
    {
        // Gender information is unknown.
        Unknown,

        // The user is male.
        Male,

        // The user is female.
        Female
    }
}
