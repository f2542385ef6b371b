using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace PerseusControl
{
	/// <summary>
	/// Compares a program's version with the newest one in the maker's update information, an XML
	/// list of products (name, newest version, download page) at the UpdateInformationUrl setting,
	/// and tells the user.
	/// </summary>
	public class NewVersionChecker
	{
		public void CheckForNewVersion(Assembly assembly, string product, bool tellWhenUpToDate, Image image)
		{
			XElement entry = XDocument.Load(Properties.Settings.Default.UpdateInformationUrl).Root.Elements("product")
				.FirstOrDefault(element => (string)element.Attribute("name") == product)
				?? throw new ArgumentException("The update information lists no product " + product);
			Version newest = new Version((string)entry.Attribute("version"));
			Version current = assembly.GetName().Version;

			if (newest > current)
			{
				new NewVersionForm($"A new version of {product} is available: {newest}. You have {current}.{Environment.NewLine}Download it from {(string)entry.Attribute("url")}", image).Show();
			}
			else if (tellWhenUpToDate)
			{
				new NewVersionForm($"{product} {current} is the newest version.", image).Show();
			}
		}
	}
}
