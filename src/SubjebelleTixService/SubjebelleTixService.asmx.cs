using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

using cz.belletix.db;
using System.Configuration;

namespace SubjebelleTixService
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Web.Services.WebServiceBindingAttribute(Name="SubjebelleTixServiceSoap", Namespace="http://schema.example/SubjebelleTixDirectory")]
	public class SubjebelleTixService : System.Web.Services.Protocols.SoapHttpClientProtocol
	{
		protected bool Logging
		{
			get
			{
				return ConfigurationManager.AppSettings["Logging"] == "1";
			}
		}
		protected string LogFilePath
		{
			get
			{
				return ConfigurationManager.AppSettings["LogFilePath"];
			}
		}

		private Logger mLog;

		protected Logger Log
		{
			get
			{
				if (mLog == null)
					mLog = new Logger(LogFilePath, Logging);
				return mLog;
			}
		}


        [WebMethod]
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schema.example/SubjebelleTixDirectory/SearchGroup", RequestNamespace="http://schema.example/SubjebelleTixDirectory", ResponseNamespace="http://schema.example/SubjebelleTixDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("Status")]
		public Status SearchGroup([System.Xml.Serialization.XmlElementAttribute("Mask")] SearchMask[] Mask, int MaxCount, [System.Xml.Serialization.XmlElementAttribute("Groups")] out Group[] Groups)
		{
			Log.Write(string.Format(">> SearchGroup({0}, {1})", Log.ArrayToString(Mask), MaxCount));
			Groups = new Group[0];
			try
			{
				Groups = GroupBll.SearchGroup(Mask[0].Code, Mask[0].Value);

				Log.Write(string.Format(" < SearchGroup({0}) OK Groups({1})", Log.ArrayToString(Mask), Log.ArrayToString(Groups)));
				if (Groups.Length > MaxCount)
				{
					return GetStatus(StatusCode.WARNING, "Bylo nalezeno více záznamů.");
				}
				return GetStatus(StatusCode.OK);
			}
			catch(Exception e)
			{
				Log.Write("   ERROR: " + e.ToString(), true);
				return GetStatus(StatusCode.FATAL, e.Message);
			}
		}

        [WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schema.example/SubjebelleTixDirectory/GetGroup", RequestNamespace="http://schema.example/SubjebelleTixDirectory", ResponseNamespace="http://schema.example/SubjebelleTixDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("Status")]
		public Status GetGroup(GroupIdentifier GroupIdentifier, out Group Group)
		{
			Log.Write(string.Format(">> GetGroup({0})", GroupIdentifier.ToString()));
			Group = new Group();
			try
			{
				Group = GroupBll.GetById(GroupIdentifier.Value);

				if (Group != null)
				{
					Log.Write(string.Format(" < GetGroup({0}) OK {1}", GroupIdentifier.ToString(), Group.ToString()));
					return GetStatus(StatusCode.OK);
				}

				Log.Write(string.Format(" < GetGroup({0}) ERROR Group not found", GroupIdentifier.ToString()));
				return GetStatus(StatusCode.ERROR, "Group not found");
			}
			catch(Exception e)
			{
				Log.Write("   ERROR: " + e.ToString(), true);
				return GetStatus(StatusCode.FATAL, e.Message);
			}
		}

        [WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schema.example/SubjebelleTixDirectory/GetGroupBySubject", RequestNamespace="http://schema.example/SubjebelleTixDirectory", ResponseNamespace="http://schema.example/SubjebelleTixDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("Status")]
		public Status GetGroupBySubject(SubjectIdentifier SubjectIdentifier, [System.Xml.Serialization.XmlElementAttribute("GroupType")] string[] GroupType, [System.Xml.Serialization.XmlElementAttribute("Group")] out Group[] Group)
		{
			Log.Write(string.Format(">> GetGroupBySubject({0}, {1})", SubjectIdentifier.ToString(), Log.ArrayToString(GroupType)));
			Group = new Group[0];
			try
			{
				Group = GroupBll.GetBySubject(SubjectIdentifier, GroupType);

				Log.Write(string.Format(" < GetGroupBySubject({0}) OK return {1}", SubjectIdentifier.ToString(), Log.ArrayToString(Group)));
				return GetStatus(StatusCode.OK);
			}
			catch (Exception e)
			{
				Log.Write("   ERROR: " + e.ToString(), true);
				return GetStatus(StatusCode.FATAL, e.Message);
			}
		}

        [WebMethod]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schema.example/SubjebelleTixDirectory/GetSubjectRelationship", RequestNamespace="http://schema.example/SubjebelleTixDirectory", ResponseNamespace="http://schema.example/SubjebelleTixDirectory", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("Status")]
		public Status GetSubjectRelationship(SubjectIdentifier SubjectIdentifier, string RelationshipDirection, [System.Xml.Serialization.XmlElementAttribute("RelationshipType")] string[] RelationshipType, [System.Xml.Serialization.XmlElementAttribute("SubjectRelationship")] out SubjectRelationship[] SubjectRelationship)
		{
			Log.Write(string.Format(">> GetSubjectRelationship({0}, {1}, {2})", SubjectIdentifier.ToString(), RelationshipDirection, Log.ArrayToString(RelationshipType)));
			SubjectRelationship = new SubjectRelationship[0];
			try
			{
				SubjectRelationship = GroupBll.GetRelationships(SubjectIdentifier, RelationshipDirection, RelationshipType);

				Log.Write(string.Format(" < GetSubjectRelationship({0}) OK return {1} relationships", SubjectIdentifier.ToString(), SubjectRelationship.Length));
				return GetStatus(StatusCode.OK);
			}
			catch (Exception e)
			{
				Log.Write("   ERROR: " + e.ToString(), true);
				return GetStatus(StatusCode.FATAL, e.Message);
			}
		}

		#region Statusy

		public Status GetStatus(StatusCode aStatusCode)
		{
			return GetStatus(aStatusCode, "");
		}

		public Status GetStatus(StatusCode aStatusCode, string aMessage)
		{
			return GetStatus(aStatusCode, aMessage, new Message[] { });
		}

		private Status GetStatus(StatusCode aStatusCode, string aMessage, Message[] aMessages)
		{
			Status s = new Status();

			if (!string.IsNullOrEmpty(aMessage))
			{
				List<Message> messages = new List<Message>(aMessages);
				Message msg = new Message();

				switch (aStatusCode)
				{
					case StatusCode.OK:
						msg.Severity = MessageSeverity.Info;
						break;
					case StatusCode.WARNING:
						msg.Severity = MessageSeverity.Warning;
						break;
					case StatusCode.ERROR:
						msg.Severity = MessageSeverity.Error;
						break;
					case StatusCode.FATAL:
						msg.Severity = MessageSeverity.Fatal;
						break;
				}

				msg.Value = aMessage;
				msg.Code = aStatusCode.ToString();
				messages.Add(msg);

				aMessages = messages.ToArray();
			}

			s.Message = aMessages;
			s.Code = aStatusCode;

			return s;
		}

		#endregion
	}
}
