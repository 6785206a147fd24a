using System.Drawing;

namespace ScreenSaverCreator
{
	/// <summary>
	/// 屏幕保护的属性
	/// </summary>
	public class ScreenSaverOptions
	{
		/// <summary>
		/// 退出屏幕保护：鼠标移动
		/// </summary>
		public bool MouseMoveExit = false;

		/// <summary>
		/// 退出屏幕保护：鼠标点击
		/// </summary>
		public bool MouseBtnClickExit = true;

		/// <summary>
		/// 退出屏幕保护：键盘敲击
		/// </summary>
		public bool KeyboardBtnPressExit = true;

		/// <summary>
		/// 图片自动调整到屏幕大小
		/// </summary>
		public bool ImageFitToScreen = false;

		/// <summary>
		/// 播放时间
		/// </summary>
		public int Interval = 3000;

		/// <summary>
		/// 背景颜色
		/// </summary>
		public Color oBackgroundColor = Color.Red;
	}
}
