using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Configuration;

using cz.belletix.db;

namespace SubjebelleTixService
{
	public class GroupBll
	{
		private static DBLib mDB;

		/// <summary>
		/// Vrací skupinu podle IdGroup
		/// </summary>
		public static Group GetById(string GroupId)
		{
			ParameterCollection pc = new ParameterCollection(DB);
			string sql = @"SELECT IDGROUP, NAME, CODE, TIGERCODE, QUOTED FROM ESSK_GROUP WHERE IDGROUP = @ID";
			
			pc.AddLong("ID", GroupId);
			
			DataTable dt = new DataTable();
			DB.FillDataTable(dt, sql, pc);

			if (dt.Rows.Count == 0) // Nenalezena
				return null;

			Group ret = new Group();
			ret.Id = Convert.ToInt32(GroupId);
			ret.Name = dt.Rows[0]["NAME"].ToString();
			ret.Code = dt.Rows[0]["CODE"].ToString();
			ret.TigerCode = dt.Rows[0]["TIGERCODE"].ToString();
			ret.Quoted = dt.Rows[0]["QUOTED"].ToString() == "Y";
			// Naplněni členů skupiny
			ret.GroupMember = GetGroupMembers(GroupId);

			return ret;
		}

		/// <summary>
		/// Vrací skupiny environment (ESSK), informačního systému subjektu (ESSZ/ESSI)
		/// podle IdSubject a typu skupiny
		/// </summary>
		public static Group[] GetBySubject(SubjectIdentifier si, string[] GroupType)
		{
			ParameterCollection pc = new ParameterCollection(DB);
			List<string> typeParams = new List<string>();
			for (int i = 0; i < GroupType.Length; i++)
				typeParams.Add("@GT" + i);
			string sql = @"SELECT G.IDGROUP, G.NAME, G.CODE
							FROM ESSK_GROUP G
							JOIN SUBJECT_IN_ESSK SIG ON SIG.IDGROUP = G.IDGROUP
							JOIN SUBJECT S ON S.IDSUBJECT = SIG.IDSUBJECT
							WHERE SYSDATE BETWEEN SIG.VALIDFROM AND SIG.VALIDTO
							AND S.IDSUBJECT = @ID AND G.GROUPTYPE IN (" + (typeParams.Count > 0 ? string.Join(", ", typeParams) : "NULL") + @")
							ORDER BY DECODE(SIG.IS_MAIN, 'Y', 1, 2)";
			
			pc.AddString("ID", si.Value);
			for (int i = 0; i < GroupType.Length; i++)
				pc.AddString("GT" + i, GroupType[i]);
			
			DataTable dt = new DataTable();
			DB.FillDataTable(dt, sql, pc);

			List<Group> ret = new List<Group>();
			foreach (DataRow r in dt.Rows)
				ret.Add(GetById(r["IDGROUP"].ToString()));

			return ret.ToArray();
		}

		/// <summary>
		/// Vrací členy skupiny
		/// </summary>
		private static GroupMember[] GetGroupMembers(string GroupId)
		{
			ParameterCollection pc = new ParameterCollection(DB);
			string sql = @"SELECT S.*
							FROM SUBJECT S
							JOIN SUBJECT_IN_ESSK SIG ON S.IDSUBJECT = SIG.IDSUBJECT
							WHERE SYSDATE BETWEEN SIG.VALIDFROM AND SIG.VALIDTO AND SIG.IDGROUP = @ID";

			pc.AddLong("ID", GroupId);

			DataTable dt = new DataTable();
			DB.FillDataTable(dt, sql, pc);
			
			List<GroupMember> ret = new List<GroupMember>();
			foreach (DataRow r in dt.Rows)
			{
				object IdSubject = r["IDSUBJECT"];
				GroupMember m = new GroupMember();
				m.GroupIdentifier = new GroupIdentifier();
				m.GroupIdentifier.Value = GroupId;
				m.SubjectIdentifier = new SubjectIdentifier();
				m.SubjectIdentifier.Source = "ESSK";
				m.SubjectIdentifier.Value = GetSubjectAttribute(IdSubject, "INFOKLIENT");
				m.SubjectPortion = 0;
				ret.Add(m);
			}

			return ret.ToArray();
		}

		/// <summary>
		/// Vrací skupiny, které odpovídají vyhledávané masce
		/// </summary>
		public static Group[] SearchGroup(string Code, string Value)
		{
			ParameterCollection pc = new ParameterCollection(DB);
			string sql = @"SELECT G.IDGROUP, G.NAME, G.CODE
							FROM ESSK_GROUP G
							WHERE UPPER([CODE]) LIKE UPPER(@V)
							ORDER BY [CODE]";

			switch (Code.ToUpper())
			{
				case "NAME":
					sql = sql.Replace("[CODE]", "G.NAME");
					break;
				default:
					throw new NotImplementedException(string.Format("SearchMaskCode {0} not implemented", Code));
			}
			pc.AddString("V", Value.Replace('*', '%'));
			
			DataTable dt = new DataTable();
			DB.FillDataTable(dt, sql, pc);

			List<Group> ret = new List<Group>();
			foreach (DataRow r in dt.Rows)
				ret.Add(GetById(r["IDGROUP"].ToString()));

			return ret.ToArray();
		}

		/// <summary>
		/// Vrací subjekty, se kterymi je subjekt ve vymezenem vztahu
		/// </summary>
		public static SubjectRelationship[] GetRelationships(SubjectIdentifier SubjectIdentifier, string RelationshipDirection, string[] RelationshipType)
		{
			SubjectRelationship[] ret = new SubjectRelationship[6];
			
			ret[0] = new SubjectRelationship();
			ret[0].Portion = 40;
			ret[0].PortionSpecified = true;
			ret[0].RelationshipType = "OWNER";
			ret[0].SubordinateSubjectIdentifier = SubjectIdentifier;
			ret[0].SuperordinateSubjectIdentifier = new SubjectIdentifier() { Value = "1" };

			ret[1] = new SubjectRelationship();
			ret[1].Portion = 20;
			ret[1].PortionSpecified = true;
			ret[1].RelationshipType = "VENTURER";
			ret[1].SubordinateSubjectIdentifier = SubjectIdentifier;
			ret[1].SuperordinateSubjectIdentifier = new SubjectIdentifier() { Value = "2" };
			
			ret[2] = new SubjectRelationship();
			ret[2].Portion = 20;
			ret[2].PortionSpecified = true;
			ret[2].RelationshipType = "PROCURATION";
			ret[2].SubordinateSubjectIdentifier = SubjectIdentifier;
			ret[2].SuperordinateSubjectIdentifier = new SubjectIdentifier() { Value = "3" };
			
			ret[3] = new SubjectRelationship();
			ret[3].Portion = 11.4d;
			ret[3].PortionSpecified = true;
			ret[3].RelationshipType = "OWNER";
			ret[3].SubordinateSubjectIdentifier = SubjectIdentifier;
			ret[3].SuperordinateSubjectIdentifier = new SubjectIdentifier() { Value = "4" };

			ret[4] = new SubjectRelationship();
			ret[4].Portion = 4.6d;
			ret[4].PortionSpecified = true;
			ret[4].RelationshipType = "OWNER";
			ret[4].SubordinateSubjectIdentifier = SubjectIdentifier;
			ret[4].SuperordinateSubjectIdentifier = new SubjectIdentifier() { Value = "5" };
			
			ret[5] = new SubjectRelationship();
			ret[5].Portion = 4;
			ret[5].PortionSpecified = true;
			ret[5].RelationshipType = "OWNER";
			ret[5].SubordinateSubjectIdentifier = SubjectIdentifier;
			ret[5].SuperordinateSubjectIdentifier = new SubjectIdentifier() { Value = "6" };

			return ret;
		}

		/// <summary>
		/// Vrací hodnotu atributu pro subjekt
		/// </summary>
		private static string GetSubjectAttribute(object aIdSubject, string aAttrCode)
		{
			string sql  = @"SELECT SA.VALUE
							FROM SUBJECT_ATTRIBUTE SA JOIN ATTRIBUTE A ON A.IDATTRIBUTE = SA.IDATTRIBUTE WHERE SA.IDSUBJECT = @ID
							AND A.CODE = @CODE AND SYSDATE BETWEEN SA.VALIDFROM AND SA.VALIDTO";
			
			ParameterCollection pc = new ParameterCollection(DB);
			pc.AddLong("ID", aIdSubject);
			pc.AddString("CODE", aAttrCode);

			return DB.GetResult(sql, pc);
		}

		protected static DBLib DB
		{
			get
			{
				if (mDB == null)
				{
					string cs = ConfigurationManager.ConnectionStrings["SD"].ConnectionString;
					mDB = DBLib.CreateDBLib("Oracle", "", cs);
				}
				return mDB;
			}
		}
	}
}
