namespace IOT.Common.QBExtensions.Tests {
	using System;
	using System.Xml.Linq;
	using Xunit;

	/// <summary>
	/// Tests of QBExtensions.
	/// </summary>
	public class QBExtensionsTests {
		/// <summary>
		/// Text and attribute values are encoded once, indented, and the string ends with the root's closing tag.
		/// </summary>
		[Fact]
		public void ToQBXmlStringEncodesOnceAndIndents() {
			var element = new XElement( "Req", new XAttribute( "a", "& ' \" é" ), new XElement( "Name", "<Tom & Jerry's \"café\">" ) );
			var expected = string.Join( Environment.NewLine,
				"<Req a=\"&amp; &#39; &quot; &#233;\">",
				"  <Name>&lt;Tom &amp; Jerry&#39;s &quot;caf&#233;&quot;&gt;</Name>",
				"</Req>" );
			Assert.Equal( expected, element.ToQBXmlString() );
		}
	}
}
