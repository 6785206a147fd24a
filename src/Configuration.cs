/*
 * Saves the screen saver settings and media list as a small XML document and reads them back.
 * Saving writes a Settings root holding TransitionSpeed, FitToScreen, BackgroundColor and a
 * MediaPaths list of MediaPath entries. Loading walks the file node by node and fills the caller's
 * ScreenSaverOptions and media list from the element names it recognises, whatever their nesting.
 * The constants below are the element and attribute names used in both directions, so renaming one
 * changes the file format for reading and writing at once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;

namespace ScreenSaverCreator
{
	/// <summary>
	/// 配置文件的信息存储与读取
	/// </summary>
	public class Configuration
	{
		/// <summary>
		/// A relative name, so it is resolved against the process's current directory; only the
		/// two-argument SaveConfiguration uses it.
		/// </summary>
		public static string XmlFilePath="config.scr.xml";

		private const string Settings				= "Settings";				//文件的根节点
		private const string TransitionSpeed		= "TransitionSpeed";		//转换速度
		private const string	FitToScreen			= "FitToScreen";			//自动调整图片到屏幕大小
		private const string BackgroundColor		= "BackgroundColor";		//背景颜色
		private const string Bg_A					= "A";						//透明度
		private const string Bg_R					= "R";						//红色
		private const string Bg_G					= "G";						//绿色
		private const string Bg_B					= "B";						//蓝色
		private const string MediaPaths				= "MediaPaths";				//所有媒体飞路径
		private const string MediaPath				= "MediaPath";				//媒体路径节点名称
		private const string MediaType				= "mediatype";				//媒体类型的属性名称


        /// <summary>
        /// 从配置文件中读取配置信息
        /// </summary>
        /// <param name="Path">配置文件路径</param>
        /// <param name="oMediaPropertiesList">媒体信息</param>
        /// <param name="oScreenSaverOptions">屏幕保护信息</param>
		public static void LoadConfiguration(string Path,ref ArrayList oMediaPropertiesList,ref ScreenSaverOptions oScreenSaverOptions)
		{


			XmlTextReader xmlreader = new XmlTextReader (Path);
			// With no resolver, the reader does not fetch any external DTD or entity that the file
			// refers to.
			xmlreader.XmlResolver = null;

            try
            {
                // The reader starts before the first node, so the first pass matches nothing, and
                // each later pass examines the node the previous Read reached; unknown elements,
                // text and whitespace fall through.
                do
                {
                    if (xmlreader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlreader.Name)
                        {
                            case TransitionSpeed:
                                // Steps to the element's text node, whose Value is the text, such
                                // as "3000"; for an empty element the reader lands on the next
                                // node instead, and the parse throws.
                                xmlreader.Read();
                                oScreenSaverOptions.Interval = int.Parse(xmlreader.Value);
                                break;
                            case FitToScreen:
                                xmlreader.Read();
                                // bool.Parse ignores case, so the "True" or "False" that
                                // SaveConfiguration writes reads back correctly.
                                oScreenSaverOptions.ImageFitToScreen = bool.Parse(xmlreader.Value);
                                break;
                            case BackgroundColor:
                                int A, R, G, B;
                                // The channels come from attributes, not text; a missing attribute
                                // (int.Parse on null) or a value outside 0-255 (Color.FromArgb)
                                // throws, and the catch below ends the walk.
                                A = int.Parse(xmlreader.GetAttribute(Bg_A));
                                R = int.Parse(xmlreader.GetAttribute(Bg_R));
                                G = int.Parse(xmlreader.GetAttribute(Bg_G));
                                B = int.Parse(xmlreader.GetAttribute(Bg_B));

                                oScreenSaverOptions.oBackgroundColor = Color.FromArgb(A, R, G, B);
                                // Moves onto the colour name text that SaveConfiguration writes
                                // after the attributes; the name is ignored because the colour is
                                // rebuilt from the channels.
                                xmlreader.Read();
                                break;

                            case MediaPaths:
                                // Clearing here makes a loaded file replace the media the caller
                                // already held instead of appending to it; a file with no
                                // MediaPaths element leaves the list as it was.
                                oMediaPropertiesList.Clear();
                                break;
                            case MediaPath:

                                MediaProperties oMediaProperties = new MediaProperties();
                                // The number is cast straight to eMediaType, so a value with no
                                // matching enum member is still accepted.
                                oMediaProperties.oMediaType = (eMediaType)(int.Parse(xmlreader.GetAttribute(MediaType)));
                                xmlreader.Read();
                                // The element text is taken as the full path, and entries are
                                // added in file order, which is the order SaveConfiguration wrote
                                // them.
                                oMediaProperties.MediaPath = xmlreader.Value;

                                oMediaPropertiesList.Add(oMediaProperties);

                                break;

                        }
                    }

                }
                while (xmlreader.Read());
            }
            catch(Exception)
            {

            }
			// An exception ends the walk silently: values read before the failing node stay set,
			// the rest keep the caller's values, and the reader is closed either way.
			xmlreader.Close();
		}



        /// <summary>
        /// 保存配置信息
        /// </summary>
		public static void SaveConfiguration(string ArgFilePath,ArrayList oMediaPropertiesList,ScreenSaverOptions oScreenSaverOptions)
		{
			// A null encoding makes the writer use UTF-8, and an existing file at ArgFilePath is
			// overwritten.
			XmlTextWriter xmlwriter = new XmlTextWriter(ArgFilePath,null);

			xmlwriter.WriteStartDocument();

			xmlwriter.WriteStartElement (Settings);
			xmlwriter.Indentation=1;

			xmlwriter.WriteStartElement (TransitionSpeed);	
			xmlwriter.WriteValue(oScreenSaverOptions.Interval.ToString());
			xmlwriter.WriteEndElement ();

			xmlwriter.WriteStartElement (FitToScreen);
			xmlwriter.WriteValue(oScreenSaverOptions.ImageFitToScreen.ToString());
			xmlwriter.WriteEndElement ();

			xmlwriter.WriteStartElement (BackgroundColor);

			xmlwriter.WriteStartAttribute(Bg_A);
			xmlwriter.WriteValue(oScreenSaverOptions.oBackgroundColor.A.ToString());
			xmlwriter.WriteEndAttribute();

			xmlwriter.WriteStartAttribute(Bg_R);
			xmlwriter.WriteValue(oScreenSaverOptions.oBackgroundColor.R.ToString());
			xmlwriter.WriteEndAttribute();

			xmlwriter.WriteStartAttribute(Bg_G);
			xmlwriter.WriteValue(oScreenSaverOptions.oBackgroundColor.G.ToString());
			xmlwriter.WriteEndAttribute();

			xmlwriter.WriteStartAttribute(Bg_B);
			xmlwriter.WriteValue(oScreenSaverOptions.oBackgroundColor.B.ToString());
			xmlwriter.WriteEndAttribute();

			// The colour name is written as element text beside the channel attributes. For
			// example, Color.Red gives A="255" R="255" G="0" B="0" and the text "Red";
			// LoadConfiguration reads only the attributes.
			xmlwriter.WriteValue(oScreenSaverOptions.oBackgroundColor.Name);
			xmlwriter.WriteEndElement ();


			xmlwriter.WriteStartElement (MediaPaths);

			for (int i=0;i<oMediaPropertiesList.Count;i++)
			{
				xmlwriter.Indentation=2;

				// Every list item must be a MediaProperties; any other object becomes null here,
				// and the member access below throws.
				MediaProperties oMediaProperties=oMediaPropertiesList[i] as MediaProperties;
				xmlwriter.WriteStartElement (MediaPath);
				xmlwriter.WriteStartAttribute(MediaType);
				// Written as the enum's integer value so that LoadConfiguration can cast it back.
				xmlwriter.WriteValue(((int)oMediaProperties.oMediaType).ToString());
				xmlwriter.WriteEndAttribute();
				xmlwriter.WriteValue(oMediaProperties.MediaPath);
				xmlwriter.WriteEndElement();
			}
			xmlwriter.Indentation=1;
			xmlwriter.WriteEndElement();//<MediaPaths>

			xmlwriter.WriteEndElement();
			
			xmlwriter.WriteEndDocument();
			xmlwriter.Close();

		}


		/// <summary>
		/// Produces the same document as the other overload but writes it to XmlFilePath instead of
		/// a caller-chosen path.
		/// </summary>
		public static void SaveConfiguration(ArrayList oMediaPropertiesList,ScreenSaverOptions oScreenSaverOptions)
		{
			XmlTextWriter xmlwriter = new XmlTextWriter(XmlFilePath,null);

			xmlwriter.WriteStartDocument();

			xmlwriter.WriteStartElement (Settings);
			xmlwriter.Indentation=1;

			xmlwriter.WriteStartElement (TransitionSpeed);	
			xmlwriter.WriteValue(oScreenSaverOptions.Interval.ToString());
			xmlwriter.WriteEndElement ();

			xmlwriter.WriteStartElement (FitToScreen);
			xmlwriter.WriteValue(oScreenSaverOptions.ImageFitToScreen.ToString());
			xmlwriter.WriteEndElement ();

			xmlwriter.WriteStartElement (BackgroundColor);

			xmlwriter.WriteStartAttribute(Bg_A);
			xmlwriter.WriteValue(oScreenSaverOptions.oBackgroundColor.A.ToString());
			xmlwriter.WriteEndAttribute();

			xmlwriter.WriteStartAttribute(Bg_R);
			xmlwriter.WriteValue(oScreenSaverOptions.oBackgroundColor.R.ToString());
			xmlwriter.WriteEndAttribute();

			xmlwriter.WriteStartAttribute(Bg_G);
			xmlwriter.WriteValue(oScreenSaverOptions.oBackgroundColor.G.ToString());
			xmlwriter.WriteEndAttribute();

			xmlwriter.WriteStartAttribute(Bg_B);
			xmlwriter.WriteValue(oScreenSaverOptions.oBackgroundColor.B.ToString());
			xmlwriter.WriteEndAttribute();

			xmlwriter.WriteValue(oScreenSaverOptions.oBackgroundColor.Name);
			xmlwriter.WriteEndElement ();


			xmlwriter.WriteStartElement (MediaPaths);

			for (int i=0;i<oMediaPropertiesList.Count;i++)
			{
				xmlwriter.Indentation=2;

				MediaProperties oMediaProperties=oMediaPropertiesList[i] as MediaProperties;
				xmlwriter.WriteStartElement (MediaPath);
				xmlwriter.WriteStartAttribute(MediaType);
				xmlwriter.WriteValue(((int)oMediaProperties.oMediaType).ToString());
				xmlwriter.WriteEndAttribute();
				xmlwriter.WriteValue(oMediaProperties.MediaPath);
				xmlwriter.WriteEndElement();
			}
			xmlwriter.Indentation=1;
			xmlwriter.WriteEndElement();//<MediaPaths>

			xmlwriter.WriteEndElement();
			
			xmlwriter.WriteEndDocument();
			xmlwriter.Close();
		}
	}
}
