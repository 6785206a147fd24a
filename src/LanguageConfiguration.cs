/*
 * Stores one integer language index in its own XML file and reads it back; both methods share the
 * file name and the LangType element name.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace ScreenSaverCreator
{
	/// <summary>
	/// 语言配置文件的读写
	/// </summary>
	public class LanguageConfiguration
	{
        public static string XmlFilePath = "lang.xml";
        /// <summary>
        /// 从语言配置文件中读取索引值
        /// </summary>
		public static int LoadConfiguration()
		{
			// -1 is returned when the file has no LangType element or reading fails before one is
			// parsed; if several are present, the last one read wins.
			int LangType=-1;

			XmlTextReader xmlreader = new XmlTextReader (XmlFilePath);
			xmlreader.XmlResolver = null;

			try
			{
				do
				{
					if (xmlreader.NodeType==XmlNodeType.Element)
					{
						if (xmlreader.Name.CompareTo("LangType")==0)
						{
							xmlreader.Read();
							LangType=int.Parse(xmlreader.Value);
						}
					}
				}
				while(xmlreader.Read());
			}
			catch(Exception)
			{

			}

			xmlreader.Close();

			return LangType;
		}


        /// <summary>
        /// 保存语言信息
        /// </summary>
		public static void SaveConfiguration(int LangType)
		{
			XmlTextWriter xmlwriter = new XmlTextWriter(XmlFilePath,null);

			xmlwriter.WriteStartDocument();

				xmlwriter.WriteStartElement ("LangType");
					xmlwriter.WriteValue(LangType);
				xmlwriter.WriteEndElement ();
			
			xmlwriter.WriteEndDocument();
			xmlwriter.Close();
		}
	}
}
