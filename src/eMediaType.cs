namespace ScreenSaverCreator
{
	/// <summary>
	/// The kind of a media entry. Saved settings store the integer value, so the order stays.
	/// </summary>
	public enum eMediaType
	{
		MediaType_Image,
		MediaType_Flash
	}
}
