namespace ScreenSaverCreator
{
	/// <summary>
	/// 媒体信息
	/// </summary>
	public class MediaProperties
	{
		/// <summary>
		/// 媒体的完整路径
		/// </summary>
		public string MediaPath = "";

		/// <summary>
		/// 媒体的类型
		/// </summary>
		public eMediaType oMediaType = eMediaType.MediaType_Image;
	}
}
