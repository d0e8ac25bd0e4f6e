namespace IOT.Common.QBExtensions {
	using System.IO;
	using System.Net;
	using System.Xml;
	using System.Xml.Linq;

	/// <summary>
	/// XML-related extensions.
	/// </summary>
	public static class QBExtensions {

		/// <summary>
		/// Gets the specified XML element as a properly QBXML-indented and encoded string.
		/// </summary>
		/// <param name="element">The XElement containing the QBXML string.</param>
		/// <returns>The indented/formatted QBXML string.</returns>
		public static string ToQBXmlString( this XElement element ) {
			using ( var writer = new StringWriter() ) {
				using ( XmlTextWriter xmlWriter = new QBXmlWriter( writer ) ) {
					// Indentation is applied only because this is set before the element is
					// written.
					xmlWriter.Formatting = Formatting.Indented;
					element.WriteTo( xmlWriter );
					// The string is read inside the inner using block, before xmlWriter is
					// disposed; anything still buffered in xmlWriter at that point is not
					// included.
					return writer.ToString();
				}
			}
		}

	}

	/// <summary>
	/// XmlTextWriter subclass that QBXML-encodes strings in text nodes.
	/// </summary>
	internal class QBXmlWriter : XmlTextWriter {
		/// <summary>
		/// Initializes a new instance of the QBXmlWriter class.
		/// </summary>
		/// <param name="w">The writer to write output to.</param>
		public QBXmlWriter( TextWriter w )
			: base( w ) {
		}

		/// <summary>
		/// Writes a string with QBXML-encoding applied.
		/// </summary>
		/// <param name="text">The string to write to the text node.</param>
		public override void WriteString( string text ) {
			// WebUtility.HtmlEncode escapes markup characters and WriteRaw bypasses the writer's
			// own escaping, so each character is encoded once rather than twice.
			this.WriteRaw( WebUtility.HtmlEncode(text) );
		}
	}
}
