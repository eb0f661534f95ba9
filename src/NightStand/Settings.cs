/*
 * Keeps settings in settings.xml in the program's folder, addressed by XPath paths under the root
 * settings element. The file is read on first use; if it is missing or malformed, an empty
 * settings root is used instead. Every PutSetting writes the whole file at once.
 */
using System;
using System.IO;
using System.Xml;
using System.Reflection;

namespace NightStand
{
	class Settings
	{
		static XmlDocument xmlDocument = new XmlDocument();
		static string appPath = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
		static string documentPath = appPath + @"\settings.xml";

		static private void LoadXML()
		{
			try
			{
				xmlDocument.Load(documentPath);
			}
			catch
			{
				xmlDocument.LoadXml("<settings></settings>");

			}
		}

		/// <summary>
		/// Unlike the int overload this is unguarded: stored text other than True or False in any
		/// case throws FormatException.
		/// </summary>
		public static bool GetSetting(string xPath, bool defaultValue)
		{
			return Convert.ToBoolean(GetSetting(xPath, defaultValue.ToString()));
		}

		/// <summary>
		/// Unparsable or out-of-range text such as "abc" or "99999999999" returns defaultValue.
		/// </summary>
		public static int GetSetting(string xPath, int defaultValue)
		{
			try
			{
				return Convert.ToInt32(GetSetting(xPath, defaultValue.ToString()));
			}
			catch
			{
				return defaultValue;
			}
		}

		public static string GetSetting(string xPath, string defaultValue)
		{
			// InnerXml is empty only before the first load, so this loads on the first read.
			if (xmlDocument.InnerXml == "") { LoadXML(); }
			XmlNode node = xmlDocument.SelectSingleNode("settings/" + xPath);
			if (node != null)
			{
				return node.InnerText;
			}
			else
			{
				return defaultValue;
			}


		}

		public static void PutSetting(string xPath, int value)
		{
			PutSetting(xPath, value.ToString());
		}

		public static void PutSetting(string xPath, bool value)
		{
			PutSetting(xPath, value.ToString());
		}

		public static void PutSetting(string xPath, string value)
		{
			XmlNode node = xmlDocument.SelectSingleNode("settings/" + xPath);
			if (node == null)
				node = createMissingNode("settings/" + xPath);
			node.InnerText = value;
			xmlDocument.Save(documentPath);
		}

		/// <summary>
		/// Walks the path one segment at a time: for "settings/a/b" it keeps the existing settings
		/// root, appends &lt;a&gt;&lt;/a&gt; under it, then &lt;b&gt;&lt;/b&gt; under the new a,
		/// and returns the deepest node. Each segment must be a plain element name.
		/// </summary>
		static XmlNode createMissingNode(string xPath)
		{
			if (xmlDocument.InnerXml == "") { LoadXML(); }
			string[] nodes = xPath.Split('/');
			string path = "";
			XmlNode current = null;
			XmlNode father = xmlDocument.SelectSingleNode("settings");

			foreach (string nodeName in nodes)
			{
				path += nodeName;
				current = xmlDocument.SelectSingleNode(path);

				if (current == null)
				{
					father.InnerXml += "<" + nodeName + "></" + nodeName + ">";
				}

				// Reselected because assigning InnerXml reparses the parent's children, so any
				// earlier node reference would be detached.
				father = xmlDocument.SelectSingleNode(path);
				path += "/";
			}

			return father;
		}
	}
}
