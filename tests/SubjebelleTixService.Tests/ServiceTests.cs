/*
 * Integration tests that post hand-built SOAP envelopes to a service already running at a fixed
 * local address and check the answers against known test data. Every test goes through Call, which
 * wraps an operation body in an envelope and sends it synchronously. Call then returns the single
 * response element, which the tests read by element and attribute in the same namespace.
 */
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace SubjebelleTixService.Tests
{
	/// <summary>
	/// Volá operace spuštěné služby přes SOAP nad testovacími daty (tests/testdata.sql)
	/// </summary>
	public class ServiceTests
	{
		private const string mUrl = "http://127.0.0.1:8080/SubjebelleTixService.asmx";
		private static readonly XNamespace mNs = "http://schema.example/SubjebelleTixDirectory";
		/// <summary>
		/// One client is shared by all tests and calls.
		/// </summary>
		private static readonly HttpClient mClient = new HttpClient();

		[Fact]
		public void SearchGroupMatchesNameMaskWhateverTheCase()
		{
			XElement r = Call("SearchGroup", "<Mask Code=\"name\">*team</Mask><MaxCount>10</MaxCount>");

			Assert.Equal("OK", (string)r.Element(mNs + "Status").Attribute("Code"));
			// The names are compared in the order the response gives them, not sorted.
			Assert.Equal(new[] { "Alpha Team", "Beta team", "Delta TEAM" }, r.Elements(mNs + "Groups").Select(g => (string)g.Element(mNs + "Name")));
		}

		[Fact]
		public void GetGroupAnswersValidMembersByInfoklient()
		{
			XElement g = Call("GetGroup", "<GroupIdentifier>1</GroupIdentifier>").Element(mNs + "Group");

			Assert.Equal("ALPHA", (string)g.Attribute("Code"));
			Assert.True((bool)g.Element(mNs + "Quoted"));
			// Members are sorted before comparing, so this check does not depend on the response's
			// row order.
			Assert.Equal(new[] { "IK-1001", "IK-1002" }, g.Elements(mNs + "GroupMember").Select(m => (string)m.Element(mNs + "SubjectIdentifier")).OrderBy(v => v));
		}

		[Fact]
		public void GetGroupBySubjectAnswersValidGroupsOfTypeMainFirst()
		{
			XElement r = Call("GetGroupBySubject", "<SubjectIdentifier>1</SubjectIdentifier><GroupType>ESSK</GroupType>");

			// Order matters here: group 2 is expected before group 1.
			Assert.Equal(new[] { "2", "1" }, r.Elements(mNs + "Group").Select(g => (string)g.Attribute("Id")));
		}

		[Theory]
		[InlineData("superordinate", "<RelationshipType>OWNER</RelationshipType><RelationshipType>PROCURATION</RelationshipType>", "4>1 OWNER 40", "5>1 PROCURATION 20")]
		[InlineData("SUPERORDINATE", "<RelationshipType>OWNER</RelationshipType>", "4>1 OWNER 40")]
		[InlineData("Subordinate", "<RelationshipType>OWNER</RelationshipType>", "1>2 OWNER 11.4")]
		public void GetSubjectRelationshipAnswersValidRelationshipsOfDirectionAndType(string aDirection, string aTypes, params string[] aExpected)
		{
			XElement r = Call("GetSubjectRelationship", "<SubjectIdentifier>1</SubjectIdentifier><RelationshipDirection>" + aDirection + "</RelationshipDirection>" + aTypes);

			// Each relationship is flattened to "superordinate>subordinate TYPE portion" and
			// sorted. For example, the first case expects "4>1 OWNER 40". Portion is compared as
			// response text, so "11.4" must match exactly.
			Assert.Equal(aExpected, r.Elements(mNs + "SubjectRelationship").Select(s => string.Format("{0}>{1} {2} {3}",
				(string)s.Element(mNs + "SuperordinateSubjectIdentifier"), (string)s.Element(mNs + "SubordinateSubjectIdentifier"),
				(string)s.Element(mNs + "RelationshipType"), (string)s.Element(mNs + "Portion"))).OrderBy(v => v));
		}

		/// <summary>
		/// Each row gives the operation, its body, the expected status code and the message. For
		/// example, MaxCount 2 against the three names matching "*team" expects a WARNING.
		/// </summary>
		[Theory]
		[InlineData("GetGroup", "<GroupIdentifier>99</GroupIdentifier>", "ERROR", "Group not found")]
		[InlineData("SearchGroup", "<Mask Code=\"CODE\">ALPHA</Mask><MaxCount>10</MaxCount>", "FATAL", "SearchMaskCode CODE not implemented")]
		[InlineData("SearchGroup", "<Mask Code=\"NAME\">*team</Mask><MaxCount>2</MaxCount>", "WARNING", "Bylo nalezeno více záznamů.")]
		[InlineData("GetSubjectRelationship", "<SubjectIdentifier>1</SubjectIdentifier><RelationshipDirection>SIDEWAYS</RelationshipDirection>", "FATAL", "RelationshipDirection SIDEWAYS not implemented")]
		public void OperationAnswersStatusWithMessage(string aOperation, string aBody, string aCode, string aMessage)
		{
			XElement status = Call(aOperation, aBody).Element(mNs + "Status");

			Assert.Equal(aCode, (string)status.Attribute("Code"));
			Assert.Equal(aMessage, (string)status.Element(mNs + "Message"));
		}

		private static XElement Call(string aOperation, string aBody)
		{
			// The body sits inside an element named after the operation, in the service namespace.
			string envelope = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
				+ $"<{aOperation} xmlns=\"{mNs}\">{aBody}</{aOperation}></soap:Body></soap:Envelope>";
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, mUrl);
			request.Content = new StringContent(envelope, Encoding.UTF8, "text/xml");
			// SOAPAction is the quoted namespace followed by "/" and the operation name.
			request.Headers.Add("SOAPAction", $"\"{mNs}/{aOperation}\"");
			// Send blocks, and Result waits for the body. The HTTP status code is not checked.
			string response = mClient.Send(request).Content.ReadAsStringAsync().Result;
			// Single throws unless exactly one matching response element exists.
			return XDocument.Parse(response).Descendants(mNs + aOperation + "Response").Single();
		}
	}
}
