namespace GoogleMobileAds.Api
{

    // This is an enumeration of positions on the screen where an ad can show.
    public enum AdPosition
    {
        // Represents the top center of the screen.
        Top,

        // Represents the bottom center of the screen.
        Bottom
    }
}
