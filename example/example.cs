/*
 * Reads one XML element from standard input and prints it as indented, entity-encoded QB XML text.
 */
#:project ../src
using System.Xml.Linq;
using IOT.Common.QBExtensions;

Console.WriteLine( XElement.Load( Console.In ).ToQBXmlString() );
